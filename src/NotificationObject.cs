using System;

/// <summary>
/// A value whose every set, the same value included, is handed to action.
/// </summary>
public class NotificationObject<T>
{
    public Action<T> action;

    private T value;
    public T Value {
        get {
            return value;
        }
        set {
            this.value = value;
            if (action != null) {
                action(value);
            }
        }
    }
}
