/// <summary>
/// Set through ModeManager; switching to AR starts the web camera.
/// </summary>
public enum BGMode
{
    Normal,
    AR
}
