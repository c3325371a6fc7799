/*
 * Keeps a static in-memory copy of each character's discovered-stage flags, loads them from
 * SaveData when a component instance starts, and writes changes back through SaveData. The list is
 * indexed by the CharacterID's int value. Every accessor therefore throws if it is called before
 * Start has filled the list, or with an ID at or beyond the character count.
 */
using System.Collections.Generic;
using UnityEngine;

//キャラクターの育成状況を管理する静的なクラス
//プレイヤーがキャラクターを発見したかどうか、赤ちゃん、子供、大人になったことがあるかどうかが記録される
public class LibraryInfoManager : MonoBehaviour
{
    private static List<LibraryInfoData> infoList = new List<LibraryInfoData>();

    private void Awake()
    {

    }

    private void Start()
    {
        InitializeData();
    }

    private static void InitializeData()
    {
        //キャラの生成前にデータを準備しておく
        int charaCount = GameData.GetCharacterCount();
        // Entries are added in ID order from 0 to count-1, which is what lets infoList[(int)id]
        // find the right entry.
        for (int i = 0; i < charaCount; i++) {
            CharacterID id = (CharacterID)i;

            bool isGetBaby = SaveData.IsGetCharacterState(id, Growth.baby);
            bool isGetChild = SaveData.IsGetCharacterState(id, Growth.child);
            bool isGetAdult = SaveData.IsGetCharacterState(id, Growth.adult);
            infoList.Add(new LibraryInfoData(id, isGetBaby, isGetChild, isGetAdult));
        }
        Debug.Log("count check ===================== " + infoList.Count);
    }

    /// <summary>
    /// The cached flag is updated first and then saved; Growth.none changes no flag but is still
    /// passed to SaveData.
    /// </summary>
    public static void SetState(CharacterID _id, Growth _growth, bool _value)
    {
        int idInt = (int)_id;
        LibraryInfoData tempData = infoList[idInt];
        switch (_growth) {
            case Growth.baby:
                tempData.IsGetBaby.Value = _value;
                break;

            case Growth.child:
                tempData.IsGetChild.Value = _value;
                break;

            case Growth.adult:
                tempData.IsGetAdult.Value = _value;
                break;
        }
        SaveData.SaveGetCharacterState(_id, _growth, _value);
    }

    public static bool GetState(CharacterID _id, Growth _growth)
    {
        //キャラクターIDからリストの要素数に変換する
        int idInt = (int)_id;
        LibraryInfoData tempData = infoList[idInt];
        // Starts as false, which is what Growth.none or any other unmatched stage returns.
        bool state = false;
        switch (_growth) {
            case Growth.baby:
                state = tempData.IsGetBaby.Value;
                break;

            case Growth.child:
                state = tempData.IsGetChild.Value;
                break;

            case Growth.adult:
                state = tempData.IsGetAdult.Value;
                break;
        }
        return state;
    }

    /// <summary>
    /// Subscribes the notifier's OnChange to one stage flag. Nothing here removes it, and an
    /// unmatched stage subscribes nothing.
    /// </summary>
    public static void AddOnChangeGetState(CharacterID _id, Growth _growth, INotify<bool> _notify)
    {
        int idInt = (int)_id;
        LibraryInfoData tempData = infoList[idInt];

        switch (_growth) {
            case Growth.baby:
                tempData.IsGetBaby.action += _notify.OnChange;
                break;

            case Growth.child:
                tempData.IsGetChild.action += _notify.OnChange;
                break;

            case Growth.adult:
                tempData.IsGetAdult.action += _notify.OnChange;
                break;
        }
    }

}
