/*
 * Runs a timed opening on start. It sets the GmaeManager state to InCotScene and shows text from
 * one to two seconds in. After eleven seconds in total, it returns the state to InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CotScenen1 : MonoBehaviour
{
    public int NumberSave;
    public bool HaveSave;
    public GameObject text;
    GmaeManager _GameManager;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        StartCoroutine("Gameon");

    }

   public IEnumerator Gameon()
    {
        _GameManager.CurrentState = GameState.InCotScene;
        yield return new WaitForSeconds(1);
        text.SetActive(true);
        yield return new WaitForSeconds(1f);
        text.SetActive(false);
        yield return new WaitForSeconds(9);
        _GameManager.CurrentState = GameState.InGame;
        // NumberSave is written only after the full eleven seconds, and only when HaveSave is set.
        if (HaveSave == true)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }

    }
}
