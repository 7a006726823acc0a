/*
 * A click-driven light scene. Once the player has stood in the trigger, a click plays See and
 * onnlight and optionally saves NumberSave. At 2 seconds it opens the cut scene and steps through
 * All_Text at 2, 6 and 9 seconds. At 12 seconds it hides itself and the scene and shows DG.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cotlight : MonoBehaviour
{
   
    public int NumberSave;
    public bool HaveSave;
    int DgNumber;
    public string[] DGnumberg;
    GetDialog _GetDialog;
    public bool Haveclic;
    public GameObject light;
    public GameObject light2;
    public GameObject Cot_Scene;
    public GameObject Cot_Scene_DB;
    public GameObject[] All_Text;
    public int Number;
    public Animator Playeranim;
    public Animator LightAnim;
    public GameObject DG;
    bool t_Cot = true;
   
    void Start()
    {
        _GetDialog = FindObjectOfType<GetDialog>();

    }
     /// <summary>
     /// Haveclic is never cleared in this class, so a click still works after the player leaves the
     /// trigger.
     /// </summary>
     void OnTriggerStay2D(Collider2D other)
    {
       if(other.tag == "Player")
        {
            Haveclic = true;
        }
    }
    void OnMouseDown()
    {
       if(Haveclic == true && t_Cot == true)
        {
            StartCoroutine("CotLight2");
        }
    }
    /// <summary>
    /// Shows All_Text[Number], hides the previous entry and advances Number; once Number reaches
    /// the length it does nothing, e.g. with three texts the fourth call is a no-op.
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
    public IEnumerator CotLight2()
    {
        // Cleared before the first yield, so a second click during the sequence is ignored.
        t_Cot = false;
        Playeranim.Play("See");
        if (HaveSave == true)
        {

            PlayerPrefs.SetInt("Save", NumberSave);


        }
        LightAnim.Play("onnlight");
        yield return new WaitForSeconds(2f);
        Cot_Scene.SetActive(true);
        Cot_Scene_DB.SetActive(true);
        ShowTxt();
        light.SetActive(false);
        light2.SetActive(false);
        yield return new WaitForSeconds(4f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        gameObject.SetActive(false);
        DG.SetActive(true);
        Cot_Scene.SetActive(false);
        Cot_Scene_DB.SetActive(false);
    }
}
