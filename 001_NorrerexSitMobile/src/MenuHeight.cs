/// <summary>
/// Three menu height states with underlying values Full 0, Preview 1 and Closed 2.
/// </summary>
public enum MenuHeight
{
    Full,
    Preview,
    Closed
}
