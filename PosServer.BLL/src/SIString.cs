/*
 * Extension methods on object that turn database or JSON values into strings, numbers and dates.
 * Every numeric form goes through TryDecimal, which converts numeric types directly and parses
 * anything else as invariant-culture text. The int and long forms range-check before narrowing.
 */
using System;
using System.Globalization;

namespace PosServer.BLL
{
    /// <summary>
    /// 类型转换：取不到或转换不了时返回默认值，不抛异常
    /// </summary>
    public static class SIString
    {
        public static string TryStr(this object obj)
        {
            // A DBNull from a DataRow reads as an empty string, just as null does.
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            return obj.ToString();
        }

        public static int TryInt(this object obj)
        {
            return TryInt(obj, 0);
        }

        public static int TryInt(this object obj, int def)
        {
            decimal d;
            // The cast drops the fraction toward zero, so 3.9 gives 3 and -3.9 gives -3;
            // 3000000000 is out of range and gives def.
            if (TryDecimal(obj, out d) && d >= int.MinValue && d <= int.MaxValue)
            {
                return (int)d;
            }
            return def;
        }

        public static decimal TryDec(this object obj)
        {
            return TryDec(obj, 0);
        }

        public static decimal TryDec(this object obj, decimal def)
        {
            decimal d;
            return TryDecimal(obj, out d) ? d : def;
        }

        public static long TryLong(this object obj)
        {
            decimal d;
            if (TryDecimal(obj, out d) && d >= long.MinValue && d <= long.MaxValue)
            {
                return (long)d;
            }
            // Unlike TryInt and TryDec, there is no overload with a default here; failure gives 0.
            return 0;
        }

        public static DateTime TryDateTime(this object obj)
        {
            return TryDateTime(obj, DateTime.MinValue);
        }

        public static DateTime TryDateTime(this object obj, DateTime def)
        {
            // A boxed DateTime is returned as it is; anything else is parsed from its trimmed text
            // in the current culture.
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime dt;
            return DateTime.TryParse(TryStr(obj).Trim(), out dt) ? dt : def;
        }

        static bool TryDecimal(object obj, out decimal d)
        {
            // Strings, dates and bools skip Convert.ToDecimal and go to text parsing, so true is
            // not read as 1 but fails to parse.
            if (obj is IConvertible && !(obj is string) && !(obj is DateTime) && !(obj is bool))
            {
                try
                {
                    // A double such as 1e30 is beyond decimal's range; the caught
                    // OverflowException falls through to text parsing, which also fails for it.
                    d = Convert.ToDecimal(obj, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (OverflowException) { }
            }
            // With the invariant culture, the dot is the decimal point and commas group thousands:
            // "1,234.5" gives 1234.5, and "1e3" gives 1000.
            return decimal.TryParse(TryStr(obj).Trim(), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out d);
        }
    }
}
