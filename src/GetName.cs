/*
 * Each frame reads six PlayerPrefs flags, "save1" to "save6". For each flag set to 1 it shows the
 * matching pair of objects, Name1/Name1g through name6/name6g.
 */
using UnityEngine;

public class GetName : MonoBehaviour
{
    public GameObject Name1;
    public GameObject name2;
    public GameObject name3;
    public GameObject name4;
    public GameObject name5;
    public GameObject name6;
    public GameObject Name1g;
    public GameObject name2g;
    public GameObject name3g;
    public GameObject name4g;
    public GameObject name5g;
    public GameObject name6g;
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a slot that was never saved stays hidden.
    /// Nothing here hides a pair again, so once shown it stays visible while the scene runs.
    /// </summary>
    private void Update()
    {
        if (PlayerPrefs.GetInt("save1")==1)
        {
            Name1.SetActive(true);
            Name1g.SetActive(true);
        }
        if (PlayerPrefs.GetInt("save2") == 1)
        {
            name2.SetActive(true);
            name2g.SetActive(true);
        }
        if (PlayerPrefs.GetInt("save3") == 1)
        {
            name3.SetActive(true);
            name3g.SetActive(true);
        }
        if (PlayerPrefs.GetInt("save4") == 1)
        {
            name4.SetActive(true);
            name4g.SetActive(true);
        }
        if (PlayerPrefs.GetInt("save5") == 1)
        {
            name5.SetActive(true);
            name5g.SetActive(true);
        }
        if (PlayerPrefs.GetInt("save6") == 1)
        {
            name6.SetActive(true);
            name6g.SetActive(true);
        }
    }
}
