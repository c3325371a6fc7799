/// <summary>
/// Fever follows a watched reward video; Normal is the starting mode.
/// </summary>
public enum MiniGameMode
{
    Normal,
    Fever
}
