using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bragh : MonoBehaviour
{
    public GameObject dastgire;
    public GameObject dastgire2;
    public GameObject L1;
    public GameObject L2;
    public GameObject DGBOx;
    public GameObject CotD;
    public GameObject texe;
    public GameObject doorDg;
    public GameObject doorDg2;
    public GameObject ramz;
    public bool t_cot;

    /// <summary>
    /// Clicks count only while the player stands inside this trigger, which sets t_cot.
    /// </summary>
    private void OnMouseDown()
    {
        if(t_cot == true)
        {
            StartCoroutine("BarghOn");
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            t_cot = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            t_cot = false;
        }
    }

    public IEnumerator BarghOn()
    {
        // Cleared first, but OnTriggerStay2D sets it again while the player stays inside; the
        // first run switches this object off at 2.5 s, which also ends a run clicked in between.
        t_cot = false;
        dastgire.SetActive(false);
        dastgire2.SetActive(true);
        L1.SetActive(false);
        L2.SetActive(true);
        DGBOx.SetActive(true);
        CotD.SetActive(true);
        texe.SetActive(true);
        doorDg.SetActive(true);
        doorDg2.SetActive(false);
        ramz.SetActive(true);
        // The box, caption and text stay visible for 2.5 seconds, while the door, light and ramz
        // changes remain.
        yield return new WaitForSeconds(2.5f);
        DGBOx.SetActive(false);
        CotD.SetActive(false);
        texe.SetActive(false);
        // Disabling this object ends its triggers and clicks, so the sequence runs once.
        gameObject.SetActive(false);
    }

}
