using UnityEngine;

/// <summary>
/// Chases like Ebany but without a T_enamy gate.
/// </summary>
public class Ebany1 : MonoBehaviour
{
    private Animator anim;
    public float Speed = 3f, minDist = 3f, maxDist = 10f;
    private Transform player;
    public GameObject PauseMeno;
    public bool move;
    public  AudioClip AttackAudio;
    private AudioSource AttackSourse;
    private bool FacingRight = true;
    private GmaeManager _GameManager;
    /// <summary>
    /// Throws if no object is tagged Player when this wakes; the AudioSource is fetched again in
    /// Start.
    /// </summary>
    private void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        anim = GetComponent<Animator>();
        AttackSourse = GetComponent<AudioSource>();
    }
    // Start is called before the first frame update
    void Start()
    {
        AttackSourse = GetComponent<AudioSource>();
        _GameManager = FindObjectOfType<GmaeManager>();
    }
    void Update()
    {
        if (_GameManager.CurrentState == GameState.InGame)
        {
            Vector2 direction = player.position - transform.position;
            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg + 180;
            // As in Ebany, 90 to 180 (the player lower right) turns it right. Exact boundaries
            // keep the current facing. With the player 2 left and 1 below,
            // the angle is about 27, so FacingRight becomes false.
            if (angle > 0 && angle < 90)
            {
                if (FacingRight == true)
                {
                    flip();
                }
            }
            else if (angle > 180 && angle < 260)
            {
                if (FacingRight == false)
                {
                    flip();
                }
            }
            else if (angle > 90 && angle < 180)
            {
                if (FacingRight == false)
                {
                    flip();
                }
            }
            else if (angle > 270 && angle < 360)
            {
                if (FacingRight == true)
                {
                    flip();
                }
            }
            // move and iswalk are on only in a frame where the enemy walks.
            move = false;
            anim.SetBool("iswalk", false);
            if (Vector3.Distance(transform.position, player.position) <= maxDist && Vector3.Distance(transform.position, player.position) >= minDist)
            {
                move = true;
                anim.SetBool("iswalk", true);
                Move();
            }
            if (Vector3.Distance(transform.position, player.position) <= minDist)
            {
                Stop();
                GameOver();
            }
            if (Vector3.Distance(transform.position, player.position) > maxDist)
            {
                // AudioSource.Play restarts the clip on each call, so it is started only when it
                // is not already playing.
                if (!AttackSourse.isPlaying)
                {
                    AttackSourse.Play();
                    print("ok");
                }
                
            }
        }
        
    }
    private void Move()
    {
        transform.position = Vector2.MoveTowards(transform.position, player.position, Speed * Time.deltaTime);
    }
    private void Stop()
    {
        transform.position = transform.position;
    }
    private void flip()
    {
        FacingRight = !FacingRight;
        Vector2 s = transform.localScale;
        s.x *= -1;
        transform.localScale = s;
    }
    void GameOver()
    {
        
    }

    /// <summary>
    /// Only logs; touching the player has no other effect here.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            print("OK");
        }
    }
}
