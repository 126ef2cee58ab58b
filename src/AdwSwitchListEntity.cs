using System.Collections.Generic;
using LitJson;

/// <summary>
/// The ad switch list fetched at start. Empty when the file could not be had.
/// </summary>
public class AdwSwitchListEntity
{
    private static AdwSwitchListEntity instance;

    public List<AdwSwitchEntity> list = new List<AdwSwitchEntity>();

    public static AdwSwitchListEntity GetInstance()
    {
        if (instance == null)
        {
            instance = new AdwSwitchListEntity();
        }
        return instance;
    }

    public void Init(string json)
    {
        list = JsonMapper.ToObject<List<AdwSwitchEntity>>(json);
    }

    public void Init()
    {
        list = new List<AdwSwitchEntity>();
    }
}
