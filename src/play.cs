using UnityEngine;

public class play : MonoBehaviour
{
    public Animator _cansvs;
    // Start is called before the first frame update
    void Start()
    {
        // Both states are started in the same frame; the second Play call overrides the first on
        // that layer.
        _cansvs.Play("meno2");
        _cansvs.Play("meno1");
    }
}
