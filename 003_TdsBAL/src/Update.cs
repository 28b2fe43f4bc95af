/*
 * Keys of the rows that TallyImportQueryProvider.Update reads.
 */
internal static class Update
{
    public const string DestinationID = "DestinationID";
    public const string ReferenceID = "ReferenceID";
}
