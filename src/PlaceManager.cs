public static class PlaceManager
{
    // The game starts in the main room, the first Place.
    public static Place NowOnPlace {
        get;
        set;
    }
}
