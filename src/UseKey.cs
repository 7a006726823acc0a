/*
 * A lock that opens with a key from GetKey. Use, reached from the player's SndDilog, opens when
 * GetKey.KeyEnabled[Number] is set. It then hides itself, shows OpenDoor, removes and puts away
 * the key, optionally saves NumberSave under "Save", and shows the next OpenkeyDG line. Otherwise
 * it answers from KeyDialogs when the key slot is active but not enabled, or from NormalDialogs
 * when the slot is inactive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UseKey : MonoBehaviour
{
    public int Number;
    public int NumberSave;
    GetKey _Getkey;
    public GameObject OpenDoor;
    GetDialog _GetDialog;
    /// <summary>
    /// Each dialog list keeps its own index, advanced per call and wrapped to 0 after its last
    /// line: with two entries, calls show 0, 1, 0.
    /// </summary>
    int NormalNumber;
    public string[] NormalDialogs;
    int KeyDialogNumber;
    public string[] KeyDialogs;
    int OpenKeyNumber;
    public string[] OpenkeyDG;
    public bool HaveSave;
    public Animator _black;
    void Start()
    {
        _Getkey = FindObjectOfType<GetKey>();
        _GetDialog = FindObjectOfType<GetDialog>();
    }


    public void Use()
    {
        if (_Getkey.KeyEnabled[Number])
        {
            gameObject.SetActive(false);
            OpenDoor.SetActive(true);
            _Getkey.Key[Number].SetActive(false);
            _Getkey.Disable();
            if (HaveSave)
            {
                PlayerPrefs.SetInt("Save", NumberSave);
            }
            if (OpenKeyNumber < OpenkeyDG.Length)
            {
                _GetDialog.TxtBox.text = OpenkeyDG[OpenKeyNumber];
                OpenKeyNumber++;
                if (OpenKeyNumber >= OpenkeyDG.Length)
                {
                    OpenKeyNumber = 0;
                }
            }
            _GetDialog.StopCoroutine("ShowDialog");
            _GetDialog.StartCoroutine("ShowDialog");

        }
        else
        {
            // Key held but not selected: its slot is active, as SendKey.Get leaves it.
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
            // No key yet: the slot is still inactive.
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
