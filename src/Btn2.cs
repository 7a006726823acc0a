/*
 * Clicking this object sets animt2 on the cottime component found at start.
 */
using UnityEngine;

public class Btn2 : MonoBehaviour
{
    cottime _CotTime2;
    void Start()
    {
        _CotTime2 = FindObjectOfType<cottime>();
    }

   
    void OnMouseDown()
    {
        print("true");
        _CotTime2.animt2 = true;

    }


}
