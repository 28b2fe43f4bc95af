/*
 * Supplies SQL text for branch data. The context's MsSql property hands out a new BranchQuery on
 * each read. Only ToTable and ToSet ever return SQL, and each does so only when the process-type
 * entry of the parameter dictionary matches its expected value. Every other case returns an empty
 * string.
 */
using System;
using System.Collections.Generic;
using HelperLib.Extensions;
using HelperLib.Queries;

internal sealed class BranchQueryContext : DBContext, IDBEngine {
  public override IQuery MsSql {
    get {
      return new BranchQuery();
    }
  }

  public sealed class BranchQuery : QueryBase, IQuery {
    String IQuery.ToTable(Dictionary<String, Object> param) {
      String sql = String.Empty;
      // The dictionary indexer throws KeyNotFoundException if the process-type entry is missing.
      // An unmatched value leaves the empty string.
      if (param[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044089046)) {
        sql = StringLookup.dk(2044088635);
      }
      return sql;
    }

    String IQuery.ToRecord(Dictionary<String, Object> param) {
      return String.Empty;
    }

    String IQuery.ToValue(Dictionary<String, Object> param) {
      return String.Empty;
    }

    String IQuery.ToSet(Dictionary<String, Object> param) {
      String sql = String.Empty;
      if (param[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044088693)) {
        // The current user's applicable branch is concatenated directly between two looked-up
        // fragments of the statement.
        sql = StringLookup.dk(2044088675) + TdsBAL.Globals.Users.ApplicableBranch + StringLookup.dk(2044088479);
      }
      return sql;
    }

    String IQuery.Delete(Dictionary<String, Object> param) {
      return String.Empty;
    }

    String IQuery.Create(Dictionary<String, Object> param) {
      return String.Empty;
    }

    String IQuery.Update(Dictionary<String, Object> param) {
      return String.Empty;
    }
  }
}
