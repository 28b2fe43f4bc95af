/*
 * Declares an empty internal sealed class that has no members.
 */
using HelperLib;
using HelperLib.Extensions;
using HelperLib.Queries;

internal sealed class QueryLiterals
{
}
