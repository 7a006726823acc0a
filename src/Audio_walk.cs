/*
 * Plays Audiowalk through this object's AudioSource each time a collider tagged Player enters its
 * 2D trigger, with no limit on repeats.
 */
using UnityEngine;

public class Audio_walk : MonoBehaviour
{
    public AudioClip Audiowalk;
    AudioSource _Audiosource;
    public bool t_cot = false;
    

    void Start()
    {
        _Audiosource = GetComponent<AudioSource>();
    }

   void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            _Audiosource.PlayOneShot(Audiowalk);
        }
    }
}
