/*
 * Holds the user's profile and balances and keeps one shared copy in a static field. LoadFromLocal
 * fills that copy from JSON saved in PlayerPrefs, or with an empty user if nothing was saved.
 * SaveToLocal writes the JSON, user id and token, then makes this object the shared copy.
 * GetInstance returns null until one of these has run.
 */
using System;
using LitJson;
using UnityEngine;
/// <summary>
/// 用户实体
/// </summary>
public class UserInfoEntity
{
    //----------响应数据
    public string userId;
    public int sex;
    public string province;
    public string city;
    public string nickName;
    public string county;
    public string headUrl;
    public string alipayId;
    public string createTime;
    public string updateTime;
    public string phoneNum;
    public string token; //每次登陆用户状态认证
    public int userType; //用户分类标明 [无法区分类型，暂时不用]
    public string status; //状态 NORMAL正常 KICKED踢出 ARITCLE审核

    public int cashBalance;
    public int pointBalance;
    public int signSerialDay; //连续签到天数

    public string openId;
    public string unionId;
    public GameInfoEntity remark;

    private static UserInfoEntity Instance;

    //MARK:---------------函数---------------
    //MARK:单例
    public static UserInfoEntity GetInstance()
    {
        return Instance;
    }

    public void SaveToLocal()
    {
        String json = JsonMapper.ToJson(this);
        Debug.Log("Info:" + userId);
        PlayerPrefs.SetString("USER_INFO_ENTITY", json);
        PlayerPrefs.SetString("USER_ID", userId);
        PlayerPrefs.SetString("TOKEN", token);
        Instance = this;
    }

    public int GetLevel()
    {
        if (remark == null)
        {
            // Creates an empty remark on first use, so a user without game info reads the default
            // rank instead of throwing.
            remark = new GameInfoEntity();
        }
        return remark.rank;
    }

    /// <summary>
    /// 是否已成功登录过，但token可能是过期状态
    /// </summary>
    /// <returns></returns>
    public static bool HasLogin()
    {
        return PlayerPrefs.HasKey("USER_INFO_ENTITY");
    }

    public static void LoadFromLocal()
    {
        if (UserInfoEntity.HasLogin())
        {
            // The saved key is known to exist here, so the "{}" default is not used.
            Instance = JsonMapper.ToObject<UserInfoEntity>(PlayerPrefs.GetString("USER_INFO_ENTITY", "{}"));
        }
        else
        {
            Instance = new UserInfoEntity();
        }
    }
}
