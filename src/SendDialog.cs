/*
 * Holds an object's own lines. On each SND call from the player it shows the next one in the
 * shared GetDialog box, wraps to the first after the last, and restarts ShowDialog.
 */
using UnityEngine;

public class SendDialog : MonoBehaviour
{
    public string[] MyDialog;
    int Number;
    GetDialog _GetDialog;
    void Start()
    {
        _GetDialog = FindObjectOfType<GetDialog>();
    }

    public void SND()
    {
        if (Number < MyDialog.Length)
        {
            _GetDialog.TxtBox.text = MyDialog[Number];
            Number++;
            if (Number >= MyDialog.Length)
            {
                Number = 0;
            }
        }
        _GetDialog.StopCoroutine("ShowDialog");
        _GetDialog.StartCoroutine("ShowDialog");
    }

}
