/*
 * Counts player passes through this trigger in Number and, each frame, switches on the object tied
 * to the current count. T_Number gates the counting: each entry adds one and closes the gate. The
 * gate reopens after the door sound at count 1 or on reaching count 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loop : MonoBehaviour
{
    public int Number;
    public bool[] T_cot;
    public bool T_Number;
    public GameObject[] All_Object;
    public AudioClip DoorA;
    private AudioSource _AudioSource;
    // Start is called before the first frame update
    void Start()
    {
        _AudioSource=GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // The coroutine clears T_cot[0] on its first step, so this branch starts it only once.
        if (Number==1&&T_cot[0])
        {
            StartCoroutine("audiodoor");
        }
        // These flags are not cleared here, so the object is set active again every frame while
        // the count matches.
        if (Number==2&&T_cot[1])
        {
            All_Object[1].SetActive(true);
            print("bratetec");
        }
        if (Number==3&&T_cot[2])
        {
            All_Object[2].SetActive(true);
        }
        if (Number==5)
        {
            T_Number = true;
        }
        // From count 6 on, count n uses T_cot[n - 2] and All_Object[n - 2]; for example, count 7
        // uses index 5.
        if (Number==6&&T_cot[4])
        {
            All_Object[4].SetActive(true);
        }
        if (Number==7&&T_cot[5])
        {
            All_Object[5].SetActive(true);
        }
        if (Number==8&&T_cot[6])
        {
            All_Object[6].SetActive(true);
        }
        if (Number==9&&T_cot[7])
        {
            All_Object[7].SetActive(true);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && T_Number)
        {
            Number += 1;
            T_Number = false;
        }
    }
    public IEnumerator audiodoor()
    {
        T_cot[0] = false;
        All_Object[0].SetActive(true);
        yield return new WaitForSeconds(8f);
        All_Object[0].SetActive(false);
        print("ok");
        T_Number = true;
    }
}
