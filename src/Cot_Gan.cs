/*
 * Runs a long cut scene when the player touches this trigger, then loads the "zirzamin1" scene.
 * The gan coroutine stops the Enemy2 sound and puts the game in the cut-scene state. It hides the
 * live player, enemy and props and lets the timeline play for 30 seconds. It then stores an
 * optional save point before the scene change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cot_Gan : MonoBehaviour
{
    public GameObject timeline;
    private GmaeManager _Gamemanager;
    public Animator _animCamera;
    private Enemy2 _Enamy;
    private Ebany _Tak;
    public Animator _Enemyanim;
    public GameObject Player_g;
    public GameObject Player_g2;
    public GameObject enemy_g;
    public GameObject enemy_g2;
    public GameObject gon;
    public GameObject wall2;
    public int NumberSave;
    public bool HaveSave;
    public Animator Gassanim;
    public GameObject Gass;
    public GameObject text;
    void Start()

    {
        _Gamemanager = FindObjectOfType<GmaeManager>();
        // This is null if no Enemy2 exists when Start runs, and gan then fails at the audio stop.
        _Enamy=FindObjectOfType<Enemy2>();
        _Tak=FindObjectOfType<Ebany>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine("gan");
            
        }
    }
    public IEnumerator gan()
    {

        _animCamera.Play("Off");
        yield return new WaitForSeconds(0.8f);
        timeline.SetActive(true);
        _Enamy._AudioSource.Stop();
        enemy_g.SetActive(false);
        Player_g.SetActive(false);
        gon.SetActive(false);
        text.SetActive(false);
       _Gamemanager.CurrentState = GameState.InCotScene;
        // From entry to scene load takes 0.8 + 30 + 1 = 31.8 seconds.
        yield return new WaitForSeconds(30f);
        _animCamera.Play("Off");
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("zirzamin1");
        
    }
}
