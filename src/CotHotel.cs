/*
 * On start, plays RunFalling on the Player animator and, 4.55 seconds later, prints a log line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CotHotel : MonoBehaviour
{
    public Animator Player;
    public GameObject Player1;
    void Start()
    {
        StartCoroutine("cot_hotel");
    }


    public IEnumerator cot_hotel()
    {
        Player.Play("RunFalling");
        yield return new WaitForSeconds(4.55f);
        print("ok");
    }
}
