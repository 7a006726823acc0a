/*
 * Plays the "Lighton" animation on player entry, then disables this object so it fires only once.
 */
using UnityEngine;

public class Lighton : MonoBehaviour
{
    public Animator Light;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Light.Play("Lighton");
            gameObject.SetActive(false);
        }
    }
}
