using UnityEngine;
using UnityEngine.UI;

public class SerifAreaUI : GameUI
{
    [SerializeField]
    private Text serifText;

    public static SerifAreaUI Current { get; private set; }

    private void Awake()
    {
        Current = this;

        Initialize();
    }

    public static void ShowSerifText(string _serif, SerifMode _mode)
    {
        // Once is the only SerifMode: the line is shown as it is.
        Current.serifText.text = _serif;
        Current.SetActiveUI(true);
    }
}
