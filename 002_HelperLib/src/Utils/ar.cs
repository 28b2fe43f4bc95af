/// <summary>
/// Hidden-string accessor: returns "#" + id (the value is not decoded).
/// </summary>
public static class ar
{
    public static string ix(int n)
    {
        return "#" + n;
    }
}
