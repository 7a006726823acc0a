/*
 * Shows the bratetec object once after a delay, using a coroutine started by name from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Play : MonoBehaviour
{
    public GameObject bratetec;
    private void Start()
    {
        StartCoroutine("tim");
    }
    public IEnumerator tim()
    {
        // bratetec appears 3 seconds after Start.
        yield return new WaitForSeconds(3);
        bratetec.SetActive(true);
    }
}
