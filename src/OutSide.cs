using UnityEngine;

public static class OutSide
{
    public static MiniGameMode NowMiniGameMode {
        get;
        private set;
    }

    /// <summary>
    /// Sets the mode and logs it; a reward video brings Fever.
    /// </summary>
    public static void ChangeMiniGameMode(MiniGameMode _mode)
    {
        NowMiniGameMode = _mode;
        Debug.Log("mini game mode ==================== " + _mode);
    }
}
