/*
 * When AudioTrue is set, plays BacAudio once on start through this object's AudioSource and keeps
 * Audioo alive across scene loads.
 */
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
    public GameObject Audioo;
    public AudioClip BacAudio;
    AudioSource _AudioSource;
    public bool AudioTrue;
    void Start()
    {
        if(AudioTrue == true)
        {
            _AudioSource = GetComponent<AudioSource>();
            _AudioSource.PlayOneShot(BacAudio);
            DontDestroyOnLoad(Audioo);
        }
      
    }

   
}
