/*
 * When a Player-tagged collider enters the trigger, CotWalk sets InCotScene, activates the
 * Timeline object and waits 13 seconds. It then stores NumberSave under "Save" if HaveSave is set
 * and loads "timarstan_1".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Cot_walkjen : MonoBehaviour
{
    public GameObject Timeline;
    public Animator walk;
    private GmaeManager _GameManager;

    public bool T_cotscene =false;

    public bool HaveSave;
    public int NumberSave;
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.tag == "Player")
        {
            StartCoroutine("CotWalk");
        }
    }

    public IEnumerator CotWalk()
    {
        T_cotscene = false;
        _GameManager.CurrentState = GameState.InCotScene;
        Timeline.SetActive(true);   
        // The wait is a fixed 13 seconds, not tied to the timeline's length.
        yield return new WaitForSeconds(13);
        print("ok");
        if(HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
        SceneManager.LoadScene("timarstan_1");
    }
}
