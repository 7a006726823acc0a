/*
 * Moves this object up one unit per left click, easing toward the target. In the end state it
 * parents the object to the one tagged Circle and draws a line between them.
 */
using UnityEngine;
public enum CircelState
    {
    CanMove,
    Inmove,
    end
    }
public class circel : MonoBehaviour
{
    public CircelState CurrentState;
    public Vector3[] Allpos;
    LineRenderer _line;
    public Vector3 target;
    Transform _Circle;

    void Start()
    {
        _Circle = GameObject.FindGameObjectWithTag("Circle").GetComponent<Transform>();
        _line = GetComponent<LineRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        switch (CurrentState)
        {
            case CircelState.CanMove:
                if (Input.GetMouseButtonDown(0))
                {
                    // Targets one unit above the rounded height at x and z zero, e.g. y 2.4 rounds
                    // to 2 and targets 3.
                    target =new Vector3 (0, Mathf.Round(transform.position.y) + 1, 0);
                    CurrentState = CircelState.Inmove;
                 
                }
                break;
            case CircelState.Inmove:
                // Covers 35 percent of the remaining gap each frame, so timing depends on frame
                // rate.
                transform.position = Vector3.Lerp(transform.position,target,0.35f);
                if(Mathf.Abs(target.y - transform.position.y) < 0.01f)
                {
                    CurrentState = CircelState.CanMove;
                }
                break;

            case CircelState.end:
                SetParnet();
                Allpos[0] = transform.position;
                Allpos[1] = _Circle.position;
                _line.SetPositions(Allpos);
                break;
                

        }
    }
    public void SetParnet()
    {
        transform .SetParent(_Circle.transform);
    }

}
