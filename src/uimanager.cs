/*
 * Handles menu buttons. Continue reads the "Save" checkpoint from PlayerPrefs, shows a video ad
 * through music when a checkpoint exists, and loads the scene mapped to its number. LevelScene
 * starts over by zeroing "Save" and "bratetec" before loading, and LevelScene2 loads without
 * touching them. other and other2 swap two object groups with a camera animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class uimanager : MonoBehaviour
{
    public Animator camera;
    public Transform Target;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;
    public float Speed;
    public bool havead;
    music _videoad;
    baner _baner;

    void Start()
    {
        // Time.timeScale persists across scene loads, so setting it here undoes a pause carried
        // over from the previous scene.
        Time.timeScale = 1;
        _videoad = FindObjectOfType<music>();
    }


    public void Continue()
    {
        // GetInt returns 0 for a missing key, so with no checkpoint Continue shows no ad and loads
        // nothing; a value above 13 shows the ad but loads no scene.
        if (PlayerPrefs.GetInt("Save") >= 1)
        {
            _videoad.Request();
            _videoad.showVideoAd();
        }

        // Checkpoints 4 and 10 both load Hotel, and 11 and 12 both load zirzamin.
        if (PlayerPrefs.GetInt("Save") == 1)
        {
            SceneManager.LoadScene("Maze_azmayshgah_4");
            
        }
        if (PlayerPrefs.GetInt("Save") == 2)
        {
            SceneManager.LoadScene("Zendan_5");
        }
        if (PlayerPrefs.GetInt("Save") == 3)
        {
            SceneManager.LoadScene("Maze_zendan_6");
        }
        if (PlayerPrefs.GetInt("Save") == 4)
        {
            SceneManager.LoadScene("Hotel");
        }
        if (PlayerPrefs.GetInt("Save") == 5)
        {
            SceneManager.LoadScene("timarstan_1");
        } 
        if (PlayerPrefs.GetInt("Save") == 6)
        {
            SceneManager.LoadScene("Timarstan_2");
        }
        if (PlayerPrefs.GetInt("Save") == 7)
        {
            SceneManager.LoadScene("Timarstan_4");
        }
        if (PlayerPrefs.GetInt("Save") == 8)
        {
            SceneManager.LoadScene("Timarstan_3");
        }
        if (PlayerPrefs.GetInt("Save") == 9)
        {
            SceneManager.LoadScene("Room_kontorol");
        }
        if (PlayerPrefs.GetInt("Save") == 10)
        {
            SceneManager.LoadScene("Hotel");
        }

        if (PlayerPrefs.GetInt("Save") == 11)
        {
            SceneManager.LoadScene("zirzamin");
        }
        if (PlayerPrefs.GetInt("Save") == 12)
        {
            SceneManager.LoadScene("zirzamin");
        }
        if (PlayerPrefs.GetInt("Save") == 13)
        {
            SceneManager.LoadScene("zirzamin1");
        }

    }

    public void LevelScene(string NameLevel)
    {
        // Clears the checkpoint and the bratetec value that sendbool writes, so Continue does
        // nothing until a new checkpoint is saved.
        PlayerPrefs.SetInt("Save", 0);
        PlayerPrefs.SetInt("bratetec", 0);
        SceneManager.LoadScene(NameLevel);
    }

    public void LevelScene2(string NameLevelS)
    {
        SceneManager.LoadScene(NameLevelS);
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void OpenUrl(string Url)
    {
        Application.OpenURL(Url);
    }

    /// <summary>
    /// other and other2 are inverses: each plays its camera clip and flips both object groups the
    /// opposite way.
    /// </summary>
    public void other()
    {
        camera.Play("move5");
        for (int i = 0; i < EnableObjects.Length; i++)
        {
            EnableObjects[i].SetActive(true);
        }
        for (int i = 0; i < DesibelObjects.Length; i++)
        {
            DesibelObjects[i].SetActive(false);
        }
    }
    public void other2()
    {
        camera.Play("moveback");
        for (int i = 0; i < EnableObjects.Length; i++)
        {
            EnableObjects[i].SetActive(false);
        }
        for (int i = 0; i < DesibelObjects.Length; i++)
        {
            DesibelObjects[i].SetActive(true);
        }

    }

}
