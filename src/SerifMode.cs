/// <summary>
/// A single member, so every value of this type is Once.
/// </summary>
public enum SerifMode
{
    Once
}
