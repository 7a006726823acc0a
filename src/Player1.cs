/*
 * Same click-to-walk controller as Player, without states or auto-run. Update turns clicks in
 * GameState.InGame into a target and walks the hero to it along x. The trigger callbacks and
 * SndDilog then run the interaction with the clicked object. SndDilog here has no name tag and
 * plays Touch-middle for the middle band, and arriving at an item plays no See.
 */
using UnityEngine;

public class Player1 : MonoBehaviour
{
    public bool Move;
    /// <summary>
    /// Set when a key or lock touch animation starts; cleared in Update when layer 0 reaches Idle.
    /// </summary>
    public bool DontMove;
    public AudioClip walkClip;
    public AudioClip RUNS;
    /// <summary>
    /// Name of the last clicked collider, null after a click on empty ground; matched against
    /// trigger names to detect arrival.
    /// </summary>
    public string ObjectName;
    float CurrentSpeed;
    RaycastHit2D Hit;
    Animator _Animator;
    public float RunSpeed;
    public float Speed;
    GmaeManager _GameManager;
    /// <summary>
    /// True while overlapping the trigger named ObjectName; reset only by a later click.
    /// </summary>
    public bool PlayerInItem;
    AudioSource myaudioSource;
    /// <summary>
    /// Both audio fields hold the first AudioSource on this object, so stopping either stops clips
    /// played through the other.
    /// </summary>
    AudioSource MAudioSource;
    GetKey _GetKey;
    GetDialog _GetDialog;
    /// <summary>
    /// x drives the walk; y picks the touch animation.
    /// </summary>
    public Vector2 Target;
    public float MinYtouch;
    public float MaxYtoch;
    public string[] Dialog;
    /// <summary>
    /// Cycling index into Dialog, back to 0 after the last line.
    /// </summary>
    int NumberDialogs;

