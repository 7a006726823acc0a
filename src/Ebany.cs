/*
 * Makes an enemy chase the player while T_enamy is set and GmaeManager is in InGame. Each frame it
 * turns to face the player by flipping its x scale, based on the player's angle. It walks toward
 * the player only while the distance is between minDist and maxDist. It drives the Animator's
 * "iswalk" bool to match.
 */
using UnityEngine;

public class Ebany : MonoBehaviour
{
    public Animator anim;
    public float Speed = 3f, minDist = 3f, maxDist = 10f;
    private Transform player;
    private GmaeManager _GameManager;
    private cotcscene2 _cotscene;
    public bool T_enamy;
    private bool FacingRight = true;
    private void Awake()
    {
        // If no object is tagged Player, FindGameObjectWithTag returns null and reading transform
        // throws here.
        player = GameObject.FindGameObjectWithTag("Player").transform;
        anim = GetComponent<Animator>();
        _GameManager = FindObjectOfType<GmaeManager>();
    }
    void Update()
    {
        if (T_enamy)
        {
            if (_GameManager.CurrentState == GameState.InGame)
            {
                Vector2 direction = player.position - transform.position;
                // Adding 180 maps the atan2 result into 0 to 360. With the player 2 to the right
                // and 1 above, atan2 gives about 26.6, so the angle is about 206.6. That falls in
                // 180 to 260, which sets FacingRight true.
                float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg + 180;
                // Angles outside the four ranges, including exactly 90, 180 and 360, keep the
                // current facing.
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
                // iswalk is on only in a frame where the enemy walks. At exactly minDist, both
                // this block and the next run in the same frame.
                anim.SetBool("iswalk", false);
                if (Vector3.Distance(transform.position, player.position) <= maxDist && Vector3.Distance(transform.position, player.position) >= minDist)
                {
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
    }
    private void Move()
    {
        // MoveTowards steps at most Speed * deltaTime per frame and never passes the player. With
        // Speed 3 at 60 frames per second, that is about 0.05 units a frame. Assigning the Vector2
        // result sets z to 0.
        transform.position = Vector2.MoveTowards(transform.position, player.position, Speed * Time.deltaTime);
    }
    private void Stop()
    {
        transform.position = transform.position;
    }
    /// <summary>
    /// FacingRight and the sign of the x scale are toggled together, so two calls restore the
    /// original scale.
    /// </summary>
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
