/*
 * On start, waits 10.5 seconds and then loads "Scene_2", printing two log lines along the way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class mover : MonoBehaviour
{
    void Start()
    {
        print("ok");
        StartCoroutine("CotJungel");
    }
    public IEnumerator CotJungel()
    {
        yield return new WaitForSeconds(10.5f);
        print("bratetec");
        SceneManager.LoadScene("Scene_2");
    }
}
