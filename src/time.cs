/*
 * Loads the scene named Zendan_3 31.5 seconds after this object starts, using a coroutine started
 * by name. That scene must be in the build list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class time : MonoBehaviour
{
     public int Number;
       void Start()
       {
        StartCoroutine("timer");
       }

       public IEnumerator timer()
       {
         yield return new WaitForSeconds(31.5f);
         print("1");
         SceneManager.LoadScene("Zendan_3");

         
       }
      
    
}
