using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

public class MyUtility
{
    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public static long TimestampNow()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// Lower-case hex MD5 of the UTF-8 bytes.
    /// </summary>
    public static string md5(string str)
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Cash is kept in hundredths, so 1234 gives "12.34元".
    /// </summary>
    public static string getMoneyString(int cash)
    {
        return getMoneyStringWithoutYuan(cash) + "元";
    }

    public static string getMoneyStringWithoutYuan(int cash)
    {
        return (cash / 100) + "." + (cash % 100).ToString("00");
    }

    /// <summary>
    /// Every start of a run of constLength cells inside 0..arrayLength-1 that covers targetIndex,
    /// in order. For example 3, 6, 4 gives 0, 1, 2.
    /// </summary>
    public static List<int> GetPosStartArray(int targetIndex, int arrayLength, int constLength)
    {
        List<int> list = new List<int>();
        for (int start = Math.Max(0, targetIndex - constLength + 1); start <= targetIndex && start + constLength <= arrayLength; start++)
        {
            list.Add(start);
        }
        return list;
    }
}
