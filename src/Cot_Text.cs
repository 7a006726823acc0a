/*
 * On a Player-tagged entry while t_Cot is true, Cotscene_Txt switches to InCotScene, plays the red
 * light, and shows the shadow with a sound for two seconds before swapping in the red shadow. Half
 * a second later it returns to InGame and activates Cot_Walkjen and the text. Five seconds after
 * that it hides the text, sets the Loop's T_Number, clears entry 2 of the Loop's T_cot and
 * deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cot_Text : MonoBehaviour
{
    public Animator red;
    public GameObject Shadow;
    public GameObject shadowred;
    public AudioClip txt_aduio;

    public Animator Txt_well;
    public GameObject g_Txt_well;
    public Animator Aks;
    public GameObject Cot_Walkjen;

    private Loop _Loop;
    AudioSource _AudioSource;
    private GmaeManager _GameManager;

    public bool t_Cot = true;

    // Start is called before the first frame update
    void Start()
    {
        _Loop = FindObjectOfType<Loop>();
        _AudioSource = GetComponent<AudioSource>();
        _GameManager = FindObjectOfType<GmaeManager>();

    }

    public IEnumerator Cotscene_Txt()
    {
        // Cleared before the first yield, so further trigger entries during the 7.5-second
        // sequence are ignored.
        t_Cot= false;
        _GameManager.CurrentState = GameState.InCotScene;
        red.Play("lighred");
        Shadow.SetActive(true);
        _AudioSource.PlayOneShot(txt_aduio);
        yield return new WaitForSeconds(2);
        Shadow.SetActive(false);
        shadowred.SetActive(true);
        Aks.Play("Ghab");
        yield return new WaitForSeconds(0.5f);
        // The state returns to InGame while the text is still up, five seconds before the Loop
        // flags change.
        _GameManager.CurrentState = GameState.InGame;
        Cot_Walkjen.SetActive(true);
        g_Txt_well.SetActive(true);
        Txt_well.Play("Txt_wel");
        yield return new WaitForSeconds(5);
        g_Txt_well.SetActive(false);
        _Loop.T_Number = true;
        _Loop.T_cot[2] = false;
        gameObject.SetActive(false);
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.tag == "Player" && t_Cot ==true )
        {   
            
            StartCoroutine("Cotscene_Txt");
        }
    }
}
