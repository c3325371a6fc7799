/// <summary>
/// Implementers must supply all four steps; none returns a value.
/// </summary>
public interface IDrawCharacter
{
    void Get();
    void Charge();
    void Bye();
    void Comfirmation();
}
