/// <summary>
/// Which screen the player is on; PlaceManager.NowOnPlace holds it.
/// </summary>
public enum Place
{
    MainRoom,
    OutSide
}
