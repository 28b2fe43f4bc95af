/*
 * Constant key strings; the two count keys each begin with the same text held in the general LMT
 * entry.
 */
namespace TdsBAL.Configurator
{
    public struct ApplicationResources
    {
        #region General Configuration

        public const string LMT = "LMT";

        #endregion
        public const string LMT_TANCOUNT = "LMT_TANCOUNT";
        public const string LMT_BRANCHCOUNT = "LMT_BRANCHCOUNT";
    }
}
