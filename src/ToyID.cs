/// <summary>
/// Member names double as the display names shown for toys.
/// </summary>
public enum ToyID
{
    逗猫棒,
    球,
    玩偶,
    游戏机,
    玩具老鼠,
    刷子
}
