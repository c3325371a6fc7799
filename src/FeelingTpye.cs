/// <summary>
/// Display names are 最喜欢, 普通, 棘手; feeling moves toward cry as affection falls.
/// </summary>
public enum FeelingTpye
{
    like,
    soso,
    cry
}
