/*
 * When a Player-tagged collider enters while T_cot2 is true, Textsee plays the object animation
 * and sound and shows dg. After three seconds it shows Txt, sets the Loop's T_Number and clears
 * entry 7 of T_cot. Three seconds later it activates _Cot_Talk and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cot_see : MonoBehaviour
{
    public GameObject Txt;
    public Animator _Animtext;
    public Animator Anim_Object;
    private Loop _loop;

    public bool T_cot2 = true;
    public AudioClip H6;
    AudioSource _AudioSource;
    public GameObject _Cot_Talk;
    public GameObject dg;
    // Start is called before the first frame update
    void Start()
    {
        _loop = FindObjectOfType<Loop>();
        _AudioSource = GetComponent<AudioSource>();
    }

   public  IEnumerator Textsee()
   {
       // Cleared before the first yield, so re-entries during the six-second sequence start
       // nothing.
       T_cot2 = false;
       Anim_Object.Play("fals");
       _AudioSource.PlayOneShot(H6);
       dg.SetActive(true);
       yield return new WaitForSeconds(3);
       Txt.SetActive(true);
       _Animtext.Play("seeyou");
       _loop.T_Number = true;
       _loop.T_cot[7] = false;
       yield return new WaitForSeconds(3);
       _Cot_Talk.SetActive(true);
       gameObject.SetActive(false);
   }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(T_cot2 == true)
        {
            if(other.tag == "Player")
            {
                StartCoroutine("Textsee");
            }
        }       
    }
}
