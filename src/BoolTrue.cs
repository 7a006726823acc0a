using UnityEngine;

public class BoolTrue : MonoBehaviour
{
    private CotScene14 _cot;
    // Start is called before the first frame update
    void Start()
    {
        _cot = FindObjectOfType<CotScene14>();
    }

    /// <summary>
    /// Needs a collider on this object; sets the flag CotScene14 reads to pick win over Gameover.
    /// </summary>
    void OnMouseDown()
    {
        _cot.anim = true;
    }
}
