using UnityEngine;
using UnityEngine.UI;

public class CharacterInfoUI : GameUI
{
    [SerializeField]
    private Text infoText;

    public static CharacterInfoUI Current { get; private set; }

    private void Awake()
    {
        Current = this;

        Initialize();
    }

    /// <summary>
    /// Name and growth are joined by a space, as in "真奈美 baby".
    /// </summary>
    public void ShowCharacterInfo(CharacterID _id, Growth _growth)
    {
        infoText.text = PublicMethod.StringBuild(_id.EnumToString(), " ", _growth.EnumToString());
        SetActiveUI(true);
    }
}
