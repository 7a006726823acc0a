using UnityEngine;

public class sendbool : MonoBehaviour
{
    public bool[] position;

   public int pos;
    public int number;

    /// <summary>
    /// Stores this zone's number under the bratetec key whenever the player enters.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            pos = number;
            // The menu's fresh start resets this key to 0.
            PlayerPrefs.SetInt("bratetec", pos);


        }
    }
}
