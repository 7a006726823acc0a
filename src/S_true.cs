using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clickable scare event: only works while the player stands in its trigger, then plays a timed
/// sequence and optionally saves.
/// </summary>
public class S_true : MonoBehaviour
{
    GmaeManager _GameManager;
     Player _player;
    public GameObject selol;
    public GameObject dilog;
    public GameObject dialog2;


    public bool stayplayer;

     public AudioClip scary;
     AudioSource _auiosource;
   
    public int NumberSave;
    public bool HaveSave;
   
    // Start is called before the first frame update
    void Start()
    {
        _player = FindObjectOfType<Player>();

         _GameManager = FindObjectOfType<GmaeManager>();
        _auiosource = GetComponent<AudioSource>();
    }
   
    /// <summary>
    /// Needs a collider on this object for the mouse click to register; clicks are ignored unless
    /// the player is inside the trigger, and while the sequence holds play in InCotScene.
    /// </summary>
    void OnMouseDown()
    {
         if(stayplayer == true && _GameManager.CurrentState == GameState.InGame)
         {
            // Started by name, which only works because t is an IEnumerator on this component.
            StartCoroutine("t");
        }
    }
       
   /// <summary>
   /// Total length is 5 seconds: dialog2 appears after 1 s and everything is hidden after another 4
   /// s. dilog is never hidden here.
   /// </summary>
   public IEnumerator t()
    {
       _GameManager.CurrentState = GameState.InCotScene;

       selol.SetActive(true);

        dilog.SetActive(true);

        _auiosource.PlayOneShot(scary);
        
        yield return new WaitForSeconds(1f);

            dialog2.SetActive(true);

        yield return new WaitForSeconds(4f);
        
        selol.SetActive(false);
        dialog2.SetActive(false);


        // The save is written only after the whole sequence, so leaving during the 5 seconds skips
        // it.
        if(HaveSave == true)
        {
            PlayerPrefs.SetInt("Save", NumberSave);
        }

        _GameManager.CurrentState = GameState.InGame;

        // Deactivating itself ends the event, so it cannot be triggered again in this scene load.
        gameObject.SetActive(false);
	       
    }

     void OnTriggerStay2D(Collider2D other)
     {
		 if(other.tag == "Player")
		 {
			 stayplayer = true;
		 }
	 }

     void OnTriggerExit2D(Collider2D other)
     {
		 if(other.tag == "Player")
		 {
			 stayplayer = false;
		 }
	 }

     
}
