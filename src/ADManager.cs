/*
 * Routes banner, full-screen and rewarded-video requests to one of several ad network components.
 * Each public Show or Hide method first returns early when ads are off or debug mode is on. It
 * then hands off to the TopOn component if the bUseTopOnSDK config flag is set. Otherwise it picks
 * a network through ConfigManager's weighted pickers, pushes that choice to the Java side, and
 * reads it back through getType. The static type field carries the choice from picker to dispatch,
 * and bannerType keeps the banner's network for a later HideBanner.
 */
using UnityEngine;
using System;

public class ADManager
{   
	static string logName = "ADManager";
	
	/// <summary>
	/// Network codes compared against type and bannerType. The final else in each dispatch takes
	/// any value that has no branch of its own, including TYPE_CSJ.
	/// </summary>
	public static int TYPE_CSJ = 1;
	public static int TYPE_GDT = 2;
	public static int TYPE_JOOMOB = 3;
	public static int TYPE_MD = 4;
	public static int TYPE_KS = 5;
	/// <summary>
	/// -1 means not yet resolved. The Show methods overwrite this shared field on every call.
	/// </summary>
	public static int type = -1;
	// The network ShowBanner last picked, so HideBanner hides that banner whatever ad came after.
	static int bannerType = -1;
	
	/// <summary>
	/// Resolves type from the MTAAPI custom property FUTURE_KEY only while type is -1. The default
	/// "1" is TYPE_CSJ, and int.Parse throws on a non-numeric property. For example, if a weight
	/// picker returned -1, the next getType call replaces it with the property value.
	/// </summary>
	public static int getType()
	{
		if(type==-1)
		{
			type = int.Parse(MTAAPI.getInstance().GetCustomProperty("FUTURE_KEY","1"));
		}
		Debug.Log("ADManager.type:"+type);
		return type;
	}

	public static void ShowBanner()
    {
		if(SettingsData.IsOpenAD()==false)
		{
			return;
		}
		
		if(SettingsData.IsDebug())
		{
			return;
		}

		// 说明启用了 Topon SDK
		if (Config.GetConfig("bUseTopOnSDK", false))
        {
			AnyThinkCom.GetInstance().LoadBannerAd();
			return;
		}

		if(SettingsData.IsProductionZhuangYuan()|| SettingsData.IsProductionLanvenexCrazy())
		{
			type = GetBottomBannerTypeV2();
		}
		else
		{
			type = GetBottomBannerType();
		}	
		// Kept apart from type because ShowFullVideo or ShowRewardVideo may overwrite type before
		// HideBanner runs.
		bannerType = type;

		// Default: TYPE_CSJ 穿山甲
		string codeId = Config.GetConfig("csjBannerID", "");
		// getType is read here rather than the picker's result, so a -1 from the picker still
		// resolves to a network. TYPE_MD and TYPE_KS fall into the last branch.
		if(getType()==TYPE_GDT)
		{
			codeId = Config.GetConfig("gdtBannerID", "");
			GDTCom.GetInstance().ShowBannerExpress(codeId, "600", "0");
		}
		else if(getType()==TYPE_JOOMOB)
		{
			codeId = Config.GetConfig("joomobBannerID", "");
			JooMobCom.GetInstance().ShowBannerExpress(codeId, "600", "0");
		}
		else 
		{
			MyByteCode.GetInstance().LoadBannerExpress(codeId, "600", "0");
		}
	}

	public static void HideBanner()
    {
		if(SettingsData.IsOpenAD()==false)
		{
			return;
		}
		
		if(SettingsData.IsDebug())
		{
			return;
		}

		// 说明启用了 Topon SDK
		if (Config.GetConfig("bUseTopOnSDK", false))
        {
			AnyThinkCom.GetInstance().removeBannerAd();
			return;
		}
		
		// If ShowBanner never reached its dispatch, bannerType is still -1 and the last branch
		// hides the MyByteCode banner.
		if(bannerType==TYPE_GDT)
		{
			GDTCom.GetInstance().HideBannerExpress();
		}
		else if(bannerType==TYPE_JOOMOB)
		{
			JooMobCom.GetInstance().HideBannerExpress();
		}
		else 
		{
			MyByteCode.GetInstance().HideBannerExpress();
		}
	}

