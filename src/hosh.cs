/*
 * Makes an enemy chase the player while GmaeManager is in InGame. Each frame it faces the player
 * by flipping its x scale and walks toward the player within a distance band. It also sets the
 * public move flag so other code can read it. While the state is GameOver, it plays "noll" every
 * frame instead.
 */
using UnityEngine;

public class hosh : MonoBehaviour
{
    private Animator anim;
    public float Speed = 3f, minDist = 3f, maxDist = 10f;
    private Transform player;
    public bool move;
    public bool FacingRight = true;
    private GmaeManager _GameManager;
    private cotcscene2 _cotscene;
    private void Awake()
    {
        // If no object is tagged Player, FindGameObjectWithTag returns null and reading transform
        // throws here.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        anim = GetComponent<Animator>();
        _GameManager = FindObjectOfType<GmaeManager>();
    }
    // Update is called once per frame
    void Update()
    {
        // Calling Play each frame during GameOver keeps the Animator on "noll".
        if(_GameManager.CurrentState == GameState.GameOver)
        {
            anim.Play("noll");
        }
        if( _GameManager.CurrentState ==GameState.InGame)
        {
            Vector2 direction = player.position - transform.position;
            // With the player 3 to the left and 1 below, atan2 gives about -161.6, so the angle is
            // about 18.4. That falls in 0 to 90, which sets FacingRight false.
            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg + 180;
            // Uses the same ranges as Ebany: 0 to 90 and 270 to 360 set FacingRight false, 90 to
            // 180 and 180 to 260 set it true, and other angles keep it.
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
            // Walks only between minDist and maxDist; iswalk and move are on only in such a frame.
            move = false;
            anim.SetBool("iswalk", false);
            // With the defaults minDist 3 and maxDist 10, at distance 5 it walks, at 12 it stands,
            // and at 2 only the block below runs.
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
        }
    }
    private void Move()
    {
        // MoveTowards steps at most Speed * deltaTime per frame and never passes the player.
        // Assigning the Vector2 result sets z to 0.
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
}
