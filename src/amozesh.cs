using UnityEngine;

/// <summary>
/// Tutorial trigger: when the player enters, it freezes play by switching to the cutscene state,
/// shows Amoz, then disables itself.
/// </summary>
public class amozesh : MonoBehaviour
{
    public GameObject Amoz;
    GmaeManager _GameManager;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GmaeManager>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Setting InCotScene stops the player's movement, because Player only acts in the
            // InGame state.
            _GameManager.CurrentState = GameState.InCotScene;
            Amoz.SetActive(true);
            // Disabling the trigger makes it fire only once per scene load.
            gameObject.SetActive(false);
        }
    }
}
