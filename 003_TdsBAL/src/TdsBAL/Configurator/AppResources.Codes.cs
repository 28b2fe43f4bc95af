/*
 * Resource codes of the demo branch and demo TAN resources (the row keys of the resource table),
 * and the hardware key the licence component gets in service mode.
 */
namespace TdsBAL.Configurator
{
    public partial class AppResources
    {
        public const string DEMOBRANCH = "DEMOBRANCH";
        public const string DEMOTAN = "DEMOTAN";
        public const string TESTKEY = "TESTKEY";
    }
}
