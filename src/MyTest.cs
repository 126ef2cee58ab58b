/*
 * Runs manual tests from public methods. ClickTest logs the runs produced by
 * MyUtility.GetPosStartArray from the three inspector fields. ClickTest1 to ClickTest3 spawn
 * gold-add animation prefabs under the object named Canvas, aim them at a button and log when they
 * finish. Start and Update are empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyTest : MonoBehaviour
{
    public int targetIndex=0;
    public int arrayLength;
    public int constLength;

    public GameObject prefabGoldAddAni1;
    public GameObject prefabGoldAddAni2;
    public GameObject prefabGoldAddAni2Min;
    public Transform transStart;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ClickTest()
    {
        // Each entry is the start of a run; the loop below expands it into constLength consecutive
        // numbers.
        List<int> posArray = MyUtility.GetPosStartArray(targetIndex, arrayLength, constLength);

        string str = "[";
        for (int i = 0; i < posArray.Count; i++)
        {
            int result = posArray[i];
            for (int j = 0; j < constLength; j++)
            {
                // Numbers within a run are joined by '-' and each run ends with '###'. For
                // example, posArray [2,7] with constLength 3 logs [2-3-4###7-8-9###]; with
                // constLength 0 each run adds only '###'.
                if (j != constLength - 1)
                {
                    str += (result + j) + "-";
                }
                else
                {
                    str += (result + j);
                }
            }
            str += "###";
        }
        str += "]";
        Debug.Log(str);
    }

    public void ClickTest1()
    {
        GameObject canvas = GameObject.Find("Canvas");
        GameObject go = Instantiate(prefabGoldAddAni1,canvas.transform);
        GoldAddAni1 goldAddAni1 = go.GetComponent<GoldAddAni1>();
        // The target is looked up by hierarchy path, so the scene needs an active Canvas with a
        // child named Button.
        goldAddAni1.transTarget = GameObject.Find("Canvas/Button").transform;
        goldAddAni1.action = delegate ()
        {
            Debug.Log("播放完毕");
        };
    }

    public void ClickTest2()
    {
        GameObject canvas = GameObject.Find("Canvas");
        GameObject go = Instantiate(prefabGoldAddAni2, canvas.transform);
        GoldAddAni2 goldAddAni2 = go.GetComponent<GoldAddAni2>();
        goldAddAni2.transStart = transStart;
        goldAddAni2.transTarget = GameObject.Find("Canvas/Button1").transform;
        goldAddAni2.action = delegate ()
        {
            Debug.Log("播放完毕");
        };
    }

    public void ClickTest3()
    {
        GameObject canvas = GameObject.Find("Canvas");
        // Differs from ClickTest2 only in the prefab, which is still set up through its
        // GoldAddAni2 component.
        GameObject go = Instantiate(prefabGoldAddAni2Min, canvas.transform);
        GoldAddAni2 goldAddAni2 = go.GetComponent<GoldAddAni2>();
        goldAddAni2.transStart = transStart;
        goldAddAni2.transTarget = GameObject.Find("Canvas/Button1").transform;
        goldAddAni2.action = delegate ()
        {
            Debug.Log("播放完毕");
        };
    }
}
