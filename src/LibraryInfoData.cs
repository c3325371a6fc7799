/// <summary>
/// Whether the player has had one character as a baby, a child and an adult; the character is the
/// entry's index in LibraryInfoManager.
/// </summary>
public class LibraryInfoData
{
    private NotificationObject<bool> isGetBaby = new NotificationObject<bool>();
    public NotificationObject<bool> IsGetBaby {
        get {
            return isGetBaby;
        }
    }

    private NotificationObject<bool> isGetChild = new NotificationObject<bool>();
    public NotificationObject<bool> IsGetChild {
        get {
            return isGetChild;
        }
    }

    private NotificationObject<bool> isGetAdult = new NotificationObject<bool>();
    public NotificationObject<bool> IsGetAdult {
        get {
            return isGetAdult;
        }
    }

    public LibraryInfoData(CharacterID _id, bool _baby, bool _child, bool _adult)
    {
        isGetBaby.Value = _baby;
        isGetChild.Value = _child;
        isGetAdult.Value = _adult;
    }
}
