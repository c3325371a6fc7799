using UnityEngine;
using UnityEngine.UI;

public abstract class ItemIcon : MonoBehaviour
{
    [SerializeField]
    protected Button selectButton;

    /// <summary>
    /// The main room whose item events the icon listens to.
    /// </summary>
    protected int preMainRoomNo;

    protected int NowMainRoomNo {
        get {
            return MainRoom.NowMainRoomNo;
        }
    }

    public abstract void OnPushButton();

    /// <summary>
    /// Subclasses call this once: it wires the button and records the room whose item events they
    /// listen to.
    /// </summary>
    protected void Initialize()
    {
        selectButton.onClick.AddListener(OnPushButton);
        preMainRoomNo = NowMainRoomNo;
    }

    protected void IconColorToWhite()
    {
        GetComponent<Image>().color = Color.white;
    }

    protected void IconColorToGray()
    {
        GetComponent<Image>().color = Color.gray;
    }
}