    public static void ShowInteraction()
    {
		if(SettingsData.IsOpenAD()==false)
		{
			return;
		}
		
		if(SettingsData.IsDebug())
		{
			return;
		}
		Debug.Log("ShowInteraction 没有实现");
    }

    public static void ShowFullVideo()
    {
		if(SettingsData.IsOpenAD()==false)
		{
			return;
		}
		
		if(SettingsData.IsDebug())
		{
			return;
		}
		
		// 说明启用了 Topon SDK
		if (Config.GetConfig("bUseTopOnSDK", false))
        {
			AnyThinkCom.GetInstance().LoadFullAd();
			return;
		}
		
		if(SettingsData.IsProductionZhuangYuan()|| SettingsData.IsProductionLanvenexCrazy())
		{
			type = GetFullTypeV2();
		}
		else
		{
			type = GetFullType();
		}
		Debug.Log(logName+":ShowFullVideo");
		// Every type other than TYPE_KS, GDT included, loads through MyByteCode with csjFullID.
		if(getType()==TYPE_KS)
		{
			string codeId = Config.GetConfig("ksFullID", "");	
			KSCom.GetInstance().LoadFullAd(codeId);
		}
		else
		{
			MyByteCode.GetInstance().LoadFullScreenVideoAd(Config.GetConfig("csjFullID", ""));	
		}

		Debug.Log(logName+":ShowFullVideo End");
		
    }

	// type 对应客户端 C# 代码中的 OnRreward 中传入的 int 类型
	// strParam 对应客户端 C# 代码中的 OnRreward 中传入的 string 类型
	// act 广告播放完成的回调，action携带的参数为观看 AD 的状态，0或为空代表失败；1为成功，同时观看成功信息会在 strParam 里体现
    public static void ShowRewardVideo(string codeId, int type, string strParam, Action<int, string> act)
    {
		// With ads off, the callback still fires at once with the caller's own int and string, so
		// the caller's continuation runs without any ad.
		if(SettingsData.IsOpenAD()==false)
		{
			if(act!=null)
				act(type, strParam);
			return;
		}
	
		if(SettingsData.IsDebug())
		{
			if(act!=null)
				act(type, strParam);
			return;
		}

		// 说明启用了 Topon SDK
		if (Config.GetConfig("bUseTopOnSDK", false))
		{
			// 绑定回调事件
			AnyThinkCom.GetInstance().actionRewardCompleted = act;
			AnyThinkCom.GetInstance().paramRewardInt = type;
			AnyThinkCom.GetInstance().paramRewardString = strParam;
			
			// A ready ad is shown now; otherwise only a load is started and nothing is shown in
			// this call.
			bool success = AnyThinkCom.GetInstance().isReady();
			if (success) {
				// 播放已缓存好的广告
				AnyThinkCom.GetInstance().ShowRewardVideo();
			} else {
				AnyThinkCom.GetInstance().LoadRewardAd(); // 正常逻辑应该是需要再加载
			}
			return;
		}

		if(SettingsData.IsProductionZhuangYuan()|| SettingsData.IsProductionLanvenexCrazy())
		{
			// Qualified with ADManager because the parameter named type hides the static field in
			// this method. Inside the branches below, type is the caller's parameter, not the
			// network code.
			ADManager.type = GetRewardTypeV2();
		}
		else
		{
			ADManager.type = GetRewardType();
		}
		
		string codeId2 = Config.GetConfig("csjRewardID", "");
		if(getType()==TYPE_GDT)
		{
			codeId2 = Config.GetConfig("gdtRewardID", "");
			Debug.Log(logName+":ShowRewardVideo codeId:"+codeId2);
			// Each branch stores the callback and both caller parameters on the chosen component
			// before starting its load.
			GDTCom.GetInstance().actionRewardCompleted = act;
			GDTCom.GetInstance().paramRewardInt = type;
			GDTCom.GetInstance().paramRewardString = strParam;
			GDTCom.GetInstance().LoadRewardAd(codeId2);
		}
		else if(getType()==TYPE_JOOMOB)
		{
			codeId2 = Config.GetConfig("joomobRewardID", "");
			Debug.Log(logName+":ShowRewardVideo codeId:"+codeId2);
			JooMobCom.GetInstance().actionRewardCompleted = act;
			JooMobCom.GetInstance().paramRewardInt = type;
			JooMobCom.GetInstance().paramRewardString = strParam;
			JooMobCom.GetInstance().LoadRewardAd(codeId2);
		}
		else if(getType()==TYPE_MD)
		{
			Debug.Log(logName+":ShowRewardVideo codeId empty");
			MDCom.GetInstance().actionRewardCompleted = act;
			MDCom.GetInstance().paramRewardInt = type;
			MDCom.GetInstance().paramRewardString = strParam;
			// TYPE_MD loads with an empty code id instead of one read from Config.
			MDCom.GetInstance().LoadRewardAd("");
		}
		else if(getType()==TYPE_KS)
		{
			codeId2 = Config.GetConfig("ksRewardID", "");
			Debug.Log(logName+":ShowRewardVideo codeId:"+codeId2);
			KSCom.GetInstance().actionRewardCompleted = act;
			KSCom.GetInstance().paramRewardInt = type;
			KSCom.GetInstance().paramRewardString = strParam;
			KSCom.GetInstance().LoadRewardAd(codeId2);
		}
		else
		{
			Debug.Log(logName+":ShowRewardVideo codeId:"+codeId2);
			MyByteCode.GetInstance().actionRewardCompleted = act;
			MyByteCode.GetInstance().paramRewardInt = type;
			MyByteCode.GetInstance().paramRewardString = strParam;
			MyByteCode.GetInstance().LoadRewardAd(codeId2);
		}

		Debug.Log(logName+":ShowRewardVideo End");
    }

