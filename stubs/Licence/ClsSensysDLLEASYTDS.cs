// Stand-in for the licence server's registration component PrjSensysDLLEasyTDS (COM), written from
// the project's calls. It always refuses: keys and unlock codes are invalid, the company is not
// registered, no machine code or unlock code is issued and the disk serial is empty.
using System.Runtime.InteropServices;

namespace PrjSensysDLLEasyTDS
{
    [ComImport, Guid("5D1E7A0C-3B8F-4E2A-9C61-0A7F2B9E4D10"), CoClass(typeof(ClsSensysDLLEASYTDSClass))]
    public interface ClsSensysDLLEASYTDS
    {
        string piHash { get; set; }
        string PiAccount { get; set; }
        string SensysRegPwd { get; set; }
        bool DebugMode { get; set; }
        string HDSN { get; set; }
        bool IsValidKey(string cdKey);
        void IsValidUnlockCode(string cdKey, string unlockCode, ref string result);
        string GetSerNo();
        string GetMachineCode(string cdKey);
        void isCompanyResourceUnlockCodeValid(string companyGuid, string resCode, string resUnlockCode, ref string validFlag, ref string info);
        void GenerateCompanyMachineCode(string companyGuid, string cdKey, ref string errMsg, ref string machineCode);
        void isCompanyUnlockCodeValid(string resCode, string unlockCode, ref string errMsg);
    }

    public class ClsSensysDLLEASYTDSClass : ClsSensysDLLEASYTDS
    {
        internal const string Refused = "Not registered";

        public string piHash { get; set; }
        public string PiAccount { get; set; }
        public string SensysRegPwd { get; set; }
        public bool DebugMode { get; set; }
        public string HDSN { get; set; }

        public bool IsValidKey(string cdKey)
        {
            return false;
        }

        // "-1" would mean valid
        public void IsValidUnlockCode(string cdKey, string unlockCode, ref string result)
        {
            result = "0";
        }

        public string GetSerNo()
        {
            return string.Empty;
        }

        public string GetMachineCode(string cdKey)
        {
            return string.Empty;
        }

        public void isCompanyResourceUnlockCodeValid(string companyGuid, string resCode, string resUnlockCode, ref string validFlag, ref string info)
        {
            validFlag = Refused;
            info = "0";
        }

        public void GenerateCompanyMachineCode(string companyGuid, string cdKey, ref string errMsg, ref string machineCode)
        {
            errMsg = Refused;
            machineCode = string.Empty;
        }

        public void isCompanyUnlockCodeValid(string resCode, string unlockCode, ref string errMsg)
        {
            errMsg = Refused;
        }
    }
}
