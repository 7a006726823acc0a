/*
 * Shows light1 or dark2 according to LightTrue. Update applies this every frame, so a click or
 * another script flipping LightTrue takes effect on the next frame.
 */
using UnityEngine;

public class Backon : MonoBehaviour
{

    public GameObject light1;
    public GameObject dark2;
    public bool LightTrue = true;

    void Update()
    {
        if (LightTrue == true)
        {
            light1.SetActive(true);
            dark2.SetActive(false);

        }
        else
        {
            dark2.SetActive(true);
            light1.SetActive(false);

        }
    }
    void OnMouseDown()
    {
        LightTrue = !LightTrue;

    }
}
