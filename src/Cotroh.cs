/*
 * Fires on every Player entry, with no guard flag. It clears entry 1 of Loop.T_cot and shows roh
 * walking with S_roh. Three seconds later it hides roh and itself and sets Loop.T_Number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cotroh : MonoBehaviour
{
    public GameObject roh;
    public Animator A_roh;
    public AudioClip S_roh;
    AudioSource _AudioSource;
    Loop _Loop;
    
    
  
    
    void Start()
    {
        _AudioSource = GetComponent<AudioSource>();
        _Loop = FindObjectOfType<Loop>();
    }

    

 
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            StartCoroutine("rooh");
            print("Enter");
            _Loop.T_cot[1] = false;

        }
    }
    /// <summary>
    /// A re-entry within three seconds starts another copy, which ends when the first copy
    /// deactivates this object.
    /// </summary>
    public IEnumerator rooh()
    {
        roh.SetActive(true);
        A_roh.Play("walking");
        _AudioSource.PlayOneShot(S_roh);
        yield return new WaitForSeconds(3f);
        roh.SetActive(false);
        gameObject.SetActive(false); 
        _Loop.T_Number = true ;




    }
}
