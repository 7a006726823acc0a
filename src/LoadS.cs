using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadS : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Time_load");
    }

    public IEnumerator Time_load()
    {
        // The target scene must be in the build list, or the load fails.
        yield return new WaitForSeconds(18.5f);
        print("ok");
        SceneManager.LoadScene("Maze_azmayshgah_4"); 
    }
}
