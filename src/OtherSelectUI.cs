public static class OtherSelectUI
{
    /// <summary>
    /// A tapped icon is selected, brought up on the screen and used.
    /// </summary>
    public static void SelectItem(OtherItemIcon _icon)
    {
        _icon.Select();
        _icon.Up();
        _icon.Use();
    }
}
