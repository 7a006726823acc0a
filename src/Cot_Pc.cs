/*
 * Plays a cutscene at an object the player must stand by. The trigger callbacks keep Playerstay in
 * step with the Player-tagged collider, and a click while Playerstay and T_cot are both true
 * starts pc. pc sets InCotScene and shows Power, then the box, text and pc animation, and places
 * the player at a fixed position and scale. Four seconds later it starts the timeline and hides
 * the dialogue objects; after 18 seconds it plays the camera animation and loads "Zendan_4".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cot_Pc : MonoBehaviour
{
    public GameObject Power;
    public GameObject Player;
    public Animator PowerAnim;
    public Animator whait_Light;
    public bool Playerstay;

    public GameObject text;
    public GameObject box;
    private GmaeManager _GameManager;

    public Animator AnimCamera;
    public GameObject Dansh;
    public GameObject TXet;

    public GameObject object1;
    public GameObject object2;
    public GameObject timeline;
    public Animator AnimCameraoff;

    public bool T_cot =true;

    // Start is called before the first frame update
    void Start()
    {
        _GameManager =FindObjectOfType<GmaeManager>();
    }

    private void OnMouseDown() 
    {
        if(Playerstay == true && T_cot == true)
        {
           StartCoroutine("pc");
        }
    }

    public IEnumerator pc()
    {
        // Cleared before the first yield, so later clicks cannot start pc a second time.
        T_cot = false;
        _GameManager.CurrentState = GameState.InCotScene;
        Power.SetActive(true);
        yield return new WaitForSeconds(2);
        box.SetActive(true);
        text.SetActive(true);
        PowerAnim.Play("pc");
        // The negative x scale mirrors the player horizontally while keeping the same size on both
        // axes.
        Player.transform.localScale = new Vector2(-0.1405075f,0.1405075f);
        Player.transform.position = new Vector2(3.31f, -0.83f);
        yield return new WaitForSeconds(4f);
        timeline.SetActive(true);
     
        object1.SetActive(false);
        Dansh.SetActive(true);
        Power.SetActive(false);
        box.SetActive(false);
        text.SetActive(false);
        yield return new WaitForSeconds(18f);
        print("ok");
        AnimCameraoff.Play("On");
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Zendan_4");
    }

    private void OnTriggerStay2D(Collider2D other) 
    {
        if(other.tag == "Player")
        {
            Playerstay = true;
        }    
    }

    private void OnTriggerExit2D(Collider2D other)
     {
        if(other.tag == "Player")
        {
            Playerstay = false;
        }
    }
}
