using UnityEngine;
using UnityEngine.UI;

public class UpScreenUI : GameUI
{
    [SerializeField]
    private Text itemText;

    public static UpScreenUI Current { get; private set; }

    private void Awake()
    {
        Current = this;

        Initialize();
    }

    /// <summary>
    /// Needs an awakened instance; shows the item's display name, e.g. 成长促进之瓶.
    /// </summary>
    public static void UpOtherItem(MagicItemId _id)
    {
        Current.itemText.text = _id.EnumToString();
        Current.SetActiveUI(true);
    }
}
