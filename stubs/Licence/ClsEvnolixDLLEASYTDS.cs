// Stand-in for the licence server's company activation component PrjEvnolixDLLEasyTDS (COM),
// written from the project's calls. It always refuses: every check answers "false", no machine
// code is generated and every resource limit is zero.
namespace PrjEvnolixDLLEasyTDS
{
    public class ClsEvnolixDLLEASYTDSClass
    {
        // "true" would mean valid
        private const string Refused = "false";

        public string EvnolixRegPwd { get; set; }
        public bool DebugMode { get; set; }
        public string HDSN { get; set; }

        public void isCompanyMachineCodeValid(string companyGuid, string cdKey, string machineCode, ref string result)
        {
            result = Refused;
        }

        public void GenerateCompanyMachineCode(string companyGuid, string cdKey, ref string result, ref string machineCode)
        {
            result = Refused;
            machineCode = string.Empty;
        }

        public void isCompanyUnlockCodeValid(string machineCode, string unlockCode, ref string result)
        {
            result = Refused;
        }

        public void isCompanyResourceUnlockCodeValid(string companyGuid, string resCode, string resUnlockCode, ref string result, ref string decodedLimit)
        {
            result = Refused;
            decodedLimit = "0";
        }
    }
}
