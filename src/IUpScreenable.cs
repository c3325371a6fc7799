/// <summary>
/// Up puts the implementer onto the up screen.
/// </summary>
public interface IUpScreenable
{
    void Up();
}
