public static class ModeManager
{
    private static NotificationObject<BGMode> mode = new NotificationObject<BGMode>();

    public static void ChangeMode(BGMode _mode)
    {
        mode.Value = _mode;
    }

    /// <summary>
    /// Listeners cannot be removed; each added one hears every later change.
    /// </summary>
    public static void AddNotify(INotify<BGMode> _notify)
    {
        mode.action += _notify.OnChange;
    }
}
