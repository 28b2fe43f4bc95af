/*
 * Short role codes stored as strings. The codes run from one to three letters, and no two are
 * equal, so a role is found by its exact value.
 */
namespace TdsBAL.Globals
{
    public struct SytemRolesList
    {
        public const string SuperAdmin = "SA";
        public const string Admin = "A";
        public const string User = "U";
        public const string Employee = "E";
        public const string Manager = "M";
        public const string External = "EXT";
        public const string InternalAdmin = "IA";
        public const string VacancyRequisitionOfficer = "VRO";
        public const string HiringManager = "HM";
        public const string ExternalHiringAgency = "EHA";
        public const string ExternalClient = "EC";
    }
}
