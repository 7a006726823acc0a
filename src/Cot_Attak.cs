/*
 * Plays a short death sequence when the player enters this trigger. The game switches to the
 * cut-scene state and the enemy attacks. Half a second later the player dies, and the death menu
 * appears two seconds after entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cot_Attak : MonoBehaviour
{
    public Animator Anim_Enamy;
    public Animator AnimPlayer;
    public GameObject DeadMeno;
    private GmaeManager _Gamemanager;
    void Start()
    {
        _Gamemanager=FindObjectOfType<GmaeManager>();
    }
    private void OnTriggerEnter2D(Collider2D obg)
    {
        if (obg.tag=="Player")
        {
            StartCoroutine("Attack");
        }
    }
    public IEnumerator Attack()
    {
        _Gamemanager.CurrentState=GameState.InCotScene;
        Anim_Enamy.Play("Attack");
        yield return new WaitForSeconds(0.5f);
        AnimPlayer.Play("Dead");
        yield return new WaitForSeconds(1.5f);
        DeadMeno.SetActive(true);
    }
}
