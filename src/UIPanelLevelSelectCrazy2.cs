/*
 * Fills a panel with one grid item per level: SetLevelRange destroys the items it made before,
 * then instantiates the prefab under transRoot for each level, keeping them in listAll for the
 * next clear.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPanelLevelSelectCrazy2 : UIPanelBase
{
    public Text textTitle;

    public Transform transRoot;
    public GameObject prefabGridItem;

    private List<GameObject> listAll = new List<GameObject>();

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public GameObject CreateGrid(int level)
    {
        GameObject goGrid = GameObject.Instantiate(prefabGridItem, transRoot);
        goGrid.GetComponent<UIPanelLevelSelectGridItemCrazy2>().SetLevel(level);
        goGrid.SetActive(true);
        return goGrid;
    }

    public void SetLevelRange(int levelFrom, int levelTo)
    {
        ClearAllGridItem();
        // Both bounds are inclusive, so levels 1 to 3 give three items; levelFrom above levelTo
        // gives none.
        for (int i = levelFrom; i <= levelTo; ++i)
        {
            listAll.Add(CreateGrid(i));
        }
    }

    public void ClearAllGridItem()
    {
        for (int i = 0; i < listAll.Count; ++i)
        {
            GameObject.Destroy(listAll[i]);
        }
        listAll.Clear();
    }
}
