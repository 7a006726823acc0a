/*
 * Runs a closing cutscene. While the Player-tagged collider is inside the trigger in InGame state,
 * t_cot is true, and a mouse click starts End. End switches the GmaeManager to InCotScene, plays
 * _BalckAnim Off and On around a swap of the player and asan objects, and shows the first dialogue
 * entry. It then closes the door with a sound, shows asansor, plays the end animation and, after
 * 8.5 more seconds, loads "Mine_Meno". ShowTxt steps through All_Text one entry per call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cot_End : MonoBehaviour
{
    public Animator _PlayerAnim;
    public Animator _AsanAnim;
    public Animator _endanim;
    public Animator _BalckAnim;
    public GameObject Playerg;
    public GameObject Playerg2;

    public GameObject CotScene;

    public GameObject asan1;
    public GameObject asan2;
    public GameObject asan3;
    public GameObject asan4;
    public GameObject asan5;
    public GameObject asan6;
    public GameObject CotSceneDg;
    public GameObject[] All_Text;
    public int Number;

    private GmaeManager _GameManager;
    public GameObject asansor;

    public bool t_cot = false;
    public AudioClip Bak;
    AudioSource _audiosoursce;
 
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        _audiosoursce = FindObjectOfType<AudioSource>();
    }

    public void ShowTxt()
    {
        // Once Number reaches All_Text.Length, calls do nothing and the last entry stays shown.
        // With three entries, the first call shows 0, the second hides 0 and shows 1, and the
        // third hides 1 and shows 2; a fourth call is ignored.
        if (Number < All_Text.Length)
        {
            if (Number != 0)
            {
                All_Text[Number - 1].SetActive(false);
            }
            All_Text[Number].SetActive(true);
            Number++;
        }
    }

    public IEnumerator End()
    {
        // Cleared before the first yield because StartCoroutine runs End up to its first wait
        // immediately, so clicks later in the sequence cannot start End again.
        t_cot= false;
        _GameManager.CurrentState = GameState.InCotScene;
        _AsanAnim.Play("opendoor");
        yield return new WaitForSeconds(1);
        _BalckAnim.Play("Off");
        yield return new WaitForSeconds(0.8f);
        // The player and asan objects are swapped between the Off and On plays of _BalckAnim,
        // during the 0.8 and 0.2 second waits.
        Playerg.SetActive(false);
        Playerg2.SetActive(true);
        asan1.SetActive(false);
        asan2.SetActive(false);
        asan3.SetActive(false);
        asan4.SetActive(true);
        asan5.SetActive(true);
        asan6.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        _BalckAnim.Play("On");
        CotScene.SetActive(true);
        CotSceneDg.SetActive(true);
        _PlayerAnim.Play("talkend");
        ShowTxt();
        yield return new WaitForSeconds(1);
        _AsanAnim.Play("Doorcloas");
        _audiosoursce.PlayOneShot(Bak);
        yield return new WaitForSeconds(2f);
        CotScene.SetActive(false);
        CotSceneDg.SetActive(false);
        asansor.SetActive(true);
        _endanim.Play("cotEnd");
        yield return new WaitForSeconds(8.5f);
        SceneManager.LoadScene("Mine_Meno");
    }

    private void OnMouseDown()
    {
        if(t_cot == true)
        {   
          StartCoroutine("End");
        }
    }

    private void OnTriggerStay2D(Collider2D other) 
    {
        // OnTriggerStay2D sets t_cot true on every physics step while the Player-tagged collider
        // is inside in InGame, so End's InCotScene keeps it cleared. Clicks start End only then.
        if(other.tag == "Player" && _GameManager.CurrentState == GameState.InGame)
        {
            t_cot = true;
        }    
    }

    private void OnTriggerExit2D(Collider2D other)
     {
        if(other.tag == "Player")
        {
            // Leaving the trigger clears the flag, so clicks made while the player is outside do
            // nothing.
            t_cot = false;
        }
    }
}
