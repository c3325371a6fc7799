using System.Collections.Generic;

/// <summary>
/// Display names for enums; every list is indexed by the enum's integer value, so list order must
/// follow the enum declaration order and an out-of-range value throws.
/// </summary>
public static class CharacterExtention
{
    public static string EnumToString(this CharacterID _id)
    {
        // A new list is built on every call.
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
        // The entry for CharacterID.none, expected to be the last id.
        listNumToChara.Add("none");

        int index = (int)_id;
        return listNumToChara[index];
    }

    public static string EnumToString(this Growth _growth)
    {
        var listNumToChara = new List<string>();
        listNumToChara.Add("baby");
        listNumToChara.Add("child");
        listNumToChara.Add("adult");
        // Entry for Growth.none.
        listNumToChara.Add("none");
        int index = (int)_growth;

        return listNumToChara[index];
    }

    /// <summary>
    /// Note the method name differs from the other overloads; callers must use EnumToStrin for
    /// FoodID.
    /// </summary>
    public static string EnumToStrin(this FoodID _id)
    {
        var listNumToChara = new List<string>();
        listNumToChara.Add("猫粮");
        listNumToChara.Add("罐头");
        listNumToChara.Add("烧鱼");
        listNumToChara.Add("鲷鱼拼盘");
        listNumToChara.Add("鳗鱼烧");
        listNumToChara.Add("寿司");

        int index = (int)_id;
        return listNumToChara[index];
    }

    public static string EnumToString(this ToyID _id)
    {

        var listNumToChara = new List<string>();
        listNumToChara.Add("逗猫棒");
        listNumToChara.Add("球");
        listNumToChara.Add("玩偶");
        listNumToChara.Add("游戏机");
        listNumToChara.Add("玩具老鼠");
        listNumToChara.Add("刷子");

        int index = (int)_id;
        return listNumToChara[index];
    }

    public static string EnumToString(this MagicItemId _id)
    {

        var listNumToChara = new List<string>();
        // Order here puts the stop bottle at index 0 and the boost bottle at 1, matching
        // MagicItemId.
        listNumToChara.Add("成长停止之瓶");
        listNumToChara.Add("成长促进之瓶");

        int index = (int)_id;
        return listNumToChara[index];
    }

    public static string EnumToString(this FeelingTpye _feeling)
    {

        var listNumToChara = new List<string>();
        listNumToChara.Add("最喜欢");
        listNumToChara.Add("普通");
        listNumToChara.Add("棘手");

        int index = (int)_feeling;
        return listNumToChara[index];
    }
}
