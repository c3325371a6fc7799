/// <summary>
/// Declared in the order of CharacterExtention's name list, which is indexed by value; none is last.
/// </summary>
public enum CharacterID
{
    真奈美,
    巡,
    遥香,
    理奈,
    萌,
    美穗,
    玛丽亚,
    忍,
    尤利娅,
    玲奈,
    绫乃,
    爱,
    琴音,
    凛,
    早穗,
    志保,
    菜菜子,
    咲,
    诗织,
    雏乃,
    冥,
    芹香,
    紫衣,
    花莲,
    安娜,
    夏希,
    千依,
    彩希,
    姬,
    咪,
    none
}
