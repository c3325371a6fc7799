/*
 * Turns game enum values into text by casting each value to int and using it as a position in a
 * string list built fresh on every call. Each method depends on the enum's values running 0, 1, 2
 * and so on in the same order as its Add calls. Any value past the end of a list, or any negative
 * cast, makes the List indexer throw ArgumentOutOfRangeException. No list is kept between calls,
 * so nothing is shared.
 */
using System.Collections.Generic;

public static class CharacterExtention
{
    public static string EnumToString(this CharacterID _id)
    {
        // This list has 31 entries and position 30 is "none", so (CharacterID)30 returns "none"
        // and (CharacterID)31 throws.
        var listNumToChara = new List<string>();
        listNumToChara.Add("真奈美");
        listNumToChara.Add("巡");
        listNumToChara.Add("遥香");
        listNumToChara.Add("理奈");
        listNumToChara.Add("萌");
        listNumToChara.Add("美穗");
        listNumToChara.Add("玛丽亚");
        listNumToChara.Add("忍");
        listNumToChara.Add("尤利娅");
        listNumToChara.Add("玲奈");
        listNumToChara.Add("绫乃");
        listNumToChara.Add("爱");
        listNumToChara.Add("琴音");
        listNumToChara.Add("凛");
        listNumToChara.Add("早穗");
        listNumToChara.Add("志保");
        listNumToChara.Add("菜菜子");
        listNumToChara.Add("咲");
        listNumToChara.Add("诗织");
        listNumToChara.Add("雏乃");
        listNumToChara.Add("冥");
        listNumToChara.Add("芹香");
        listNumToChara.Add("紫衣");
        listNumToChara.Add("花莲");
        listNumToChara.Add("安娜");
        listNumToChara.Add("夏希");
        listNumToChara.Add("千依");
        listNumToChara.Add("彩希");
        listNumToChara.Add("姬");
        listNumToChara.Add("咪");
        listNumToChara.Add("none");

        int index = (int)_id;
        return listNumToChara[index];
    }

    /// <summary>
    /// This list has four entries, so (Growth)2 gives "adult" and (Growth)3 gives "none".
    /// </summary>
    public static string EnumToString(this Growth _growth)
    {
        var listNumToName = new List<string>();
        listNumToName.Add("baby");
        listNumToName.Add("child");
        listNumToName.Add("adult");
        listNumToName.Add("none");
        int index = (int)_growth;

        return listNumToName[index];
    }

    /// <summary>
    /// The method is named EnumToStrin, so calls on a FoodID must use that spelling; its list
    /// covers indices 0 to 5.
    /// </summary>
    public static string EnumToStrin(this FoodID _id)
    {
        var listNumToName = new List<string>();
        listNumToName.Add("猫粮");
        listNumToName.Add("罐头");
        listNumToName.Add("烧鱼");
        listNumToName.Add("鲷鱼拼盘");
        listNumToName.Add("鳗鱼烧");
        listNumToName.Add("寿司");

        int index = (int)_id;
        return listNumToName[index];
    }

    public static string EnumToString(this ToyID _id)
    {

        var listNumToName = new List<string>();
        listNumToName.Add("逗猫棒");
        listNumToName.Add("球");
        listNumToName.Add("玩偶");
        listNumToName.Add("游戏机");
        listNumToName.Add("玩具老鼠");
        listNumToName.Add("刷子");

        int index = (int)_id;
        return listNumToName[index];
    }

    /// <summary>
    /// There are only two entries, so any MagicItemId whose int value is 2 or more throws.
    /// </summary>
    public static string EnumToString(this MagicItemId _id)
    {

        var listNumToName = new List<string>();
        listNumToName.Add("成长停止之瓶");
        listNumToName.Add("成长促进之瓶");

        int index = (int)_id;
        return listNumToName[index];
    }

    public static string EnumToString(this FeelingTpye _feeling)
    {

        var listNumToName = new List<string>();
        listNumToName.Add("最喜欢");
        listNumToName.Add("普通");
        listNumToName.Add("棘手");

        int index = (int)_feeling;
        return listNumToName[index];
    }
}
