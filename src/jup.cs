/*
 * Sets t for two seconds after each click on this object. Clicks at 0 s and 1.5 s still clear it
 * at 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jup : MonoBehaviour
{

    public bool t;
   
    private void OnMouseDown()
    {
        StartCoroutine("tflase");
    }
    public IEnumerator tflase()
    {
        t = true;
        yield return new WaitForSeconds(2);
        t = false;
    }
    
 
}
