/*
 * SQL pieces of TallyImportQueryProvider.ToTable. Their text is not part of this tree; each
 * holds its own name.
 */
internal static class PostTableQuery
{
    public const string AfterJoin = "AfterJoin";
    public const string AfterYear = "AfterYear";
    public const string EndQuery = "EndQuery";
    public const string PrimaryFilter = "PrimaryFilter";
    public const string SecondaryFilter = "SecondaryFilter";
}
