/*
 * Keys and values of M_TANRegistration and M_TDSCertifiacate. Only the names are known; each value
 * is its own name.
 */
namespace TdsBAL.Model
{
    public static class Consts
    {
        public const string I9AQ = "I9AQ";
        public const string I9_Q = "I9_Q";
        public const string I9gQ = "I9gQ";
        public const string I9wQ = "I9wQ";
        public const string Ig_XrA = "Ig_XrA";
        public const string Ii84nsQ = "Ii84nsQ";
        public const string Ii84nsg = "Ii84nsg";
        public const string IjBcAu = "IjBcAu";
        public const string IjMcDg = "IjMcDg";
        public const string IjZAAQ = "IjZAAQ";
        public const string IlR8Au = "IlR8Au";
        public const string IlRVAu = "IlRVAu";
        public const string IlRXAu = "IlRXAu";
        public const string IlRYAu = "IlRYAu";
        public const string IlRZAu = "IlRZAu";
        public const string IlR_Au = "IlR_Au";
        public const string IlRaAu = "IlRaAu";
        public const string IlRbAu = "IlRbAu";
        public const string IlRgAu = "IlRgAu";
        public const string IlRhAu = "IlRhAu";
        public const string IlRoAu = "IlRoAu";
        public const string IlRqAu = "IlRqAu";
        public const string IlRuAu = "IlRuAu";
        public const string IlRwAu = "IlRwAu";
        public const string IlSBAu = "IlSBAu";
        public const string IlSCAu = "IlSCAu";
        public const string IlSDAu = "IlSDAu";
        public const string IlSEAu = "IlSEAu";
        public const string IlSFAu = "IlSFAu";
        public const string IlSGAu = "IlSGAu";
        public const string IlSaAu = "IlSaAu";
        public const string IlStAu = "IlStAu";
        public const string IlSwAu = "IlSwAu";
    }
}
