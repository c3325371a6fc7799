/// <summary>
/// The stop bottle is a flag per room; the growth bottle a count.
/// </summary>
public enum MagicItemId
{
    成长停止之瓶,
    成长促进之瓶
}
