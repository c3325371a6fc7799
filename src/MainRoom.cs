using System;

public static class MainRoom
{
    /// <summary>
    /// Handlers added here hear each room change; there is no way to remove one.
    /// </summary>
    private static NotificationObject<int> mainRoomNo = new NotificationObject<int>();

    public static int NowMainRoomNo {
        get {
            return mainRoomNo.Value;
        }
    }

    public static void ChangeMainRoomNo(int _roomNo)
    {
        mainRoomNo.Value = _roomNo;
    }

    public static void AddChangeMainRoomNoEvent(Action<int> _action)
    {
        mainRoomNo.action += _action;
    }
}
