/// <summary>
/// Select runs the implementer's response to being chosen.
/// </summary>
public interface ISelectable
{
    void Select();
}
