/*
 * A player-triggered radio scene. On first entry it shows Cot_Scene and Cot_Scene_DB and reveals
 * one All_Text entry every four seconds. After sixteen seconds it hides the scene, activates
 * Loop_g, sets Loop.T_Number, deactivates itself and optionally saves NumberSave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cotplay : MonoBehaviour
{
    public GameObject Loop_g;
    public GameObject Cot_Scene;
    public GameObject Cot_Scene_DB;
    public GameObject[] All_Text;
    public int NumberSave;
    public bool HaveSave;
    public int Number;
    bool t_Cot = true;
    GmaeManager _GameManager;
    Loop _loop;
    void Start()
    {
        _loop = FindObjectOfType<Loop>();
        _GameManager = FindObjectOfType<GmaeManager>();
       
    }

    /// <summary>
    /// Cot_Radio clears t_Cot, so re-entry before the sequence ends starts no second copy.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" && t_Cot == true)
        {
            StartCoroutine("Cot_Radio");
        }
    }
    public IEnumerator Cot_Radio()
    {
        t_Cot = false;
        Cot_Scene.SetActive(true);
        Cot_Scene_DB.SetActive(true);
        ShowTxt();
        yield return new WaitForSeconds(4f);
        ShowTxt();
        yield return new WaitForSeconds(4f);
        ShowTxt();
        yield return new WaitForSeconds(4f);
        ShowTxt();
        yield return new WaitForSeconds(4f);
        
        Cot_Scene.SetActive(false);
        Cot_Scene_DB.SetActive(false);
        Loop_g.SetActive(true);
        _loop.T_Number = true;
        // The lines below still run in this frame, since deactivation stops the coroutine only at
        // its next yield and none follows.
        gameObject.SetActive(false);
        if(HaveSave == true)
        {
            PlayerPrefs.SetInt("Save", NumberSave);

        }
    }
    /// <summary>
    /// Steps through All_Text one entry at a time; with fewer than four texts the later calls in
    /// Cot_Radio do nothing.
    /// </summary>
    public void ShowTxt()
    {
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


}
