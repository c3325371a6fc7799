using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the CharacterInfoData of every main room, made from the save, and runs them each frame.
/// </summary>
public class CharacterInfoManager : MonoBehaviour
{
    private static List<CharacterInfoData> infoList;

    /// <summary>
    /// One entry per main room, so every room number must be at least 0 and below
    /// GameData.MainRoomCount.
    /// </summary>
    private void Awake()
    {
        infoList = new List<CharacterInfoData>();
        for (int i = 0; i < GameData.MainRoomCount; i++) {
            infoList.Add(new CharacterInfoData(i, SaveData.LoadStayCharacter(i), SaveData.LoadHungryValue(i), SaveData.LoadLoveryValue(i), SaveData.LoadGrowthValue(i), SaveData.LoadGrowthState(i), SaveData.LoadStopGrowthState(i)));
        }
    }

    private void Update()
    {
        foreach (var info in infoList) {
            info.Running();
        }
    }

    public static void AddGrowthValue(int _roomNo, float _value)
    {
        var growthValue = infoList[_roomNo].GrowthValue;
        // Growth stays within 0 to 1, e.g. 0.75 + 0.5 stores 1.
        growthValue.Value = Mathf.Clamp(growthValue.Value + _value, 0f, 1f);
    }

    public static void SetStopGrowthState(int _roomNo, bool _value)
    {
        infoList[_roomNo].SetStopGrowth(_value);
        // Saved at once, so the stop survives a restart.
        SaveData.SaveStopGrowthState(_roomNo, _value);
    }
}
