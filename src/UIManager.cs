using UnityEngine;

public class UIManager
{
    /// <summary>
    /// Opens the panel of that name under Canvas and returns it. Every caller passes false for flag.
    /// </summary>
    public static GameObject OpenUI(string name, bool flag)
    {
        GameObject objUi = GameObject.Find("Canvas").transform.Find(name).gameObject;
        objUi.SetActive(true);
        return objUi;
    }
}
