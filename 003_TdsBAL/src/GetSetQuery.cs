/*
 * SQL pieces of TallyImportQueryProvider.ToSet. Their text is not part of this tree; each holds
 * its own name.
 */
internal static class GetSetQuery
{
    public const string GetQueryFrSource = "GetQueryFrSource";
    public const string EndQueryFrSource = "EndQueryFrSource";
}
