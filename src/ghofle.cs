using UnityEngine;

public class ghofle : MonoBehaviour
{
    public GameObject xplayer;
    private Player _player;
    public Animator animplay;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        _player = FindObjectOfType<Player>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves xplayer right at speed units per second and keeps Run set for as long as this
        // component is enabled.
        xplayer.transform.position += Vector3.right * speed * Time.deltaTime;
        animplay.SetBool("Run", true);
    }
}
