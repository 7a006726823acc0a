/*
 * When the "Savecamera" key reads 0 (also its value when never written), moves camerag to Xpos on
 * x and swaps the lists, turning EnableObjects off and DesibelObjects on.
 */
using UnityEngine;

public class Savecamra : MonoBehaviour
{
    public GameObject camerag;
     public float Xpos;
    public GameObject[] DesibelObjects;
    public GameObject[] EnableObjects;

    void Awake()
    {
        if(PlayerPrefs.GetInt("Savecamera") == 0)
            {
                print("0");

                camerag.transform.position = new Vector3(Xpos, camerag.transform.position.y, camerag.transform.position.z);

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

   
}
