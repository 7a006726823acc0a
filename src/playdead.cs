/*
 * On each click, plays the animator state named NameAnim on this object's own Animator.
 */
using UnityEngine;

public class playdead : MonoBehaviour
{
    public Animator Anim;
    public string NameAnim;
    void Start()
    {
        Anim=GetComponent<Animator>();
    }
    private void OnMouseDown()
    {
        Anim.Play(NameAnim);
    }
}
