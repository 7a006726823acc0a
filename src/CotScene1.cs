/*
 * Plays a timed intro cutscene as soon as the object starts. CotScene fades in, moves the camera
 * and steps through the AllText dialog objects on fixed waits. Once every entry has been shown,
 * the next ShowTxt call starts EndCotScene, which resets the animators and hides the dialog
 * objects. GmaeManager stays in InCotScene for the whole run, so Escape cannot pause, and goes
 * back to InGame at the end. If HaveSave is set, NumberSave is written to the "Save" key that
 * GmaeManager.bte_restart reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class CotScene1 : MonoBehaviour
{
    public Animator _AnimCamra, _PlayerAnim, _Blackanim, _moveanim, _talk, _talk2;
    public GameObject enamy4,_usb;
    public int NumberSave;
    public bool HaveSave;
    private GmaeManager _GameManager;
    //int
    private int Number;
    private AudioSource myaudiosurce;

    public GameObject Btn_NextText, CotSceneDialogsGM;
    public GameObject[] AllText;
    public AudioClip type;
    // Start is called before the first frame update
    void Start()
    {
        // StartCoroutine runs CotScene up to its first yield inside this call, and that part only
        // uses _Blackanim. So _GameManager and myaudiosurce are assigned below before the
        // coroutine first needs them.
        StartCoroutine("CotScene");
        _GameManager = FindObjectOfType<GmaeManager>();
        _GameManager.GetState(GameState.InCotScene);
        myaudiosurce = GetComponent<AudioSource>();
    }
    public IEnumerator CotScene()
    {
        _Blackanim.Play("off");
        yield return new WaitForSeconds(1.5f);
        _AnimCamra.Play("camera");
        yield return new WaitForSeconds(0.5f);
        _Blackanim.Play("On");
        CotSceneDialogsGM.SetActive(true);
        // ShowTxt is called ten times in this coroutine. With nine or fewer AllText entries, the
        // call after the last entry starts EndCotScene from inside this coroutine.
        ShowTxt();
        _PlayerAnim.Play("pc");
        myaudiosurce.PlayOneShot(type);
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        yield return new WaitForSeconds(3f);
        ShowTxt();
        myaudiosurce.Stop();
        enamy4.SetActive(true);
        _moveanim.Play("move");
        yield return new WaitForSeconds(0.5f);
        _talk.Play("talk");
        yield return new WaitForSeconds(1f);
        _talk2.Play("talk2");
        ShowTxt();
        yield return new WaitForSeconds(2f);
        ShowTxt();
        yield return new WaitForSeconds(1f);
        ShowTxt();

    }
    public IEnumerator EndCotScene()
    {
        _Blackanim.Play("off");
        yield return new WaitForSeconds(0.5f);
        enamy4.SetActive(false);
        _AnimCamra.Play("Null");
        _PlayerAnim.Play("Idle");
        _GameManager.GetState(GameState.InGame);
        CotSceneDialogsGM.SetActive(false);
        // Deactivating this object stops its coroutines only at their next yield, so the lines
        // below still run in this frame.
        this.gameObject.SetActive(false);
        _usb.SetActive(true);
        _Blackanim.Play("On");
        if (HaveSave)
            PlayerPrefs.SetInt("Save", NumberSave);
    }

    public void ShowTxt()
    {
        // Number is the index of the next entry to show. With three entries, the calls show 0, 1
        // and 2, each hiding the one before, and the fourth call starts EndCotScene.
        if (Number < AllText.Length)
        {
            if (Number != 0)
            {
                AllText[Number - 1].SetActive(false);
            }
            AllText[Number].SetActive(true);
            Number = Number + 1;
        }
        else
        {
            StartCoroutine("EndCotScene");
        }
    }

}
