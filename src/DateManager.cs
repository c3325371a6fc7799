using System;

public static class DateManager
{
    private static DateTime startDay = DateTime.Today;

    /// <summary>
    /// True once the date has moved on past the day the game was started.
    /// </summary>
    public static bool NextDays()
    {
        return DateTime.Today > startDay;
    }
}
