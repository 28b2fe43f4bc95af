/*
 * Builds query text from fragments fetched from StringLookup. Update turns a table name and a grid
 * of rows into one header plus one block for each qualifying row. ToTable returns a fixed fragment
 * for either of two modes, and the other methods return empty text.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;

sealed class UpdateQueryEngine : DBContext, IDBEngine
{
    /// <summary>
    /// Each read creates a new builder that holds no state.
    /// </summary>
    public override IQuery MsSql { get { return new UpdateSqlQuery(); } }
    public sealed class UpdateSqlQuery : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            string x = string.Empty;
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044069717))
            {
                x = StringLookup.Get(2044069816);
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044069431))
            {
                x = StringLookup.Get(2044069402);
            }
            return x;
        }

        string IQuery.ToRecord(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.ToSet(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.Delete(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.Create(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.Update(Dictionary<string, object> i)
        {
            string x = string.Empty;
            // Only mode 2044117753 produces text; any other mode returns empty.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044117753))
            {
                // The table name is spliced four times into the header and twice into each row
                // block.
                string xTable = i[StringLookup.Get(2044069144)].C2Str();
                x = StringLookup.Get(2044069141) + xTable +
                    StringLookup.Get(2044069189) + xTable +
                    StringLookup.Get(2044069371) + xTable +
                    StringLookup.Get(2044068915) + xTable +
                    StringLookup.Get(2044068974);

                // The entry must hold a string[,]; any other type throws InvalidCastException.
                // Null passes the cast, but then GetLength throws NullReferenceException. Each row
                // needs at least four columns, because columns 1 to 3 are indexed without checking
                // the width.
                string[,] rows = (string[,])i[StringLookup.Get(2044068957)];
                for (int row = 0; row < rows.GetLength(0); row++)
                {
                    // Rows whose column 0 gives 0 or less through C2Int are skipped and add
                    // nothing.
                    if (rows[row, 0].C2Int() > 0)
                    {
                        string xSet = string.Empty;
                        // Each of columns 1 to 3 adds its fragment only when its value equals 1.
                        // For example, the row {"5","1","0","1"} adds the 2044068942 and
                        // 2044068660 pieces, then a block carrying "5" twice. A row with none of
                        // those flags set to 1 still adds its block, with an empty xSet.
                        if (rows[row, 1].C2Int() == 1)
                        {
                            xSet = xSet + StringLookup.Get(2044068942) + xTable + StringLookup.Get(2044068995);
                        }
                        if (rows[row, 2].C2Int() == 1)
                        {
                            xSet = xSet + StringLookup.Get(2044069117) + xTable + StringLookup.Get(2044068995);
                        }
                        if (rows[row, 3].C2Int() == 1)
                        {
                            xSet = xSet + StringLookup.Get(2044068660) + xTable + StringLookup.Get(2044068995);
                        }
                        // Column 0 is spliced in as its raw string, not as the C2Int value.
                        x = x + StringLookup.Get(2044068719) + xTable +
                            StringLookup.Get(2044068758) + xSet +
                            StringLookup.Get(2044068737) + rows[row, 0] +
                            StringLookup.Get(2044068855) + rows[row, 0] +
                            StringLookup.Get(2044068816);
                    }
                }
            }
            return x;
        }

    }
}
