/*
 * Plays a wake-up cut scene as soon as the object starts, then returns control to the player.
 * Selipe holds the cut-scene state and fades through the black animator. It shows the cut-scene
 * objects and the next text for four seconds, optionally saves, then disables this object and
 * restores InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cot_Zir : MonoBehaviour
{
    public Animator _player;
    public Animator _AninmCamera;
    public Animator _balckAnim;
    public GameObject Cot_Scene;
    public GameObject Cot_Scene_DB;
    public GameObject[] All_Text;
    public int NumberSave;
    public bool HaveSave;
    private GmaeManager _GameManager;
    /// <summary>
    /// Index of the next entry in All_Text to show. It starts at 0.
    /// </summary>
    int Number;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
        StartCoroutine("Selipe");
    }
    public void ShowTxt()
    {
        // With three texts, successive calls show [0], then hide [0] and show [1], then hide [1]
        // and show [2]. Any later call does nothing.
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
    public IEnumerator Selipe()
    {
        _GameManager.CurrentState = GameState.InCotScene;
        _balckAnim.Play("On");
        yield return new WaitForSeconds(0.2f);
        _player.Play("Selip_UP");
        _AninmCamera.Play("move4");
        yield return new WaitForSeconds(2);
        Cot_Scene.SetActive(true);
        Cot_Scene_DB.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(4);
        Cot_Scene_DB.SetActive(false);
        Cot_Scene.SetActive(false);
        _balckAnim.Play("Off");
        yield return new WaitForSeconds(0.8f);
        _player.Play("Idle");
        yield return new WaitForSeconds(0.2f);
        _balckAnim.Play("On");
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
        // Disabling the object stops the coroutine from resuming, but the rest of this step still
        // runs, so the state below is still restored.
        gameObject.SetActive(false);
        _GameManager.CurrentState=GameState.InGame;
    }
}
