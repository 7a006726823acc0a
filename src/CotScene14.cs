/*
 * Runs a timed fight cutscene when the Player enters this trigger. The player wins or loses
 * depending on whether anim is true when fight() checks it. BoolTrue's OnMouseDown sets anim, so
 * clicking its object while btn is shown decides the outcome. A win plays the finishing
 * animations, moves the player, optionally saves and returns the game to InGame. A loss shows Meno
 * and leaves the state at InCotScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CotScene14 : MonoBehaviour
{
    public Animator Enamy, Player;
    public bool anim;
    public GameObject btn, chagho, dast, hand;
    private GmaeManager _GameManager;
    public Animator _Camera, _Black, btn2;
    public GameObject Meno;
    public int NumberSave;
    public bool HaveSave;
    public AudioClip head; public AudioClip scry; public AudioClip sword;
    private AudioSource scr, he;

    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        scr = GetComponent<AudioSource>();
        // GetComponent returns the same AudioSource on this object for both fields, so scr and he
        // play through one source.
        he = GetComponent<AudioSource>();
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("cot14");
        }
    }
    /// <summary>
    /// Each time the Player enters the trigger, a fresh run of this coroutine starts. btn appears
    /// about 8.3 seconds in (1 + 1 + 5.5 + 0.8), and fight() reads anim 2 seconds after that, which
    /// is the window for the click.
    /// </summary>
    public IEnumerator cot14()
    {
        _GameManager.GetState(GameState.InCotScene);
        chagho.SetActive(false);
        _Black.Play("off");
        yield return new WaitForSeconds(1);
        _Black.Play("On");
        yield return new WaitForSeconds(1);
        _Camera.Play("move13");
        Player.Play("fight");
        yield return new WaitForSeconds(5.5f);
        Enamy.Play("fight2");
        yield return new WaitForSeconds(0.8f);
        btn.SetActive(true);
        yield return new WaitForSeconds(2);
        fight();
    }
    void fight()
    {
        if (anim)
        {
            StartCoroutine("win");
        }
        else
        {
            StartCoroutine("Gameover");
        }
    }

    public IEnumerator win()
    {
        btn.SetActive(false);
        Player.Play("head");
        yield return new WaitForSeconds(1);
        scr.PlayOneShot(head);
        print("ok");
        yield return new WaitForSeconds(1);
        Enamy.Play("dead enamy");
        yield return new WaitForSeconds(0.8f);
        Player.Play("handf");
        yield return new WaitForSeconds(1.5f);
        scr.PlayOneShot(sword);
        yield return new WaitForSeconds(2);
        _Black.Play("off");
        yield return new WaitForSeconds(0.2f);
        Player.Play("Idle");
        dast.SetActive(false);
        hand.SetActive(true);
        // Assigning a Vector2 to position sets z to 0.
        Player.transform.position = new Vector2(5.8f, 1.3f);
        yield return new WaitForSeconds(0.8f);
        _Black.Play("On");
        _Camera.Play("14");
        print("14");
        if (HaveSave)
            PlayerPrefs.SetInt("Save", NumberSave);
        // Deactivating the object does not stop the lines that follow in this frame, so the state
        // still returns to InGame.
        this.gameObject.SetActive(false);
        _GameManager.GetState(GameState.InGame);
        print("win");
    }
    public IEnumerator Gameover()
    {
        btn.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        Enamy.Play("dead p");
        yield return new WaitForSeconds(0.5f);
        he.PlayOneShot(head);
        yield return new WaitForSeconds(0.9f);
        // The state stays InCotScene, so GmaeManager ignores Escape while Meno is shown.
        Meno.SetActive(true);

        print("gameover");
    }
}
