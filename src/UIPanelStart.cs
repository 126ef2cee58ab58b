/*
 * Bootstraps the game at startup. Awake loads the config, records the login and publishes the
 * static instance, and Start then fetches the ad switch settings over HTTP. Whatever the outcome,
 * AdwSwitchListEntity is initialised, either from the response or with defaults. Events.INIT_OK is
 * then sent so listeners can continue.
 */
using com.ootii.Messages;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPanelStart : MonoBehaviour
{

    public static UIPanelStart instance;


    private List<AdwSwitchEntity> _list;

    private void Awake()
    {
        Debug.Log("UIPanelStart Awake");
        
        Config.Init();
        UserLoginDays.Login();
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        string url = Config.GetSwitchUrl();

        Dictionary<string, object> dic = new Dictionary<string, object>();
        // Timestamp plus device id makes the query value differ between requests and between
        // devices.
        var random = MyUtility.TimestampNow() + UnityEngine.SystemInfo.deviceUniqueIdentifier;
        dic.Add("random", random);

        MyHttpClient.Get(url, dic, (ret, response) =>
        {
            Debug.Log("Response:" + response);
             
            try
            {
                // An empty ret marks success; any other value is handled as a failed request.
                if (ret.Equals(""))
                {
                    AdwSwitchListEntity.GetInstance().Init(response);
                }
                else
                {
                    AdwSwitchListEntity.GetInstance().Init();
                    Debug.LogError("获取文件错误");
                }


                MessageDispatcher.SendMessage(Events.INIT_OK, 0f);
            }
            catch (Exception)
            {
                AdwSwitchListEntity.GetInstance().Init();
                    MessageDispatcher.SendMessage(Events.INIT_OK, 0f);
                Debug.LogError("解析错误");
                throw;
            }
        });
    }

    // Update is called once per frame
    void Update()
    {

    }
}
