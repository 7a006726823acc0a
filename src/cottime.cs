/*
 * On Start, offtime stores NumberSave when HaveSave is set and waits 20 seconds. If animt is then
 * true, it hides Btn, swaps time1 for time2 and waits 2.5 seconds. If animt2 is also true, it
 * hides btn2, swaps time2 for time3, waits five seconds, saves 3 under "Save" and loads
 * "Zendan_5".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cottime : MonoBehaviour
{
    public GameObject time1;
    public GameObject time2;
    public GameObject time3;

    public GameObject negahban;
    public bool animt;
    public bool animt2;
    public GameObject Btn;
    public GameObject btn2;

    public int NumberSave;
    public bool HaveSave;

    private GmaeManager _GameManager;
    void Start()
    {
        StartCoroutine("offtime");
    }

    public GameObject Player;
    public GameObject negahban1;
    public GameObject snadali;

    public GameObject Player1;
    public GameObject negahban2;
    public GameObject snadali2;



    public IEnumerator offtime()
    {
        if(HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }

        yield return new WaitForSeconds(20);
        print("21");
        // animt and animt2 are each read once, at the end of their wait, so they must already be
        // true by then. If either is false, the coroutine ends and nothing further happens.
        if (animt == true)
        {
            Btn.SetActive(false);
            time1.SetActive(false);
            time2.SetActive(true);
            yield return new WaitForSeconds(2.5f);

            if (animt2 == true)
            {
                btn2.SetActive(false);
                print("24");
                time2.SetActive(false);
                time3.SetActive(true);
                yield return new WaitForSeconds(5);
                PlayerPrefs.SetInt("Save", 3);
                SceneManager.LoadScene("Zendan_5");

            }
        }
    }
}
