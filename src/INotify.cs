/// <summary>
/// OnChange receives the new value; ModeManager hooks it to mode changes.
/// </summary>
public interface INotify<T>
{
    void OnChange(T _notified);
}
