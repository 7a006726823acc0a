using UnityEngine;

/// <summary>
/// Places the player at a spawn point chosen by the "bratetec" value in PlayerPrefs.
/// </summary>
public class GetBool : MonoBehaviour
{
    private sendbool _sendbool;
    public GameObject player;
    
    public bool[] xpos;

    public float[] Xposition , Ypos;
    public bool Scbool ;
    // Start is called before the first frame update
    void Start()
    {
        _sendbool = FindObjectOfType<sendbool>();
        // A value n from 1 to 9 uses index n - 1 only when xpos at that index is set, so "bratetec"
        // 4 with xpos[3] set puts the player at (Xposition[3], Ypos[3]). A missing key reads 0 and
        // leaves the player where it is. Every condition reads xpos first, so xpos needs at least
        // nine entries.
        if (xpos[0]&& PlayerPrefs.GetInt("bratetec")== 1 )
        {
            print("1");
            // Xposition and Ypos only need the entries whose xpos flag is set. Assigning a Vector2
            // sets z to 0.
            player.transform.position = new Vector2(Xposition[0],Ypos[0]);
            if (Scbool)
            {
                // With Scbool, values 3 and 5 give a positive x scale and the rest a negative one.
                // The y scale stays 0.1405075 and the z scale becomes 0.
                player.transform.localScale = new Vector2(-0.1405075f , 0.1405075f);
            }
        }
        if (xpos[1] && PlayerPrefs.GetInt("bratetec") == 2)
        {
            print("2");
            player.transform.position = new Vector2(Xposition[1], Ypos[1]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(-0.1405075f, 0.1405075f);
            }
        }
        if (xpos[2] && PlayerPrefs.GetInt("bratetec") == 3)
        {
            print("3");
            player.transform.position = new Vector2(Xposition[2], Ypos[2]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(0.1405075f, 0.1405075f);
            }
        }
        if (xpos[3] && PlayerPrefs.GetInt("bratetec") == 4)
        {
            print("4");
            player.transform.position = new Vector2(Xposition[3], Ypos[3]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(-0.1405075f, 0.1405075f);
            }
        }
        if (xpos[4] && PlayerPrefs.GetInt("bratetec") == 5)
        {
            print("5");
            player.transform.position = new Vector2(Xposition[4], Ypos[4]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(0.1405075f, 0.1405075f);
            }
        }
        if (xpos[5] && PlayerPrefs.GetInt("bratetec") == 6)
        {
            print("6");
            player.transform.position = new Vector2(Xposition[5], Ypos[5]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(-0.1405075f, 0.1405075f);
            }
        }
        if (xpos[6] && PlayerPrefs.GetInt("bratetec") == 7)
        {
            print("7");
            player.transform.position = new Vector2(Xposition[6], Ypos[6]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(-0.1405075f, 0.1405075f);
            }
        }
        if (xpos[7] && PlayerPrefs.GetInt("bratetec") == 8)
        {
            print("8");
            player.transform.position = new Vector2(Xposition[7], Ypos[7]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(-0.1405075f, 0.1405075f);
            }
        }
        if (xpos[8] && PlayerPrefs.GetInt("bratetec") == 9)
        {
            print("9");
            player.transform.position = new Vector2(Xposition[8], Ypos[8]);
            if (Scbool)
            {
                player.transform.localScale = new Vector2(-0.1405075f, 0.1405075f);
            }
        }
    }
}
