/*
 * When the Player enters this trigger, plays "down" on Down1 and stops the AudioSource on seda.
 * After 0.3 seconds it hides Enamy4 and Enamy5 and, if HaveSave is set, writes NumberSave to
 * "Save". GetComponent on seda finds nothing if seda has no AudioSource, and the Stop call then
 * throws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class down : MonoBehaviour
{
    public GameObject seda;
    public Animator Down1;
    public GameObject Enamy4, Enamy5;
    private GmaeManager _GameManager;
    public GameObject Player;
    public int NumberSave;
    public bool HaveSave;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("cotdown");
            
        }
    }
    public IEnumerator cotdown()
    {
        Down1.Play("down");
        seda.GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(.3f);
        Enamy4.SetActive(false);
        Enamy5.SetActive(false);
        if (HaveSave)
            PlayerPrefs.SetInt("Save", NumberSave);

    }    
}
