/*
 * When the Player enters this trigger, sets GmaeManager to GameOver, stops _seda, and plays the
 * attack and then the death animation. PouseMeno appears two seconds later. GameOver leaves
 * timeScale unchanged, and hosh reacts to that state by playing "noll" and no longer chasing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cotcscene2 : MonoBehaviour
{
    public Animator _dead ,  _attack;
    private GmaeManager _gamemanager;
    public GameObject PouseMeno;
    public AudioSource _seda;
    public bool fight;
    public GameObject btn;
    private Player _player;

    // Start is called before the first frame update
    void Start()
    {
        _gamemanager = FindObjectOfType<GmaeManager>();
        _player = FindObjectOfType<Player>();
    }

    public IEnumerator CotScene()
    {
        _gamemanager.GetState(GameState.GameOver);
        _seda.GetComponent<AudioSource>().Stop();
        _attack.Play("Attack");
        yield return new WaitForSeconds(0.5f);
        _dead.Play("dead");
        yield return new WaitForSeconds(1.5f);
        PouseMeno.SetActive(true);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("CotScene");
        }
    }
}
