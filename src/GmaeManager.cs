/*
 * Holds the game state that the enemy and cutscene scripts poll, and applies it through Refresh.
 * InGame hides PouseMeno and sets timeScale to 1, and PouseGame shows it and sets timeScale to 0.
 * GameOver and InCotScene change neither, so they keep whatever the previous state left. Escape
 * pauses from any state except InCotScene. bte_restart picks a scene from the "Save" value written
 * by the cutscene scripts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public enum GameState
{
    InGame,
    PouseGame,
    GameOver,
    InCotScene,
}

public class GmaeManager : MonoBehaviour
{
    public GameState CurrentState;
    public GameObject PouseMeno ;
    public AudioClip attack;
    public GameObject Edame , Exit , Restart , exit2;

    public void GetState(GameState State)
    {
        CurrentState = State;
        Refresh();
    }
    void Start()
    {
        // Applies the state set in the Inspector before the first frame.
        Refresh();
    }

    // Update is called once per frame
    void Update()
    {
        // GameOver does not block this check, so Escape can still switch a game-over screen to
        // PouseGame.
        if(CurrentState != GameState.InCotScene)
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GetState(GameState.PouseGame);
            }
    }
    public void BtnContiniue()
    {
        GetState(GameState.InGame);
    }
    public void Btn_LoadLevel(string Name)
    {
        SceneManager.LoadScene(Name);
    }
    public void bte_restart()
    {
        // Only Save values 1, 2, 12 and 13 load a scene. Any other value, including 0 from a
        // missing key, does nothing.
        if (PlayerPrefs.GetInt("Save") == 1)
        {
            SceneManager.LoadScene("Maze_azmayshgah_4");

        }
        else if (PlayerPrefs.GetInt("Save") == 2)
        {
            SceneManager.LoadScene("Zendan_4");

        }
        else if (PlayerPrefs.GetInt("Save") == 12)
        {
            SceneManager.LoadScene("zirzamin");

        }
        else if (PlayerPrefs.GetInt("Save") == 13)
        {
            SceneManager.LoadScene("zirzamin1");

        }
    }
    public void Btn_Up()
    {
        Edame.SetActive(true);
        Exit.SetActive(false);
    }
    public void Btn_Down()
    {
        Edame.SetActive(false);
        Exit.SetActive(true);
    }
    public void Btn_Up2()
    {
        Restart.SetActive(true);
        exit2.SetActive(false);
    }
    public void Btn_Down2()
    {
        Restart.SetActive(false);
        exit2.SetActive(true);
    }

    private void Refresh()
    {
        switch (CurrentState)
        {
            case GameState.InGame:
                PouseMeno.SetActive(false);
                Time.timeScale = 1;
                break;
            case GameState.PouseGame:
                PouseMeno.SetActive(true);
                Time.timeScale = 0;
                break;
            case GameState.GameOver:
                break;
            // GameOver and InCotScene leave the time scale and the pause menu as they were.
            case GameState.InCotScene:
                break;
            default:
                break;
        }
    }
}
