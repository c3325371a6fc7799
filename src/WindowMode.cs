/// <summary>
/// comfirmation shows only OK; choose shows Yes and No.
/// </summary>
public enum WindowMode
{
    comfirmation,
    choose
}
