/*
 * Works like UseKey, but a selected, enabled key activates NextLevel instead of a door. In that
 * case Use hides this object, removes and puts away the key in GetKey, and optionally saves
 * NumberSave under "Save", with no dialog. Without an enabled key it cycles KeyDialogs if the key
 * slot is active, or NormalDialogs if it is not.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class usb : MonoBehaviour
{
    public int Number;
    public int NumberSave;
    GetKey _Getkey;
    public GameObject NextLevel;
    GetDialog _GetDialog;
    /// <summary>
    /// NormalNumber and KeyDialogNumber index their lists separately, each wrapping to 0, so with
    /// two KeyDialogs repeated calls show 0, 1, 0.
    /// </summary>
    int NormalNumber;
    public string[] NormalDialogs;
    int KeyDialogNumber;
    public string[] KeyDialogs;
    public bool HaveSave;
    void Start()
    {
        _Getkey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }


    public void Use()
    {
        if (_Getkey.KeyEnabled[Number])
        {
            NextLevel.SetActive(true);
            gameObject.SetActive(false);
            _Getkey.Key[Number].SetActive(false);
            _Getkey.Disable();
            if (HaveSave)
            {
                PlayerPrefs.SetInt("Save", NumberSave);
            }
        }
        else
        {
            // Key held but not selected: show a hint line and return.
            if (_Getkey.Key[Number].activeSelf && !_Getkey.KeyEnabled[Number])
            {
                if (KeyDialogNumber < KeyDialogs.Length)
                {
                    _GetDialog.TxtBox.text = KeyDialogs[KeyDialogNumber];
                    KeyDialogNumber++;
                    if (KeyDialogNumber >= KeyDialogs.Length)
                    {
                        KeyDialogNumber = 0;
                    }
                }
                _GetDialog.StopCoroutine("ShowDialog");
                _GetDialog.StartCoroutine("ShowDialog");
                return;
            }
            // No key yet: the slot is still inactive, so the plain lines are shown.
            if (!_Getkey.Key[Number].activeSelf)
            {
                if (NormalNumber < NormalDialogs.Length)
                {
                    _GetDialog.TxtBox.text = NormalDialogs[NormalNumber];
                    NormalNumber++;
                    if (NormalNumber >= NormalDialogs.Length)
                    {
                        NormalNumber = 0;
                    }
                }
                _GetDialog.StopCoroutine("ShowDialog");
                _GetDialog.StartCoroutine("ShowDialog");
            }
        }
    }

}
