/*
 * Reveals the Enamy object and plays the Bac clip once whenever the player enters this trigger.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour
{
    public GameObject Enamy;
    public AudioClip Bac;
    public AudioSource _AudioSource;

    void Start()
    {
        // Replaces any Inspector value with this object's own AudioSource.
        _AudioSource=GetComponent<AudioSource>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Enamy.SetActive(true);
            _AudioSource.PlayOneShot(Bac);
        }
    }

  
}
