using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class GetKey : MonoBehaviour
{
    public bool keyPressed;
    public int keyNumberPressed;
    public GameObject[] Key;
    public GameObject[] ImgEnable;
    public GameObject[] txt;
    public bool[] KeyEnabled;

    /// <summary>
    /// Clears every selection, then selects Number; ImgEnable, txt and KeyEnabled need at least
    /// Key.Length entries.
    /// </summary>
    public void Enable(int Number)
    {

        for (int a = 0; a < Key.Length; a++)
        {
            if (ImgEnable[a] != null)
            {
                ImgEnable[a].SetActive(false);
            }
            txt[a].SetActive(false);
            KeyEnabled[a] = false;
        }
        txt[Number].SetActive(true);
        // An earlier selection's timer is stopped; after one second, Text hides the entry
        // keyNumberPressed names at that moment, which is the latest selection.
        StopCoroutine("Text");
        StartCoroutine("Text");
        ImgEnable[Number].SetActive(true);
        KeyEnabled[Number] = true;
        keyPressed = true;
        keyNumberPressed = Number;
        
    }
    public void Disable()
    {
        if (ImgEnable[keyNumberPressed] != null)
        {
            ImgEnable[keyNumberPressed].SetActive(false);
        }
        txt[keyNumberPressed].SetActive(false);
        KeyEnabled[keyNumberPressed] = false;
        keyPressed = false;
        keyNumberPressed = 0;
    }
    public IEnumerator Text()
    {
        yield return new WaitForSeconds(1f);
        txt[keyNumberPressed].SetActive(false);
    }
}
