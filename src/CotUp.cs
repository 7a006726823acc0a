/*
 * On Start, sets the shared Loop's Number to 4 and activates every object in EnableObjects2. It
 * then plays the light and object animations and, when HaveSave is set, stores NumberSave under
 * the "Save" PlayerPrefs key.
 */
using UnityEngine;

public class CotUp : MonoBehaviour
{
    public Animator _AnimObject;
    public Animator _AnimLight;

    public int NumberSave;
    public bool HaveSave;
    public GameObject[] EnableObjects2;

    private Loop _loop;
    // Start is called before the first frame update
    void Start()
    {
        _loop = FindObjectOfType<Loop>();
        _loop.Number = 4;
        for (int i = 0; i < EnableObjects2.Length; i++)
        {
            EnableObjects2[i].SetActive(true);
        }
        _AnimLight.Play("lighred");
        _AnimObject.Play("Up");
        if(HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
    }
}
