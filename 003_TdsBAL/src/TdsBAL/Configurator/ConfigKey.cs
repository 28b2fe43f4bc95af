/*
 * Names of the licence settings that RegisterSoft writes; AppManager.LoadConfigFile reads them back
 * under the same names ("cdkey", "lickey", "tleft").
 */
namespace TdsBAL.Configurator
{
    public static class ConfigKey
    {
        public const string ConfigKey_CdKey = "cdkey";
        public const string ConfigKey_UnlockCode = "lickey";
        public const string ConfigKey_TrialsLeft = "tleft";
    }
}
