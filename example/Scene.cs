using System.Reflection;
using NendUnityPlugin.AD;
using NendUnityPlugin.Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity would load the game's scene; scenes are not written, so this makes its objects, sets their
/// [SerializeField] fields as the scene file would, wires the buttons as the inspector would, and
/// then activates them.
/// </summary>
public static class Scene
{
    public static GameObject Build()
    {
        var root = new GameObject("Root");
        root.SetActive(false);

        var window = Child(root, "InfomationWindow").AddComponent<InfomationWindow>();
        Set(window, "infoText", Child(window.gameObject, "InfoText").AddComponent<Text>());
        Set(window, "yesButton", TapTarget(window.gameObject, "Yes", window.OnPushYesButton));
        Set(window, "noButton", TapTarget(window.gameObject, "No", window.OnPushNoButton));
        Set(window, "okButton", TapTarget(window.gameObject, "OK", window.OnPushOkButton));

        // AdManager's Reset finds the banner and the video utility among its children.
        var ads = Child(root, "AdManager");
        Child(ads, "BottomBanner").AddComponent<NendAdBanner>();
        Child(ads, "MovieReward").AddComponent<AdfurikunMovieRewardUtility>();
        var account = new NendAccount();
        account.android.apiKey = "example-api-key";
        account.android.spotID = 1;
        Set(ads.AddComponent<AdManager>(), "intersticial", account);

        // AdCar's Reset finds its Animation.
        var car = Child(root, "AdCar");
        car.AddComponent<Animation>();
        car.AddComponent<Button>().onClick.AddListener(car.AddComponent<AdCar>().OnTouchCar);

        // The root's own image, then the expression images in the order normal, smile, cry.
        var character = Child(root, "Character");
        character.AddComponent<Image>();
        foreach (var name in new[] { "Nomal", "Smile", "Cry" }) {
            Child(character, name).AddComponent<Image>();
        }
        var drawCharacter = character.AddComponent<DrawCharacter>();
        Set(drawCharacter, "button", character.AddComponent<Button>());
        Set(drawCharacter, "characterID", CharacterID.真奈美);

        TextUI<SerifAreaUI>(root, "SerifArea", "serifText");
        TextUI<CharacterInfoUI>(root, "CharacterInfo", "infoText");
        TextUI<UpScreenUI>(root, "UpScreen", "itemText");

        // Each icon's Button has its highlight image, off until the icon is selected.
        foreach (var (name, id) in new[] { ("GrowthBottle", MagicItemId.成长促进之瓶), ("StopBottle", MagicItemId.成长停止之瓶) }) {
            var iconObject = Child(root, name);
            iconObject.AddComponent<Image>();
            var button = iconObject.AddComponent<Button>();
            button.image = Child(iconObject, name + "Highlight").AddComponent<Image>();
            button.image.enabled = false;
            var icon = iconObject.AddComponent<OtherItemIcon>();
            Set(icon, "selectButton", button);
            Set(icon, "magicItemId", id);
            Set(icon, "possessionText", Child(iconObject, name + "Count").AddComponent<Text>());
        }

        var toReturnNormal = Child(root, "ToReturnNormal");
        toReturnNormal.AddComponent<Button>().onClick.AddListener(toReturnNormal.AddComponent<ToReturnNormalButton>().OnPush);

        var effectText = Child(root, "EffectText");
        var effect = Child(effectText, "Effect");
        effect.AddComponent<Text>();
        effect.AddComponent<TypefaceAnimator>();
        effectText.AddComponent<EffectText>();

        Child(root, "WebCamera").AddComponent<WebCameraController>();
        Child(root, "CharacterInfoManager").AddComponent<CharacterInfoManager>();
        Child(root, "LibraryInfoManager").AddComponent<LibraryInfoManager>();
        Child(root, "GameCapture").AddComponent<GameCapture>();

        root.SetActive(true);
        return root;
    }

    private static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    // A Button that a player taps, wired as the inspector would.
    private static Button TapTarget(GameObject parent, string name, UnityEngine.Events.UnityAction onClick)
    {
        var button = Child(parent, name).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    private static void TextUI<T>(GameObject parent, string name, string textField) where T : GameUI, new()
    {
        var ui = Child(parent, name);
        Set(ui.AddComponent<T>(), textField, ui.AddComponent<Text>());
    }

    // A serialized field may be declared on a base class, as DrawCharacterBase's characterID is.
    private static void Set(object target, string field, object value)
    {
        for (var type = target.GetType(); ; type = type.BaseType) {
            var info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null) {
                info.SetValue(target, value);
                return;
            }
        }
    }
}
