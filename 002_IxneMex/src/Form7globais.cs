using System;
using System.Globalization;

namespace IxneMex
{
    /// <summary>
    /// Settings of Form7 shared with the sale window: the date-range discount ("black friday").
    /// rangeString is "yyyy-MM-dd|yyyy-MM-dd" (first and last day, both included).
    /// </summary>
    public static class Form7globais
    {
        public static double blackfridayDesconto = 0;

        public static string rangeString = "";

        public static string day2 = "";

        public static bool IsInRange(string range, DateTime when)
        {
            string[] d = (range ?? "").Split('|');
            DateTime d1, d2;
            if (d.Length != 2
                || !DateTime.TryParseExact(d[0].Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d1)
                || !DateTime.TryParseExact(d[1].Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d2))
            {
                return false;
            }
            return when.Date >= d1 && when.Date <= d2;
        }
    }
}
