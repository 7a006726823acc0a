/*
 * When the Player enters this trigger, plays "open", hides ghofle, shows nextlevel and swaps text
 * for text2. After two seconds it deactivates itself and, if HaveSave is set, writes NumberSave to
 * "Save". The save runs after SetActive(false) because the rest of the coroutine runs in the same
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cot13 : MonoBehaviour
{
    public Animator open;
    public int NumberSave;
    public bool HaveSave;
    public GameObject ghofle, nextlevel, text , text2;
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("cots13");
        }
    }
    public IEnumerator cots13()
    {
        open.Play("open");
        ghofle.SetActive(false);
        nextlevel.SetActive(true);
        text.SetActive(false); 
        text2.SetActive(true);
        yield return new WaitForSeconds(2);
        this.gameObject.SetActive(false);
        if (HaveSave)
            PlayerPrefs.SetInt("Save", NumberSave);

    }
}
