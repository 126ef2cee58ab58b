/// <summary>
/// Plain fields for one good exchange order: the good, the user, count and amount, delivery contact
/// and address, shipping details and status, and string timestamps.
/// </summary>
public class GoodTransEntity
{
    public string id;

    public string userId;

    public string goodId;

    public string goodName;

    public string goodPicture;

    public string goodDetail;

    public string orderId;

    public string name;

    public string phoneNum;

    public int count;

    public int amount;

    public string address;

    public string epressCompany;

    public string expressNum;

    public string shipStatus;

    public int freight;

    public string createTime;

    public string updateTime;
}
