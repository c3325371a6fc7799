/// <summary>
/// Running does one step of its owner's work when called.
/// </summary>
public interface IUpdatable
{
    void Running();
}
