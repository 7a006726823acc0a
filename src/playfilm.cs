/*
 * Clicking this object plays open2 on asan, but only once a Player-tagged collider has stayed in
 * its trigger and set stay, which nothing here clears.
 */
using UnityEngine;
using UnityEngine.UI;

public class playfilm : MonoBehaviour
{
    public bool stay;
    public Animator asan;

    private void OnMouseDown()
    {
        if (stay)
        {
            asan.Play("open2");
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            print("ok");
            stay = true;
        }
    }
}
