public static class SerifData
{
    /// <summary>
    /// Wraps the display name in a fixed line, e.g. 我是真奈美，请多关照喵～.
    /// </summary>
    public static string GetBornSerif(CharacterID _id)
    {
        return PublicMethod.StringBuild("我是", _id.EnumToString(), "，请多关照喵～");
    }
}
