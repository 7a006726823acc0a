/*
 * When any collider enters the trigger while t_cot is true, BreakAks plays the break animation and
 * sound and shows dg. Three seconds later it sets the Loop's T_Number and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cot_Break : MonoBehaviour
{
    public Animator GhabAks;
    public AudioClip Break;
    AudioSource _Audiosource;

    public GameObject dg;
    private Loop _loop;

    public bool t_cot =true;

    void Start()
    {
         _Audiosource = GetComponent<AudioSource>();
         _loop = FindObjectOfType<Loop>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(t_cot == true)
        {
            StartCoroutine("BreakAks");
            // Entry 6 of the Loop's T_cot array is cleared at trigger time, before BreakAks's
            // three-second wait ends.
            _loop.T_cot[6] = false;
        }
    }

    public IEnumerator BreakAks()
    {
        // StartCoroutine runs this line at once, so later trigger entries during the wait find
        // t_cot false.
        t_cot= false;
        GhabAks.Play("Ghab2");
        _Audiosource.PlayOneShot(Break);
        dg.SetActive(true);
        yield return new WaitForSeconds(3);
        _loop.T_Number = true;
        gameObject.SetActive(false);
    }
}
