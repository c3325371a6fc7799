using UnityEngine;

/// <summary>
/// The save on PlayerPrefs; every set is saved at once. Where nothing is saved yet, a load gives a
/// new game's value.
/// </summary>
public static class SaveData
{
    public static bool IsGetCharacterState(CharacterID _id, Growth _growth)
    {
        // Key joins the id number and growth name, e.g. GetCharacterState3_child; unsaved reads
        // false.
        return PlayerPrefs.GetInt(PublicMethod.StringBuild("GetCharacterState", (int)_id, "_", _growth), 0) == 1;
    }

    public static void SaveGetCharacterState(CharacterID _id, Growth _growth, bool _value)
    {
        SaveInt(PublicMethod.StringBuild("GetCharacterState", (int)_id, "_", _growth), _value ? 1 : 0);
    }

    public static bool LoadStopGrowthState(int _roomNo)
    {
        // Any stored value other than 1 reads false.
        return PlayerPrefs.GetInt(PublicMethod.StringBuild("StopGrowthState", _roomNo), 0) == 1;
    }

    public static void SaveStopGrowthState(int _roomNo, bool _value)
    {
        SaveInt(PublicMethod.StringBuild("StopGrowthState", _roomNo), _value ? 1 : 0);
    }

    public static CharacterID LoadStayCharacter(int _roomNo)
    {
        // An unsaved room holds CharacterID.none, so it starts empty.
        return (CharacterID)PlayerPrefs.GetInt(PublicMethod.StringBuild("StayCharacter", _roomNo), (int)CharacterID.none);
    }

    public static float LoadHungryValue(int _roomNo)
    {
        // New rooms start with hunger at 1, and affection likewise below.
        return PlayerPrefs.GetFloat(PublicMethod.StringBuild("HungryValue", _roomNo), 1f);
    }

    public static float LoadLoveryValue(int _roomNo)
    {
        return PlayerPrefs.GetFloat(PublicMethod.StringBuild("LoveryValue", _roomNo), 1f);
    }

    public static float LoadGrowthValue(int _roomNo)
    {
        return PlayerPrefs.GetFloat(PublicMethod.StringBuild("GrowthValue", _roomNo), 0f);
    }

    public static Growth LoadGrowthState(int _roomNo)
    {
        return (Growth)PlayerPrefs.GetInt(PublicMethod.StringBuild("GrowthState", _roomNo), (int)Growth.baby);
    }

    public static bool LoadMagicItemPossessionState(int _roomNo)
    {
        return PlayerPrefs.GetInt(PublicMethod.StringBuild("MagicItemPossessionState", _roomNo), 0) == 1;
    }

    /// <summary>
    /// One count per room, e.g. MagicItemPossessionCount0; an unsaved room has 0 bottles.
    /// </summary>
    public static int LoadMagicItemPossessionCount(int _roomNo)
    {
        return PlayerPrefs.GetInt(PublicMethod.StringBuild("MagicItemPossessionCount", _roomNo), 0);
    }

    public static void SaveMagicItemPossessionCount(int _roomNo, int _count)
    {
        SaveInt(PublicMethod.StringBuild("MagicItemPossessionCount", _roomNo), _count);
    }

    /// <summary>
    /// Writes to disk on every set, so nothing already set is lost if the game ends early.
    /// </summary>
    private static void SaveInt(string _key, int _value)
    {
        PlayerPrefs.SetInt(_key, _value);
        PlayerPrefs.Save();
    }
}
