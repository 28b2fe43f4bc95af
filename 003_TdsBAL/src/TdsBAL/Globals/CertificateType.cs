/*
 * Certificate type codes kept as strings; compare by value, since field names differ from the
 * text.
 */
namespace TdsBAL.Globals
{
    public struct CertificateType 
    { 
        public const string A16 = "16A";
        public const string D27 = "27D"; 
    }
}
