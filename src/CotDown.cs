/*
 * A one-shot event on player entry. While t_Cot is set, it clears entry 4 of Loop.T_cot and runs
 * Down. Down shows jen playing Dead with Break, plays Down on Anim_Object three seconds later,
 * then deactivates after five more seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CotDown : MonoBehaviour
{
    Loop _Loop;
    AudioSource _AudioSource;
    public bool  t_Cot = true;
    public Animator Anim_Object;
    public AudioClip Break;
    public Animator Anim_Jen;
    public GameObject jen;
    void Start()
    {
        _Loop = FindObjectOfType<Loop>();
        _AudioSource = GetComponent<AudioSource>();
    }
    public IEnumerator Down()
    {
        t_Cot = false;
        jen.SetActive(true);
        Anim_Jen.Play("Dead");
        _AudioSource.PlayOneShot(Break);
        yield return new WaitForSeconds(3f);
        Anim_Object.Play("Down");
        jen.SetActive(false);
        yield return new WaitForSeconds(5f);
        gameObject.SetActive(false);
        // Still runs after the deactivation above, because a stopped coroutine ends only at its
        // next yield.
        _Loop.T_Number = true;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(t_Cot == true && other.tag == "Player")
        {
            StartCoroutine("Down");
            _Loop.T_cot[4] = false;

        }
    }
   
}