	/// <summary>
	/// Writes the chosen network into the static int field type of the Java FutureManager class
	/// through AndroidJavaClass, so the native side holds the same value as ADManager.
	/// </summary>
	public static void SetFutureTypeJava(int _type)
    {
		AndroidJavaClass jc = new AndroidJavaClass("com.pelviza.future.FutureManager");
		jc.SetStatic<int>("type", _type);
	}
			
	public static int GetBottomBannerType(){
		//banner不支持ks
		int type = ConfigManager.getInstance().getBannerKeyByWeight();
		
		SetFutureTypeJava(type);
		
		return type;
	}

	public static int GetRewardType(){
		int type = ConfigManager.getInstance().getRewardKeyByWeight();
		
		SetFutureTypeJava(type);
		
		return type;
	}
	
	public static int GetFullType(){
		int type = ConfigManager.getInstance().getFullKeyByWeight();
		
		SetFutureTypeJava(type);
		
		return type;
	}
	
	/// <summary>
	/// Runs the same picker and Java sync as GetBottomBannerType. The V2 getters are the ones
	/// called under the ZhuangYuan and LanvenexCrazy production settings.
	/// </summary>
	public static int GetBottomBannerTypeV2(){
		//banner不支持ks
		int type = ConfigManager.getInstance().getBannerKeyByWeight();
		
		SetFutureTypeJava(type);
		
		return type;
	}

	public static int GetRewardTypeV2(){
		int type = ConfigManager.getInstance().getRewardKeyByWeight();
		
		SetFutureTypeJava(type);
		
		return type;
	}
	
	public static int GetFullTypeV2(){
		int type = ConfigManager.getInstance().getFullKeyByWeight();
		
		SetFutureTypeJava(type);
		
		return type;
	}
}
