/*
 * Each frame eases this object's x toward Target's x, keeping its own y and z.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
    public Transform Target;
    public float Speed;

    void Update()
    {
        transform.position = new Vector3(Mathf.Lerp(transform.position.x , Target.position.x , Speed * Time.deltaTime) , transform.position.y,transform.position.z);
    }

}
