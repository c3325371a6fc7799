/// <summary>
/// Saved as int for growth state and by name in library keys.
/// </summary>
public enum Growth
{
    baby,
    child,
    adult,
    none
}
