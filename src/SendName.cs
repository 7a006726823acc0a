/*
 * Puts the game into the cutscene state while the namee panel is shown, and returns it to InGame
 * when Exit hides the panel. Name also writes 1 to up to six separate keys, "save1" to "save6",
 * one for each set T_save flag, but only when havesave is set.
 */
using UnityEngine;

public class SendName : MonoBehaviour
{
   
    public GameObject namee;

    public int NumberSave;
    public bool havesave;

    public bool[] T_save;

    GmaeManager _Gamemanager;
    // Start is called before the first frame update
    void Start()
    {
       
         _Gamemanager = FindObjectOfType<GmaeManager>();
    }

    
    public void Exit()
    {
        namee.SetActive(false);
        
         _Gamemanager.CurrentState = GameState.InGame;
    }
    public void Name()
    {
         _Gamemanager.CurrentState = GameState.InCotScene;
        namee.SetActive(true);

        // T_save is indexed before havesave is tested, so the array needs at least six entries
        // even when havesave is off.
        if(T_save[0] == true && havesave)
        {
            PlayerPrefs.SetInt("save1", 1);
        }

        if(T_save[1] == true && havesave)
        {
            PlayerPrefs.SetInt("save2", 1);
        }

        if(T_save[2] == true && havesave)
        {
            PlayerPrefs.SetInt("save3", 1);
        }

        if(T_save[3] == true && havesave)
        {
            PlayerPrefs.SetInt("save4", 1);
        }

        if(T_save[4] == true && havesave)
        {
            PlayerPrefs.SetInt("save5", 1);
        }

        if(T_save[5] == true && havesave)
        {
            PlayerPrefs.SetInt("save6", 1);
        }

    }

  
    
}
