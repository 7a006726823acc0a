/*
 * Plays a clip once on player contact. Entering the trigger while T_cot is set plays hellp and
 * clears entry 5 of Loop.T_cot. Six seconds later it sets Loop.T_Number and deactivates this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioStop : MonoBehaviour
{
    Loop _loop;
    AudioSource _Audiosourse;
    public AudioClip hellp;
    public bool T_cot;

    void Start()
    {
        _Audiosourse = GetComponent<AudioSource>();
        _loop = FindObjectOfType<Loop>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(T_cot == true && other.tag == "Player")
        {
            StartCoroutine("help");
            _loop.T_cot[5] = false;

        }
    }
    public IEnumerator help()
    {
        T_cot = false;
        _Audiosourse.PlayOneShot(hellp);
        yield return new WaitForSeconds(6f);
        _loop.T_Number = true;
        gameObject.SetActive(false);
    }

  
}
