// Stand-in for the MTA analytics SDK (not on these machines): there is no online config here, so a
// custom property is always its default.
public class MTAAPI
{
    static MTAAPI instance;

    public static MTAAPI getInstance()
    {
        if (instance == null)
        {
            instance = new MTAAPI();
        }
        return instance;
    }

    public string GetCustomProperty(string key, string defaultValue)
    {
        return defaultValue;
    }
}
