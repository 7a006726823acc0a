/*
 * A second click target that flips LightTrue on the Backon found at start, which then swaps its
 * objects.
 */
using UnityEngine;

public class Backon1 : MonoBehaviour
{
    public GameObject light1;
    public GameObject dark2;
    Backon _BAck;
    void Start()
    {
        _BAck = FindObjectOfType<Backon>();
    }

  
    void OnMouseDown()
    {
        _BAck.LightTrue = !_BAck.LightTrue;
        print("ok");
    }


}
