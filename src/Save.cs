/*
 * Restores level state from progress stored in PlayerPrefs when the scene loads. The "Save"
 * integer is a checkpoint counter written elsewhere, for example by savet on a trigger and by
 * S_true after its sequence. Each flag in NumberSave selects a threshold: once the stored counter
 * reaches it, the player is moved to Xpos and one pair of enable/disable object arrays is applied.
 * A separate "Savecamera" counter drives the last block the same way. Everything happens in Awake,
 * so the scene is already in its restored layout before any Start method runs.
 */
using UnityEngine;

public class Save : MonoBehaviour
{
    
    public GameObject Player;
    public float Xpos;
    /// <summary>
    /// When false, the player keeps the position set in the scene and only the object arrays
    /// change.
    /// </summary>
    public bool XposP;
    /// <summary>
    /// When set, every block that runs, including the camera block, writes 0 to its counter before
    /// testing it. Nothing is restored, and the stored progress is wiped for later loads.
    /// </summary>
    public bool RestBool;
    public bool Cameera;
    /// <summary>
    /// Inspector flags, one per checkpoint block: entry k usually opts into the block that fires
    /// when "Save" is at least k+1. The array needs at least 13 entries, because indices up to 12
    /// are read.
    /// </summary>
    public bool[] NumberSave;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;
    /// <summary>
    /// Found once in Awake. A Loop must exist in the scene whenever the threshold-4 block, or the
    /// threshold-9 block with NumberLoop set, can fire, since those blocks write its fields.
    /// </summary>
    Loop _loop;

    public GameObject Kart;
    public GameObject[] EnableObjects2;
    public GameObject[] DesibelObjects2;

    public GameObject[] EnableObjects3;
    public GameObject[] DesibelObjects3;

    public GameObject Doorgd;
    public bool doordg;

	/// <summary>
	/// When set, reaching checkpoint 9 also sets _loop.Number to 4.
	/// </summary>
	public bool NumberLoop;

    public GameObject Shadow;

    void Awake()
    {
        _loop = FindObjectOfType<Loop>();

        // The blocks run in order and are independent. With "Save" = 5 and flags 0 and 2 both set,
        // both blocks pass (5 >= 1 and 5 >= 3) and apply the same move and arrays twice, which
        // ends in the same state.
        if(NumberSave[0])
        {
            // The reset comes before the check, so with RestBool set the test below reads 0 and
            // fails. GetInt also returns 0 for a key never written, so a new game restores nothing
            // either.
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=1)
            {
                print("1");
                if(XposP)
                {
                    // Only x changes; y and z keep the player's current placement.
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                // Enables run before disables, so an object listed in both arrays ends inactive.
                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[1])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=2)
            {
                print("2");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[2])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=3)
            {
                print("3");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[3])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=4)
            {
                print("4");
				 // Threshold 4 also sets T_Number on the Loop object, in addition to the usual
				 // move and arrays.
				 _loop.T_Number = true;    
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[4])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=5)
            {
                print("5");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[5])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=6)
            {
                print("6");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[6])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=7)
            {
                print("7");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[7])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=8)
            {
                print("8");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[8])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=9)
            {
                print("9");
				// Threshold 9 can also push the Loop counter to 4, but only when NumberLoop is
				// set.
				if(NumberLoop)
				{
					_loop.Number = 4;
				}
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[9])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=10)
            {
                print("10");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                // This block applies the second array pair instead of the first.
                for (int i = 0; i < EnableObjects2.Length; i++)
                {
                    EnableObjects2[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects2.Length; i++)
                {
                    DesibelObjects2[i].SetActive(false);
                }
            }
        }

        // For integer values this holds only when "Save" is exactly 7. It runs whatever the
        // NumberSave flags are, and it reads the counter after any reset done by an earlier block.
        if(PlayerPrefs.GetInt("Save") >=7 && PlayerPrefs.GetInt("Save") <8)
        {
            Kart.SetActive(true);
        }

        // At exactly 9, Shadow is shown and Doorgd is shown only if doordg is set. The second
        // disable list is also turned off here, even though the block that normally applies it
        // needs a counter of 10 or more.
        if(PlayerPrefs.GetInt("Save") == 9)
        {
            Shadow.SetActive(true);
            if(doordg == true)
            {
                Doorgd.SetActive(true);
            }

            for (int i = 0; i < DesibelObjects2.Length; i++)
                {
                    DesibelObjects2[i].SetActive(false);
                }
            
        }

        

        // Flag index 11 pairs with threshold 12 and the first array pair.
        if(NumberSave[11])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=12)
            {
                print("12");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                for (int i = 0; i < EnableObjects.Length; i++)
                {
                    EnableObjects[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects.Length; i++)
                {
                    DesibelObjects[i].SetActive(false);
                }
            }
        }

        if(NumberSave[12])
        {
            if(RestBool)
            {
                PlayerPrefs.SetInt("Save", 0);
            }

            if(PlayerPrefs.GetInt("Save") >=13)
            {
                print("13");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                // Threshold 13 applies the third array pair, the same pair the camera block uses.
                for (int i = 0; i < EnableObjects3.Length; i++)
                {
                    EnableObjects3[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects3.Length; i++)
                {
                    DesibelObjects3[i].SetActive(false);
                }
            }
        }

        //Camera

        if (Cameera)
        {
             // The camera counter has its own key, but it is reset by the same RestBool flag.
             if(RestBool)
            {
                PlayerPrefs.SetInt("Savecamera", 0);
            }

            // Any camera progress of 1 or more applies the third array pair. Savecamra handles the
            // value 0 in the opposite direction.
            if(PlayerPrefs.GetInt("Savecamera") >=1)
            {
                print("1");
                if(XposP)
                {
                    Player.transform.position = new Vector3(Xpos, Player.transform.position.y, Player.transform.position.z);
                }

                 for (int i = 0; i < EnableObjects3.Length; i++)
                {
                    EnableObjects3[i].SetActive(true);
                }

                for (int i = 0; i < DesibelObjects3.Length; i++)
                {
                    DesibelObjects3[i].SetActive(false);
                }


            }
            
        } 
       
    }
}