    void Start()
    {
        _Animator = GetComponent<Animator>();
        _GameManager = FindObjectOfType<GmaeManager>();
        myaudioSource = GetComponent<AudioSource>();
        MAudioSource = GetComponent<AudioSource>();
        _GetKey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    void Update()
    {
        if (_GameManager.CurrentState == GameState.InGame)
        {
            if (_Animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                DontMove = false;
            }
            // A click is accepted only in the InGame state, once the Idle animation has
            // cleared DontMove, and off UI-tagged colliders.
            if (Input.GetMouseButtonDown(0) && DontMove == false && !ClickOnUI())
            {
                var ClickPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Target = new Vector2(ClickPosition.x, ClickPosition.y);
                // Point query: a zero direction with distance 0.1 returns the collider under the
                // click, if any.
                Hit = Physics2D.Raycast(Target, Vector2.zero, 0.1f);
                if (Hit && Hit.transform.tag != "UI")
                {
                    // A new object restarts the approach; a repeat click on the object the hero
                    // already overlaps stops it in place.
                    if (ObjectName != Hit.transform.name)
                    {
                        PlayerInItem = false;
                        Move = true;
                    }
                    if (ObjectName == Hit.transform.name && PlayerInItem == true)
                    {
                        Move = false;
                    }
                    ObjectName = Hit.transform.name;
                }
                // Empty ground clears the target object and puts away any selected key.
                if (!Hit)
                {
                    PlayerInItem = false;
                    ObjectName = null;
                    Move = true;
                    if (_GetKey.keyPressed)
                    {
                        _GetKey.Disable();
                    }
                }
                // PlayerInItem is false on the empty-ground path, so the && never reaches
                // Hit.transform when nothing was hit.
                if (PlayerInItem && ObjectName == Hit.transform.name)
                {
                    SndDilog();
                }

                // The first click sets walk at Speed; a click while walk is already set adds Run
                // at RunSpeed.
                if (Move == true)
                {
                    if (_Animator.GetBool("walk") == false)
                    {
                        _Animator.SetBool("walk", true);
                        MAudioSource.PlayOneShot(walkClip);
                        CurrentSpeed = Speed;
                    }
                    else if (_Animator.GetBool("walk") == true)
                    {
                        _Animator.SetBool("Run", true);
                        myaudioSource.Stop();
                        MAudioSource.PlayOneShot(RUNS);
                        CurrentSpeed = RunSpeed;
                    }

                }
                // Faces the target by negating localScale.x; a positive scale faces right.
                if ((Target.x > transform.position.x && transform.localScale.x < 0) || (Target.x < transform.position.x && transform.localScale.x > 0))
                {
                    transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                }

            }

            // Steps CurrentSpeed times deltaTime a frame; once Target.x is passed the side check
            // fails and Move clears, at most one step past the target.
            if (Move == true)
            {
                if (Target.x > transform.position.x && transform.localScale.x > 0)
                {
                    transform.Translate(CurrentSpeed * Time.deltaTime, 0, 0);
                }
                else if (Target.x < transform.position.x && transform.localScale.x < 0)
                {
                    transform.Translate(-CurrentSpeed * Time.deltaTime, 0, 0);
                }
                else
                {
                    Move = false;
                }
            }
            else
            {
                myaudioSource.Stop();
                _Animator.SetBool("walk", false);
                _Animator.SetBool("Run", false);
                CurrentSpeed = 0;
            }

        }
        else
        {
            // Outside InGame, animation, sound and speed are reset every frame.
            _Animator.SetBool("walk", false);
            _Animator.SetBool("Run", false);
            MAudioSource.Stop();
            CurrentSpeed = 0;
        }

    }

    /// <summary>
    /// Dispatches on the last hit's tag; with a key selected, only Item and usekey respond.
    /// </summary>
    public void SndDilog()
    {
         if (_GetKey.keyPressed == false)
            {
                if (Hit.transform.tag == "Item")
                {

                    Hit.transform.GetComponent<SendDialog>().SND();
                }
                if (Hit.transform.tag == "key")
                {
                // Strict bands: with MinYtouch 1 and MaxYtoch 3, y 0.5 plays Touch-Down, 2
                // Touch-middle, 4 Touch-Up; exactly 1 or 3 plays nothing.
                if (Target.y < MinYtouch)
                {
                    _Animator.Play("Touch-Down");
                }
                else if (Target.y > MinYtouch && Target.y < MaxYtoch)
                {
                    _Animator.Play("Touch-middle");
                }
                else if (Target.y > MaxYtoch)
                {
                    _Animator.Play("Touch-Up");
                }
                Hit.transform.GetComponent<SendKey>().Get();
                DontMove = true;
                }
                if (Hit.transform.tag == "usekey")
                {
                    Hit.transform.GetComponent<UseKey>().Use();
                }
                if (Hit.transform.tag == "butn")
                {
                Hit.transform.GetComponent<startcot>().cotstart();
                }
                if (Hit.transform.tag == "play")
                {
                    Hit.transform.GetComponent<animplay>().Play();
                }

            }
            else if (_GetKey.keyPressed == true)
            {
                if (Hit.transform.tag == "Item")
                {
                    _GetKey.Disable();
                    ShowDialogs();
                }
                if (Hit.transform.tag == "usekey")
                {
                _Animator.Play("Touch-middle");
                DontMove = true;
                // Only a key whose number matches the lock's Number calls Use; a wrong one is put
                // away and the hero answers from Dialog.
                if (Hit.transform.GetComponent<UseKey>().Number == _GetKey.keyNumberPressed)
                    {
                        Hit.transform.GetComponent<UseKey>().Use();
                    }
                    else
                    {
                        _GetKey.Disable();
                        ShowDialogs();
                    }
                }
            }
    }
    /// <summary>
    /// Shows the next Dialog line and restarts GetDialog's ShowDialog coroutine by name, stopping
    /// it first so only one runs; an empty array only restarts it.
    /// </summary>
    public void ShowDialogs()
    {
        if (NumberDialogs < Dialog.Length)
        {
            _GetDialog.TxtBox.text = Dialog[NumberDialogs];
            NumberDialogs++;
            if (NumberDialogs >= Dialog.Length)
            {
                NumberDialogs = 0;
            }
        }
        _GetDialog.StopCoroutine("ShowDialog");
        _GetDialog.StartCoroutine("ShowDialog");
    }

    /// <summary>
    /// A click on a UI-tagged collider is left to the UI: the hero keeps its target and its walk.
    /// </summary>
    bool ClickOnUI()
    {
        RaycastHit2D UIHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, 0.1f);
        return UIHit && UIHit.transform.tag == "UI";
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "cot")
        {
           print("ooook");
            MAudioSource.Stop();
            myaudioSource.Stop();
        }
        // Reaching the clicked object stops the walk and interacts only for Item targets; for
        // other tags OnTriggerStay2D marks it inside, so a second click interacts.
        if (other.name == ObjectName)
        {
            if (!Hit || Hit.transform.tag == "Item")
            {
                PlayerInItem = true;
                Move = false;
                SndDilog();
            }
        }
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.name == ObjectName)
        {
            PlayerInItem = true;
        }
    }
    /// <summary>
    /// A wall ends the walk; the stop branch then resets the animation.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "wall")
        {
            Move = false;
        }
    }

}
