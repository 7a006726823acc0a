/*
 * Shows this object's lines in the shared dialog box like SendDialog, but fires on its own: any
 * collider entering its trigger shows the next line and deactivates the object.
 */
using UnityEngine;

public class txtauto : MonoBehaviour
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
    private void OnTriggerEnter2D(Collider2D other)
    {
        SND();
        gameObject.SetActive(false);
    }
}
