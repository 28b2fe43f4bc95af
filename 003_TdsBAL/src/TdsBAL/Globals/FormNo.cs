/*
 * Return form numbers kept as strings; compare by value, since field names differ from the text.
 */
namespace TdsBAL.Globals
{
    public struct FormNo 
    { 
        public const string Q26 = "26Q";
        public const string Q27 = "27Q";
        public const string QE27 = "27EQ"; 
    }
}
