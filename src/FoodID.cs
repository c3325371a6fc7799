/// <summary>
/// Member names double as display names, so renaming changes shown text.
/// </summary>
public enum FoodID
{
    猫粮,
    罐头,
    烧鱼,
    鲷鱼拼盘,
    鳗鱼烧,
    寿司
}
