using UnityEngine;
using UnityEngine.UI;

public class animplay : MonoBehaviour
{
    private GmaeManager _GameManager;
    public GameObject ramze; 
	// Start is called before the first frame update
	void Start()
	{
        _GameManager = FindObjectOfType<GmaeManager>();
    }
    
	/// <summary>
	/// Shows ramze and enters InCotScene, which stops Escape from opening the pause menu.
	/// </summary>
	public void Play()
	{
        ramze.SetActive(true);
        _GameManager.GetState(GameState.InCotScene);


    }
}
