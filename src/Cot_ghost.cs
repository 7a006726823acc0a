/*
 * Plays a one-time ghost scare when the player enters while T_Cot is set. The ghost walks, the
 * light goes out and a sound plays for nine seconds. After that an optional save point is stored,
 * and the ghost, its sound and this trigger are switched off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cot_ghost : MonoBehaviour
{
    public Animator Anim_Ghost;
    public Animator Anim_Light;
    public GameObject ghost;
    public AudioClip M_Ghost;
    private AudioSource _AudioSource;
    public bool T_Cot;
    public int NumberSave;
    public bool HaveSave;
    void Start()
    {
        _AudioSource=GetComponent<AudioSource>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag=="Player"&& T_Cot)
        {
            print("Cotghost");
            StartCoroutine("GhostCot");
        }
    }
    public IEnumerator GhostCot()
    {
        // Cleared first so that further entries during the nine seconds don't start another run.
        T_Cot = false;
        ghost.SetActive(true);
        Anim_Ghost.Play("walkghost");
        Anim_Light.Play("lightoff");
        _AudioSource.PlayOneShot(M_Ghost);
        yield return new WaitForSeconds(9);
        if (HaveSave)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }
        ghost.SetActive(false);
        _AudioSource.Stop();
        gameObject.SetActive(false);

    }

}
