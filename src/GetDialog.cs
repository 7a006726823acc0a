/*
 * ShowDialog, run as a coroutine, shows DialogBox, waits two seconds of scaled time, then hides
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GetDialog : MonoBehaviour
{
    public Text TxtBox;
    public GameObject DialogBox;

    public IEnumerator ShowDialog()
    {
        DialogBox.SetActive(true);

        yield return new WaitForSeconds(2);
        DialogBox.SetActive(false);
    }
}
