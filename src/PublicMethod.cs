using System.Text;

public static class PublicMethod
{
    /// <summary>
    /// Joins each argument's text in order; a null argument adds nothing.
    /// </summary>
    public static string StringBuild(params object[] _objects)
    {
        var builder = new StringBuilder();
        foreach (var obj in _objects) {
            builder.Append(obj);
        }
        return builder.ToString();
    }
}
