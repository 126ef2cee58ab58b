/*
 * Reads device properties through a static Java class via Unity's Android bridge. GetClassOSUtil
 * creates the AndroidJavaClass on first use and caches it in classOSUtil. Every getter except
 * GetIdfa calls the Java static method of the same name, with GetVender keeping that spelling, and
 * returns its string or int.
 */
using UnityEngine;

public class OSUtil
{

    /// <summary>
    /// 这个类的API是与Android交互的所有API定义
    /// public class OSUtil
    /// </summary>
    static AndroidJavaClass classOSUtil;

    static AndroidJavaClass GetClassOSUtil()
    {
        // AndroidJavaClass needs an Android player, so these getters can only run on that
        // platform.
        if (classOSUtil == null) classOSUtil = new AndroidJavaClass("com.util.OSUtil");
        return classOSUtil;
    }


    public static string GetOsVersion()
    {
        return GetClassOSUtil().CallStatic<string>("GetOsVersion");
    }

    public static string GetVender()
    {
        return GetClassOSUtil().CallStatic<string>("GetVender");
    }

    public static string GetBrand()
    {
        return GetClassOSUtil().CallStatic<string>("GetBrand");
    }

    public static string GetModel()
    {
        return GetClassOSUtil().CallStatic<string>("GetModel");
    }

    public static string GetImei()
    {
        return GetClassOSUtil().CallStatic<string>("GetImei");
    }

    public static string GetAndroidId()
    {
        return GetClassOSUtil().CallStatic<string>("GetAndroidId");
    }
    public static int GetConnectionType()
    {
        return GetClassOSUtil().CallStatic<int>("GetConnectionType");
    }
    public static int GetOperateType()
    {
        return GetClassOSUtil().CallStatic<int>("GetOperateType");
    }


    public static string GetIdfa()
    {
        // Returns an empty string without any Java call, so OSInfo.idfa is always empty.
        return "";
    }
 
}
