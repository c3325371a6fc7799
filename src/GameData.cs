public static class GameData
{
    // Hunger and affection run from 0 to 1; these are what one update tick takes from them.
    public const float PerDicreasingHungryValue = 0.0001f;
    public const float PerDicreasingLoveryValue = 0.0001f;

    public const int MainRoomCount = 3;

    public const int MaxMoney = 999999;

    public static int GetCharacterCount()
    {
        // Every id before none is a character.
        return (int)CharacterID.none;
    }
}
