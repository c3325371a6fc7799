/*
 * Icon for one magic item in the current main room. It subscribes to that room's possession-state
 * and possession-count events, refreshes, and subscribes again when the main room changes. Tapping
 * selects it through OtherSelectUI, and Use applies the item to the room's character and then
 * refreshes all items. Each of the two handlers acts for only one item kind, greying out or
 * enabling the select button.
 */
using UnityEngine;
using UnityEngine.UI;


public class OtherItemIcon : ItemIcon, IUpScreenable, ISelectable
{
    [SerializeField]
    private Text possessionText;
    [SerializeField]
    private MagicItemId magicItemId;

    public MagicItemId MagicItemId {
        get {
            return magicItemId;
        }
    }

    private void Awake()
    {
        Initialize();
    }

    private void Start()
    {
        ItemInfoManager.AddEventOnChangeMagicItemPossessionState(NowMainRoomNo, OnChangePossessionState);
        ItemInfoManager.AddEventOnChangeMagicItemPossessionCount(NowMainRoomNo, OnChangePossessionCount);
        ItemInfoManager.RefleshMagicItem(NowMainRoomNo, magicItemId);

        MainRoom.AddChangeMainRoomNoEvent(OnChangeMainRoomNo);
    }

    public override void OnPushButton()
    {
        OtherSelectUI.SelectItem(this);
    }

    public void Select()
    {
        selectButton.image.enabled = true;
    }

    public void Up()
    {
        UpScreenUI.UpOtherItem(magicItemId);
    }

    public void Use()
    {
        Debug.Log("use item from OtherItem ================== " + magicItemId);
        // The growth bottle spends one item and adds 0.5 growth; the stop bottle only sets stop
        // growth and lowers no count here.
        if(magicItemId == MagicItemId.成长促进之瓶) {
            UseGrowthItem();
        } else if(magicItemId == MagicItemId.成长停止之瓶) {
            UseStopItem();
        }

        ItemInfoManager.Reflesh();
    }

    private void UseGrowthItem()
    {
        ItemInfoManager.DicreaseMagicitemPossessionCount(NowMainRoomNo, 1);
        CharacterInfoManager.AddGrowthValue(NowMainRoomNo, 0.5f);
    }

    private void UseStopItem()
    {
        CharacterInfoManager.SetStopGrowthState(NowMainRoomNo, true);
    }

    private void OnChangeMainRoomNo(int _roomNo)
    {
        // Handlers are removed from the room in preMainRoomNo before new ones are added, and the
        // new number is then stored so the next change removes the right handlers.
        ItemInfoManager.RemoveEventOnChangeMagicItemPossessionState(preMainRoomNo, OnChangePossessionState);
        ItemInfoManager.RemoveEventOnChangeMagicItemPossessionCount(preMainRoomNo, OnChangePossessionCount);

        ItemInfoManager.AddEventOnChangeMagicItemPossessionState(_roomNo, OnChangePossessionState);
        ItemInfoManager.AddEventOnChangeMagicItemPossessionCount(_roomNo, OnChangePossessionCount);
        ItemInfoManager.RefleshMagicItem(_roomNo, magicItemId);
        preMainRoomNo = _roomNo;
    }

    private void OnChangePossessionState(bool _value)
    {
        if (magicItemId != MagicItemId.成长停止之瓶) {
            return;
        }

        bool isStopGrowth = SaveData.LoadStopGrowthState(NowMainRoomNo);
        // The item is usable only while owned and while growth is not already stopped for this
        // room; this sets the button's enabled flag, not interactable.
        selectButton.enabled = _value && !isStopGrowth;
        if (_value && !isStopGrowth) {
            IconColorToWhite();
        } else {
            IconColorToGray();
        }
    }

    private void OnChangePossessionCount(int _count)
    {
        if (magicItemId != MagicItemId.成长促进之瓶) {
            return;
        }
        bool isStopGrowth = SaveData.LoadStopGrowthState(NowMainRoomNo);
        var isInteractable = selectButton.interactable;
        // A count above 0 while the button is already interactable changes nothing, so going from
        // 3 to 2 leaves the button as it is, while a count of 0 greys it out.
        if (_count > 0 && !isInteractable && !isStopGrowth) {
            selectButton.interactable = true;
            IconColorToWhite();
        } else if (_count == 0 || isStopGrowth) {
            selectButton.interactable = false;
            IconColorToGray();
        }

        // For the growth bottle the count text updates on every call, whichever branch ran.
        possessionText.text = _count.ToString();
    }
}
