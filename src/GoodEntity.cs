/// <summary>
/// Plain fields describing one good, with price and freight as integers and times kept as strings.
/// </summary>
public class GoodEntity
{
    public string id;

    public string name;

    public int price;

    public int freight;

    public string poster;

    public string posterBig;

    public string desc;

    public string detail;

    public string detailUrl;

    public string creatTime;

    public string updateTime;

    public string remark;
}
