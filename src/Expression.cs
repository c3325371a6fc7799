/// <summary>
/// Order matters: faces Nomal, Smile, Cry are looked up by value.
/// </summary>
public enum Expression
{
    nomal,
    smile,
    cry
}
