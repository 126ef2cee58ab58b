/*
 * Compares two DateTime values by calendar date alone, ignoring the time of day.
 */
using System;

public class DateUtil
{
    /// <summary>
    /// 是不是同一天
    /// </summary>
    public static bool IsOneDay(DateTime t1, DateTime t2)
    {
        return t1.Year == t2.Year && t1.Month == t2.Month && t1.Day == t2.Day;
    }
}
