/*
 * Runs a cutscene as soon as the object starts. Cot_Slipe sets InCotScene, plays the player's
 * "selip" animation, and then plays Anim_Black Off and On around a switch to Idle. It opens the
 * dialogue box, shows two All_Text entries 2.5 seconds apart, then hides the dialogue and scene
 * objects and returns to InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cot_t : MonoBehaviour
{
    public Animator Anim_Player;
    public Animator Anim_Black;
    public GameObject Cot_Scene;
    public GameObject Cot_Scene_DB;
    public GameObject[] All_Text;
    public int Number;
    private GmaeManager _GameManager;

    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        StartCoroutine("Cot_Slipe");
    }

    public IEnumerator Cot_Slipe()
    {
        _GameManager.CurrentState = GameState.InCotScene;
        Anim_Player.Play("selip");
        yield return new WaitForSeconds(3);
        Anim_Black.Play("Off");
        yield return new WaitForSeconds(0.8f);
        Anim_Player.Play("Idle");
        yield return new WaitForSeconds(0.2f);
        Anim_Black.Play("On");
        yield return new WaitForSeconds(1f);
        Cot_Scene_DB.SetActive(true);
        // The first call shows All_Text[0], and the second hides it and shows All_Text[1]; calls
        // past All_Text.Length do nothing.
        ShowTxt();
        yield return new WaitForSeconds(2.5f);
        ShowTxt();
        yield return new WaitForSeconds(2.5f);
        Cot_Scene_DB.SetActive(false);
        Cot_Scene.SetActive(false);
        _GameManager.CurrentState = GameState.InGame;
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
