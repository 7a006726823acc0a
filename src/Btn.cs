/*
 * Clicking this object sets animt on the cottime component found at start.
 */
using UnityEngine;

public class Btn : MonoBehaviour
{
    cottime _CotTime;
    void Start()
    {
        _CotTime = FindObjectOfType<cottime>();
    }

  
    void OnMouseDown()
    {
        print("true");
        _CotTime.animt = true;
    }


}
