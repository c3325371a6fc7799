public static class MoneyData
{
    public static int Money {
        get;
        private set;
    }

    /// <summary>
    /// The only setter: money jumps straight to GameData.MaxMoney.
    /// </summary>
    public static void ToMax()
    {
        Money = GameData.MaxMoney;
    }
}
