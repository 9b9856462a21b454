// Stand-in for the point-of-sale vendor's soft-lock library (class IssO2O, enum EnumIssPosInitResult).
// The library is a licence: InitPos always refuses (INIT_ACCOUNT_FAIL), whatever it is given.
// Its amount and key ciphers can't be had: this stand-in keeps amounts and keys in plain text
// (an encrypt formats the decimal, a decrypt gives the text back), so the code around them runs.
using System.Globalization;

public enum EnumIssPosInitResult
{
    INIT_ACCOUNT_SUCC = 0,
    INIT_ACCOUNT_FAIL = 1,
    INIT_ACCOUNT_EXPIRED = 2,
    INIT_ACCOUNT_EXCEED = 3
}

public static class IssO2O
{
    public static int spdid;
    public static bool InitSucess;

    public static int InitPos(string prodCode, string appName, string dataSource, string dbName, string uid, string pwd, int spid)
    {
        return (int)EnumIssPosInitResult.INIT_ACCOUNT_FAIL;
    }

    public static string AmountEncrypt(string dataSource, string dbName, decimal amount)
    {
        return amount.ToString(CultureInfo.InvariantCulture);
    }

    public static string AmountDecrypt(string dataSource, string dbName, string cipher)
    {
        return cipher;
    }

    public static string AmountEncrypt2019(string dataSource, string dbName, decimal amount)
    {
        return AmountEncrypt(dataSource, dbName, amount);
    }

    public static string AmountDecrypt2019(string dataSource, string dbName, string cipher)
    {
        return cipher;
    }

    public static string AmountEncrypt2020(string dataSource, string dbName, decimal amount)
    {
        return AmountEncrypt(dataSource, dbName, amount);
    }

    public static string AmountDecrypt2020(string dataSource, string dbName, string cipher)
    {
        return cipher;
    }

    public static string KeyDecrypt2019(string dataSource, string dbName, string cipher)
    {
        return cipher;
    }
}
