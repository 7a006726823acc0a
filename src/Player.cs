/*
 * Moves a 2D hero toward mouse clicks and handles what it does with scene objects. In the normal
 * and light states, Update turns a click into a world target and probes the collider there. It
 * then faces the target through the sign of localScale.x and walks along x until it passes it;
 * light only swaps the animator bools. Hit, ObjectName, Target and PlayerInItem persist between
 * frames and link Update to the trigger callbacks, which stop the walk at the clicked object and
 * call SndDilog to act on its tag. In the Run state the hero instead runs right at SpeedFast, and
 * all movement needs GmaeManager in GameState.InGame.
 */
using UnityEngine;

/// <summary>
/// normal and light run the same click-to-walk logic with different animator parameters; Run
/// replaces it with constant rightward running.
/// </summary>
public enum state
{
    normal,
    light,
    Run,

}

public class Player : MonoBehaviour
{
    /// <summary>
    /// Read by Update every frame; while LightOn is true it is forced back to light at the start of
    /// each frame.
    /// </summary>
    public state CurrentState;
    public bool LightOn;
    public bool RunT;
    /// <summary>
    /// True while walking to Target; cleared when the target is passed, on a wall collision, or on
    /// entering the clicked Item's trigger.
    /// </summary>
    public bool Move;
    /// <summary>
    /// Blocks new clicks once SndDilog starts a touch animation; Update clears it when animator
    /// layer 0 is back in Idle.
    /// </summary>
    public bool DontMove;
    public AudioClip walkClip;
    public AudioClip RUNS;
    /// <summary>
    /// Name of the last clicked collider, or null after a click on empty ground; the trigger
    /// callbacks compare it with the entered collider's name to detect arrival.
    /// </summary>
    public string ObjectName;
    float CurrentSpeed;
    RaycastHit2D Hit;
    Animator _Animator;
    public float RunSpeed;
    public float Speed;
    public float SpeedFast;
    GmaeManager _GameManager;
    /// <summary>
    /// True while overlapping the trigger named ObjectName; nothing clears it on exit, only a later
    /// click.
    /// </summary>
    public bool PlayerInItem;
    AudioSource myaudioSource;
    /// <summary>
    /// Both audio fields take the first AudioSource on this object, so they are the same component
    /// and Stop on either cuts clips played through the other.
    /// </summary>
    AudioSource MAudioSource;
    GetKey _GetKey;
    GetDialog _GetDialog;
    /// <summary>
    /// World-space click point; its x steers the walk and its y picks the touch animation in
    /// SndDilog.
    /// </summary>
    public Vector2 Target;
    /// <summary>
    /// MinYtouch and MaxYtoch split Target.y into the low, middle and high bands used by SndDilog.
    /// </summary>
    public float MinYtouch;
    public float MaxYtoch;
    public string[] Dialog;
    /// <summary>
    /// Next index into Dialog for ShowDialogs, wrapping back to 0.
    /// </summary>
    int NumberDialogs;
    jup _jump;

