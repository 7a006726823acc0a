/*
 * When the Player enters this trigger and HaveSave is set, NumberSave is stored as the "Save"
 * checkpoint.
 */
using UnityEngine;

public class savet : MonoBehaviour
{
	public int NumberSave;
	public bool HaveSave;
	  private void OnTriggerEnter2D(Collider2D other)
     {
		 if(other.tag == "Player" && HaveSave == true)
		 {
			 PlayerPrefs.SetInt("Save", NumberSave);
		 }
	 }
}
