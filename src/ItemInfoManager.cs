using System;
using System.Collections.Generic;

/// <summary>
/// The magic items of each main room: whether it possesses the stop bottle and how many growth
/// bottles it has. A room's entry is made from SaveData at its first use.
/// </summary>
public static class ItemInfoManager
{
    /// <summary>
    /// Both dictionaries gain a room together, so the state dictionary's keys list every loaded
    /// room.
    /// </summary>
    private static Dictionary<int, NotificationObject<bool>> possessionStateDic = new Dictionary<int, NotificationObject<bool>>();
    private static Dictionary<int, NotificationObject<int>> possessionCountDic = new Dictionary<int, NotificationObject<int>>();

    private static NotificationObject<bool> PossessionState(int _roomNo)
    {
        MakeRoomEntry(_roomNo);
        return possessionStateDic[_roomNo];
    }

    private static NotificationObject<int> PossessionCount(int _roomNo)
    {
        MakeRoomEntry(_roomNo);
        return possessionCountDic[_roomNo];
    }

    /// <summary>
    /// Only the state dictionary is checked, as the count entry is always made alongside it.
    /// </summary>
    private static void MakeRoomEntry(int _roomNo)
    {
        if (possessionStateDic.ContainsKey(_roomNo)) {
            return;
        }
        // Each value is filled before any handler can be added, so no handler hears the load.
        possessionStateDic[_roomNo] = new NotificationObject<bool>();
        possessionStateDic[_roomNo].Value = SaveData.LoadMagicItemPossessionState(_roomNo);
        possessionCountDic[_roomNo] = new NotificationObject<int>();
        possessionCountDic[_roomNo].Value = SaveData.LoadMagicItemPossessionCount(_roomNo);
    }

    public static void AddEventOnChangeMagicItemPossessionState(int _roomNo, Action<bool> _action)
    {
        PossessionState(_roomNo).action += _action;
    }

    public static void RemoveEventOnChangeMagicItemPossessionState(int _roomNo, Action<bool> _action)
    {
        PossessionState(_roomNo).action -= _action;
    }

    public static void AddEventOnChangeMagicItemPossessionCount(int _roomNo, Action<int> _action)
    {
        PossessionCount(_roomNo).action += _action;
    }

    public static void RemoveEventOnChangeMagicItemPossessionCount(int _roomNo, Action<int> _action)
    {
        PossessionCount(_roomNo).action -= _action;
    }

    /// <summary>
    /// Sets the item's value again, so that its handlers run.
    /// </summary>
    public static void RefleshMagicItem(int _roomNo, MagicItemId _id)
    {
        if (_id == MagicItemId.成长停止之瓶) {
            // Any id other than the stop bottle counts as the growth bottle count.
            PossessionState(_roomNo).Value = PossessionState(_roomNo).Value;
        } else {
            PossessionCount(_roomNo).Value = PossessionCount(_roomNo).Value;
        }
    }

    public static void Reflesh()
    {
        // Only rooms already loaded are refreshed; others load with their saved values on first
        // use.
        foreach (var roomNo in possessionStateDic.Keys) {
            RefleshMagicItem(roomNo, MagicItemId.成长停止之瓶);
            RefleshMagicItem(roomNo, MagicItemId.成长促进之瓶);
        }
    }

    public static void DicreaseMagicitemPossessionCount(int _roomNo, int _count)
    {
        var count = PossessionCount(_roomNo);
        // Never goes below zero: 5 minus 9 stores 0, and that 0 is saved.
        count.Value = Math.Max(count.Value - _count, 0);
        SaveData.SaveMagicItemPossessionCount(_roomNo, count.Value);
    }
}
