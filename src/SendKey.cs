/*
 * Key pickup: Get, called from the player's SndDilog on a key-tagged object, activates the slot
 * GetKey.Key[Number] and shows the next haveKeyDG line. It then optionally saves NumberSave under
 * "Save", swaps Door for nextlevel when haveopen is set, and finally deactivates this object.
 */
using UnityEngine;

public class SendKey : MonoBehaviour
{
    GetKey _GetKey;
    public int Number;
    public int NumberSave;
    public bool HaveSave;
    public bool haveopen;
    public GameObject Door;
    public GameObject nextlevel;
    GetDialog _GetDialog;
    int HaveKeyNumber;
    public string[] haveKeyDG;

    void Start()
    {
        _GetKey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    public void Get()
    {
        _GetKey.Key[Number].SetActive(true); 
        if (HaveKeyNumber < haveKeyDG.Length)
        {
            _GetDialog.TxtBox.text = haveKeyDG[HaveKeyNumber];
            HaveKeyNumber++;
            if (HaveKeyNumber >= haveKeyDG.Length)
            {
                HaveKeyNumber = 0;
            }
        }
        _GetDialog.StopCoroutine("ShowDialog");
        _GetDialog.StartCoroutine("ShowDialog");
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
        if (haveopen)
        {
            Door.SetActive(false);
            nextlevel.SetActive(true);
        }
        gameObject.SetActive(false);
    }
}