    void Start()
    {
        // Looked up once; only the Run state reads it.
        _jump = FindObjectOfType<jup>();
        _Animator = GetComponent<Animator>();
        _GameManager = FindObjectOfType<GmaeManager>();
        myaudioSource = GetComponent<AudioSource>();
        MAudioSource = GetComponent<AudioSource>();
        _GetKey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    void Update()
    {
        if (LightOn)
        {
            CurrentState = state.light;
        }
        if (CurrentState == state.normal)
        {
            if (_GameManager.CurrentState == GameState.InGame)
            {
                // Reaching Idle means any touch animation has ended, so clicks are accepted again.
                if (_Animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
                {
                    DontMove = false;
                }
                if (Input.GetMouseButtonDown(0) && DontMove == false && !ClickOnUI())
                {
                    var ClickPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    Target = new Vector2(ClickPosition.x, ClickPosition.y);
                    // A zero direction with distance 0.1 makes the raycast a point query: Hit is
                    // the collider under the click, if any.
                    Hit = Physics2D.Raycast(Target, Vector2.zero, 0.1f);
                    if (Hit && Hit.transform.tag != "UI")
                    {
                        // A different object starts a fresh approach; the object the hero already
                        // overlaps keeps it in place; the same object while not yet inside leaves
                        // Move as it was.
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
                    // Empty ground: forget the object, walk to the point, and put away any key
                    // selected in GetKey.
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
                    // Interacts at once when the click is on the object the hero already overlaps.
                    // PlayerInItem was cleared on the empty-ground path, so the && stops before
                    // Hit.transform is read there.
                    if (PlayerInItem && ObjectName == Hit.transform.name)
                    {
                        SndDilog();
                    }

                    // The first click sets walk at Speed; a click while walk is already set adds
                    // Run at RunSpeed, stopping the walk clip before the run clip plays. Example:
                    // Speed 2, RunSpeed 5, a second click mid-walk gives 5 units per second.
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
                    // Negates localScale.x whenever the target lies opposite the facing; a
                    // positive x scale faces right.
                    if ((Target.x > transform.position.x && transform.localScale.x < 0) || (Target.x < transform.position.x && transform.localScale.x > 0))
                    {
                        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                    }

                }

                // Steps CurrentSpeed times deltaTime each frame toward Target.x; once the hero
                // passes it, facing and target side disagree and the else clears Move. Example:
                // Speed 2 at 50 fps is 0.04 units a frame, so the stop lands at most one step past
                // the target.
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
                    // Stopped: silence the steps, drop both walk bools and zero the speed, so the
                    // next click starts again from a walk.
                    myaudioSource.Stop();
                    _Animator.SetBool("walk", false);
                    _Animator.SetBool("Run", false);
                    CurrentSpeed = 0;
                }

            }
            else
            {
                // Outside InGame the animation, sound and speed are reset on every frame.
                _Animator.SetBool("walk", false);
                _Animator.SetBool("Run", false);
                MAudioSource.Stop();
                CurrentSpeed = 0;
            }

        }
        // Same flow as the normal branch, with the Walk_Light and Run_light parameters.
        if (CurrentState == state.light)
        {
            if (_GameManager.CurrentState == GameState.InGame)
            {
                if (_Animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
                {
                    DontMove = false;
                }
                if (Input.GetMouseButtonDown(0) && DontMove == false && !ClickOnUI())
                {
                    var ClickPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    Target = new Vector2(ClickPosition.x, ClickPosition.y);
                    Hit = Physics2D.Raycast(Target, Vector2.zero, 0.1f);
                    if (Hit && Hit.transform.tag != "UI")
                    {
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
                    if (PlayerInItem && ObjectName == Hit.transform.name)
                    {
                        SndDilog();
                    }

                    if (Move == true)
                    {
                        if (_Animator.GetBool("Walk_Light") == false)
                        {
                            _Animator.SetBool("Walk_Light", true);
                            MAudioSource.PlayOneShot(walkClip);
                            CurrentSpeed = Speed;
                        }
                        else if (_Animator.GetBool("Walk_Light") == true)
                        {
                            _Animator.SetBool("Run_light", true);
                            myaudioSource.Stop();
                            MAudioSource.PlayOneShot(RUNS);
                            CurrentSpeed = RunSpeed;
                        }

                    }
                    if ((Target.x > transform.position.x && transform.localScale.x < 0) || (Target.x < transform.position.x && transform.localScale.x > 0))
                    {
                        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                    }

                }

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
                    _Animator.SetBool("Walk_Light", false);
                    _Animator.SetBool("Run_light", false);
                    CurrentSpeed = 0;
                }

            }
            else
            {
                _Animator.SetBool("Walk_Light", false);
                _Animator.SetBool("Run_light", false);
                MAudioSource.Stop();
                CurrentSpeed = 0;
            }

        }

        // RunT is set just before the test, so RunFast is set on every frame in this state, even
        // outside InGame.
        if (CurrentState == state.Run)
        {
            RunT = true;
            if (RunT)
            {
                _Animator.SetBool("RunFast", true);
            }
            if(_GameManager.CurrentState == GameState.InGame)
            {
                // Moves in world x at SpeedFast units per second, with no click handling or change
                // of facing.
                gameObject.transform.position += new Vector3(1, 0, 0 ) *SpeedFast * Time.deltaTime;
                // Jump follows jup.t each frame, and RunT is false only while it is set.
                if (_jump.t)
                {
                    RunT = false;
                    _Animator.SetBool("Jump", true);
                }
                else
                {
                    _Animator.SetBool("Jump", false);
                    RunT = true;
                }
            }
        }

    }

    /// <summary>
    /// Acts on the last clicked collider by its tag. With no key selected in GetKey, each tag calls
    /// the matching component on that object; with a key selected, only Item and usekey react.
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
                // Comparisons are strict: with MinYtouch 1 and MaxYtoch 3, y 0.5 plays Touch-Down,
                // 2 plays See, 4 plays Touch-Up, and exactly 1 or 3 plays none.
                if (Target.y < MinYtouch)
                {
                    _Animator.Play("Touch-Down");
                }
                else if (Target.y > MinYtouch && Target.y < MaxYtoch)
                {
                    _Animator.Play("See");
                }
                else if (Target.y > MaxYtoch)
                {
                    _Animator.Play("Touch-Up");
                }
                Hit.transform.GetComponent<SendKey>().Get();
                // Keeps the next click from cutting the animation; Update clears it at Idle.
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

            if (Hit.transform.tag == "name")
            {
                Hit.transform.GetComponent<SendName>().Name();
            }

        }
        else if (_GetKey.keyPressed == true)
        {
            // Using a key on an ordinary item puts it away and answers with the hero's own line.
            if (Hit.transform.tag == "Item")
            {
                _GetKey.Disable();
                ShowDialogs();
            }
            if (Hit.transform.tag == "usekey")
            {
                _Animator.Play("Touch-middle");
                DontMove = true;
                // The selected key opens this lock only when its number matches UseKey.Number;
                // otherwise it is put away and the hero speaks.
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
    /// Shows Dialog lines in turn in the shared text box: with three lines, calls show 0, 1, 2,
    /// then 0 again. An empty array leaves the text unchanged but still restarts the box.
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
        // Stopping by name before starting keeps only one ShowDialog coroutine running on
        // GetDialog.
        _GetDialog.StopCoroutine("ShowDialog");
        _GetDialog.StartCoroutine("ShowDialog");
    }

    /// <summary>
    /// A click on a UI-tagged collider is left to the UI: the hero keeps its target and its walk.
    /// </summary>
    bool ClickOnUI()
    {
        // Same point query as the click handler, so a UI-tagged collider at the click point makes
        // Update ignore the click.
        RaycastHit2D UIHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, 0.1f);
        return UIHit && UIHit.transform.tag == "UI";
    }

    /// <summary>
    /// Entering a cot-tagged trigger silences the shared audio source.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "cot")
        {
            print("ooook");
            MAudioSource.Stop();
            myaudioSource.Stop();
        }
        // On arrival at an Item, the walk stops and the interaction runs at once, with See played
        // when no key is selected. For other tags the hero walks on to the click point, and
        // OnTriggerStay2D still marks it inside, so a second click on the object interacts.
        if (other.name == ObjectName)
        {
            if (!Hit || Hit.transform.tag == "Item")
            {
                PlayerInItem = true;
                Move = false;
                SndDilog();
                if (_GetKey.keyPressed == false)
                {
                    _Animator.Play("See");
                }
            }
        }
    }

    /// <summary>
    /// Re-marks the hero as inside the clicked object on each physics step of overlap, so a click
    /// on it interacts without walking.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.name == ObjectName)
        {
            PlayerInItem = true;
        }
    }
    /// <summary>
    /// Walls end the walk; the next frame's stop branch resets animation and speed.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "wall")
        {
            Move = false;
        }
    }

}
