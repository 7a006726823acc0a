/*
 * Sets fight on the scene's cotcscene2 when the player's SndDilog reaches a butn-tagged object.
 */
using UnityEngine;

public class startcot : MonoBehaviour
{
    cotcscene2 _cotcscene2;
    public bool srt;

    void Start()
    {
        _cotcscene2 = FindObjectOfType<cotcscene2>();
    }

    public void cotstart()
    {
        _cotcscene2.fight = true;
    }

}
