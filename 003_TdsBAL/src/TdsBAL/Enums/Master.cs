/*
 * Numbers five master record kinds with explicit values from 0 to 4.
 */
namespace TdsBAL.Enums
{
    public enum Master
    {
        Region = 0,
        Branch = 1,
        Bank_branch = 2,
        Deductee = 3,
        Tan_registration= 4,
    }
}
