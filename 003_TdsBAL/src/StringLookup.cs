/*
 * Hidden strings of TdsBAL. Their text is not part of this tree: each lookup returns a mark made
 * of "#" and the id it stands for, never the text, never null or empty. dk and Get share one id
 * space.
 */
public static class StringLookup
{
    public static string dk(int id)
    {
        return "#" + id;
    }

    public static string Get(int id)
    {
        return "#" + id;
    }
}
