/*
 * On click, shows name111 if T_name is set and flips light1 on or off if t_code is set.
 */
using UnityEngine;

public class name : MonoBehaviour
{
    public bool T_name = true;
    public GameObject name111;
    public GameObject light1;
    public bool t_code;

    private void OnMouseDown()
    {
        if (T_name)
        {
            name111.SetActive(true);
        }
        if (t_code)
        {
            light1.SetActive(!light1.activeSelf);
        }
    }
}
