/*
 * When a Player-tagged collider enters the trigger, Cottalk sets the game state to InCotScene,
 * activates the Timeline object and waits 45 seconds. It then stores NumberSave under "Save" if
 * HaveSave is set and loads "Zirzamin". ShowTxt steps through All_Text one entry per call, hiding
 * the previous entry; this class does not call it itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Cot_Talking : MonoBehaviour
{
    public Animator Anim_Player;
    public Animator Anim_Black;
    public GameObject Cot_Scene;
    public GameObject Cot_Scene_DB;
    public GameObject Cot_Scene_DB_gen;
    public GameObject Jen;
    public Animator Anim_Jen;
    public GameObject[] All_Text;
    public int Number;
    private GmaeManager _GameManager;
    public GameObject Timeline;

       public int NumberSave;
    public bool HaveSave;
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.tag == "Player")
        {
            StartCoroutine("Cottalk");
        }
    }

    public IEnumerator Cottalk()
    {
        _GameManager.CurrentState = GameState.InCotScene;
        Timeline.SetActive(true);
        yield return new WaitForSeconds(45);
        print("ok");
        // The save is written just before the scene load, so it happens only if the 45-second wait
        // completes while this object stays active.
        if(HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
        SceneManager.LoadScene("Zirzamin");
    }

     public void ShowTxt()
    {
        if(Number < All_Text.Length)
        {
            if (Number != 0)
            {
                All_Text[Number - 1].SetActive(false);
            }
        All_Text[Number].SetActive(true);
        Number++;
        }
    }
}
