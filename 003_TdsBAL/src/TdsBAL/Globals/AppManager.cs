/*
 * Holds application-wide settings as static properties backed by DataStore. Global and Local slots
 * hold in-memory state, while File-storage keys are persisted. LoadConfigFile populates most
 * properties: it reads Configure.GetConfig, finds sensitive entries by their encrypted key names,
 * decrypts them and pushes them through the setters. Setting DatabaseName or CurrentDatabase
 * rebuilds the database configuration as a side effect. Bill-related flags prefix their keys with
 * BillKey, so each database in multi-database mode gets its own set.
 */
using System;
using System.Linq;
using System.Data;
using System.Configuration;
using System.IO;

using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;

// using TdsBAL.Data; (namespace not in the project)
// using TdsBAL.BusinessObjects; (namespace not in the project)
using TdsBAL.Configurator;
using HelperLib.Data;
using HelperLib.Store;
// using TdsBAL.Forms; (namespace not in the project)
// using TdsBAL.Res; (namespace not in the project)
using System.Management;
using HelperLib;
using SensysDLLImportNameSpace;
using System.Drawing.Imaging;
using System.Net;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Transactions;
using IsolationLevel = System.Transactions.IsolationLevel;
using System.Runtime.Remoting.Contexts;
using System.ComponentModel.Design.Serialization;
// using TdsBAL.PlugIn; (namespace not in the project)

using HelperLib.Conversion;

namespace TdsBAL.Globals
{
	/// <summary>
	/// Every member is static, so the empty constructor is never needed to use the settings.
	/// </summary>
	public class AppManager
	{
		public AppManager()
		{
		}

		/// <summary>
		/// LoadConfigFile encrypts plain key names with this key and salt to find entries, then
		/// decrypts their values with the same pair, so both must match whatever wrote the
		/// configuration.
		/// </summary>
		private static string encryptionKey = "Ironbird";
		private static string encryptionSalt  = "Dreamliner";
		/// <summary>
		/// Version returns this string as-is, and VersionNo turns it into an integer.
		/// </summary>
		private static string appVersion = "2.2.9.9";
		public static string ApplicationPath
		{
			get{ return ValueConverter.Str(DataStore.Global["AppPath"]); }
			// Leading and trailing backslashes and spaces are trimmed, so @"C:\App\ " is stored as
			// "C:\App" and callers must add their own separator.
			set{ DataStore.Global["AppPath"] = value.Trim(@"\ ".ToCharArray()); }
		}

		public static string AppName
		{
			get{ return "Source";}
		}

		public static string[] YearList = new string[] 
		{
			"02",
			"03",
			"04",
			"05",
			"06",
			"07",
			"08",
			"09",
			"10",
			"11" 
		};

		public static string AppVersionID
		{
			get{ return "Source";}
		}

		public static string Version
		{
			get{ return appVersion;}
		}

		public static int VersionNo
		{
			get
			{
				return ValueConverter.Int(appVersion.Replace(".", string.Empty));
			}
		}


		public static string FolderName
		{
			// File-storage properties such as this one go through DataStore.Set and Get, while
			// Global and Local values stay in memory.
			set{ DataStore.Set(DataStore.Storage.File, "folder", value);}
			get{ return ValueConverter.Str(DataStore.Get(DataStore.Storage.File, "folder")); }
		}

		public static string CdKey
		{
			set{ DataStore.Set(DataStore.Storage.File, "cdkey", value);}
			get{ return ValueConverter.Str(DataStore.Get(DataStore.Storage.File, "cdkey"));}
		}


		public static string UnlockCode
		{
			set { DataStore.Set(DataStore.Storage.File, "ulkey", value); }
			get { return ValueConverter.Str(DataStore.Get(DataStore.Storage.File, "ulkey")); }
		}

		public static string HDSerial
		{
			set { DataStore.Set(DataStore.Storage.File, "hdserial", value); }
			get { return ValueConverter.Str(DataStore.Get(DataStore.Storage.File, "hdserial")); }
		}

		public static bool IsLicensed
		{
			// Within LoadConfigFile this flag is only ever cleared, never set true.
			set{DataStore.Set(DataStore.Storage.File, "islic", value );}
			get{return ValueConverter.Bool(DataStore.Get(DataStore.Storage.File, "islic"));}
		}

		public static bool InDemoMode
		{
			set { DataStore.Global["demomode"] = value; }
			get { return ValueConverter.Bool(DataStore.Global["demomode"]); }
		}

		public static int TrialsLeft
		{
			set { DataStore.Global["TLeft"] = value;}
			get { return ValueConverter.Int(DataStore.Global["TLeft"]); }
		}

		public static int DemoTANLimit
		{
			get { return 1; }
		}

		public static int DemoBranchLimit
		{
			get { return 1; }
		}

		public static string ConfigUser
		{
			get { return ValueConverter.Str(DataStore.Global["cuser"]); }
			set { DataStore.Global["cuser"] = value; }
		}

		public static string ConfigPassword
		{
			get { return ValueConverter.Str(DataStore.Global["cpass"]); }
			set { DataStore.Global["cpass"] = value; }
		}

		public static DatabaseEngine DatabaseEngine
		{
			// The getter casts the stored object directly. LoadConfigFile always assigns this
			// property, using the enum default when no engine is configured.
			get { return (DatabaseEngine)DataStore.Global["dbengine"]; }
			set { DataStore.Global["dbengine"] = value; }
		}

		public static bool MultiDatabase
		{
			get { return ValueConverter.Bool(DataStore.Global["multidb"]); }
			set { DataStore.Global["multidb"] = value; }
		}

		public static string MultiDatabaseKey
		{
			get { return ValueConverter.Str(DataStore.Global["multidbkey"]); }
			set { DataStore.Global["multidbkey"] = value; }
		}

		public static string ServerName
		{
			get { return ValueConverter.Str(DataStore.Global["svrname"]); }
			set { DataStore.Global["svrname"] = value; }
		}

		public static string DatabaseName
		{
			get { return ValueConverter.Str(DataStore.Global["dbname"]); }
			set 
			{ 
				DataStore.Global["dbname"] = value;
				// Every assignment calls Configure.CreateDbConfiguration. LoadConfigFile assigns
				// this after the server, credential and security settings.
				Configure.CreateDbConfiguration();
			}
		}

		public static string DbUserName
		{
			get 
			{ 
				return ValueConverter.Str(DataStore.Global["dbuser"]); 
			}
			set
			{ 
				DataStore.Global["dbuser"] = value;
			}
		}

		public static string DbPassword
		{
			get 
			{ 
				return ValueConverter.Str(DataStore.Global["dbpass"]); 
			}
			set
			{ 
				DataStore.Global["dbpass"] = value;
			}
		}


		public static bool IntegratedSecurity
		{
			get 
			{
				return ValueConverter.Bool(DataStore.Global["intsec"]);
			}
			set
			{
				DataStore.Global["intsec"] = value;
			}
		}
		public static string CurrentDatabase
		{
			// Kept in Local rather than Global, and like DatabaseName it regenerates the database
			// configuration on every set.
			get { return ValueConverter.Str(DataStore.Local["currdb"]); }
			set
			{
				DataStore.Local["currdb"] = value;
				Configure.CreateDbConfiguration();
			}
		}

		public static string AltConnString
		{
			get { return ValueConverter.Str(DataStore.Global["altconn"]); }
			set { DataStore.Global["altconn"] = value; }
		}

		public static string NewLine
		{
			get { return "\r\n"; }
		}

		public static string DateFormat
		{
			get { return "dd/MM/yyyy"; }
		}

		public static string DbDateFormat
		{
			get { return "yyyy-MM-dd"; }
		}

		public static string DbDateTimeFormat
		{
			get { return "yyyy-MM-dd HH:mm:ss"; }
		}


		public static int IntrestRate
		{
			get { return 18; }
		}

		public static bool PersistVSToFS
		{
			get { return ValueConverter.Bool(DataStore.Get(DataStore.Storage.File, "persvs")); }
			set { DataStore.Set(DataStore.Storage.File, "persvs", value); }
		}

		/// <summary>
		/// Returns null when Proxy is empty. Otherwise it returns a proxy at that address that
		/// bypasses local addresses. A value that is not a valid absolute URI makes new Uri throw.
		/// </summary>
		public static WebProxy GetProxy()
		{
			WebProxy wProxy = null;
			if (Proxy != string.Empty)
			{
				wProxy = new WebProxy();
				wProxy.Address = new Uri(Proxy);
				wProxy.BypassProxyOnLocal = true;
			}

			return wProxy;
		}

		public static string Proxy
		{
			get { return ValueConverter.Str(DataStore.Global["proxyip"]); }
			set { DataStore.Global["proxyip"] = value; }
		}

		/// <summary>
		/// Walks the WMI adapter configurations and takes the first one that has a non-empty MAC
		/// address, whose caption contains "etherne" in any case, and whose service name starts
		/// with NETBIOS or contains NDIS. Returns an empty string if none match.
		/// </summary>
		public static string GetMACID()
		{
			ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
			ManagementObjectCollection moc = mc.GetInstances();
			string mcid = string.Empty;
			foreach (ManagementObject mo in moc)
			{
				if (!ValueConverter.IsEmpty(mo["MACAddress"]))
				{
					if(ValueConverter.Str(mo["Caption"]).ToLower().Contains("etherne"))
					{
						if (ValueConverter.Str(mo["ServiceName"]).ToUpper().StartsWith("NETBIOS")
							|| ValueConverter.Str(mo["ServiceName"]).ToUpper().Contains("NDIS"))
						{
							mcid = ValueConverter.Str(mo["MACAddress"]).ToString();
							// The break skips the Dispose call at the end of the loop body, so the
							// matched object is disposed here instead.
							mo.Dispose();
							break;
						}
					}
				}
				mo.Dispose();
			}
			// Colons are removed, so "00:1A:2B:3C:4D:5E" is returned as "001A2B3C4D5E".
			mcid = mcid.Replace(":", string.Empty);
			return mcid;
		}

		public static string UniqueString
		{
			get { return GetUniqueString(); }
		}

		/// <summary>
		/// One Random is cached in Local and reused. Creating new instances in quick succession can
		/// give them the same time-based seed and so repeat their sequences.
		/// </summary>
		public static Random GetRandom()
		{
			if (DataStore.Local["random"] != null)
				return (Random)DataStore.Local["random"];

			DataStore.Local["random"] = new Random();
			return (Random)DataStore.Local["random"];
		}

		public static string _GetUniqueString()
		{
			return GetRandom().Next(1571123526).ToString() + DateTime.Now.ToString("yyyyMMddHHmmssf");
		}

		public static string GetUniqueString()
		{
			// The first eight GUID bytes become a signed Int64, which can be negative and add a
			// leading '-'. The timestamp then adds tenths of a second, so the result's length
			// varies.
			byte[] bytes = Guid.NewGuid().ToByteArray();

			long salt = BitConverter.ToInt64(bytes, 0);

			return ValueConverter.Str(salt) + DateTime.Now.ToString("yyyyMMddHHmmssf");
		}

		public static string GetUniqueString(bool salted)
		{
			if (!salted)
				return GetUniqueString();
			else
				return GetUniqueString();
		}

		public static bool IsService
		{
			// The comparison upper-cases CdKey, so it ignores case. IsServiceKey applies the same
			// test to any key, and a null argument throws.
			get { return CdKey.ToUpper() == "V93L01993L65JV814L16H9"; }
		}

		public static bool IsServiceKey(string cdkey)
		{
			return cdkey.ToUpper() == "V93L01993L65JV814L16H9";
		}

		/// <summary>
		/// A private copy of the loaded blocking flag. LoadConfigFile sets it and SoftwareBlocked
		/// together, and afterwards only the public flag can be changed from outside.
		/// </summary>
		private static bool SoftwareBlockedBg
		{
			get { return ValueConverter.Bool(DataStore.Global["sblkbg"]); }
			set { DataStore.Global["sblkbg"] = value; }
		}

		public static bool SoftwareBlocked
		{
			get { return ValueConverter.Bool(DataStore.Global["sblk"]); }
			set { DataStore.Global["sblk"] = value; }
		}

		public static bool ServiceBlocked
		{
			get { return ValueConverter.Bool(DataStore.Global[BillKey + "sblk"]); }
		}

		/// <summary>
		/// Returns an empty string in single-database mode and MultiDatabaseKey plus "_" otherwise.
		/// For key "A1", ServiceBlocked reads "A1_sblk". With the empty prefix it reads the same
		/// "sblk" slot as SoftwareBlocked.
		/// </summary>
		public static string BillKey
		{
			get
			{
				if (!MultiDatabase)
					return string.Empty;
				else
					return MultiDatabaseKey + "_";
			}
		}

		/// <summary>
		/// The bill-related getters have no setters in this class and return false, 0 or null until
		/// their BillKey-prefixed Global slots hold values.
		/// </summary>
		public static bool PendingBills
		{
			get { return ValueConverter.Bool(DataStore.Global[BillKey + "blkpb"]); }
		}

		public static bool PendingBillsDontEnforce
		{
			get { return ValueConverter.Bool(DataStore.Global[BillKey + "blkpbdn"]); }
		}

		public static int PendingBillsMaxDays
		{
			get { return ValueConverter.Int(DataStore.Global[BillKey + "pbmaxdays"]); }
		}

		public static DataTable PendingBillsTable
		{
			// A direct cast, so an absent slot gives null and a value of any other type throws
			// InvalidCastException.
			get { return (DataTable)DataStore.Global[BillKey + "pbtable"]; }
		}

		public static bool PendingBillsShown
		{
			// Stored in Local, separate from the Global bill data.
			set { DataStore.Local["pbshown"] = value; }
			get { return ValueConverter.Bool(DataStore.Local["pbshown"]); }
		}

		/// <summary>
		/// Adds SourceKey with its default only when it is missing. An existing value is never
		/// overwritten, and the configuration is saved in every case.
		/// </summary>
		public static void RepairConfigFile(Configuration config)
		{
			KeyValueConfigurationElement sbk = config.AppSettings.Settings["SourceKey"];
			if(sbk == null)
				config.AppSettings.Settings.Add("SourceKey", "UAL0602");
			config.Save();
		}

		/// <summary>
		/// For any entry that is absent, the matching setter is skipped and the property keeps its
		/// earlier value. The exceptions are IsLicensed, FolderName and DatabaseEngine, which are
		/// always assigned.
		/// </summary>
		public static void LoadConfigFile()
		{
			Configuration tkConfig = Configure.GetConfig();
			KeyValueConfigurationElement sbk = tkConfig.AppSettings.Settings["SourceKey"];

			KeyValueConfigurationElement fi = tkConfig.AppSettings.Settings["folder"];

			// Sensitive entries are stored under encrypted names, so each lookup encrypts the
			// plain name first. Plain names such as "folder" or "svr" are looked up directly.
			KeyValueConfigurationElement ri = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("tleft", encryptionKey, encryptionSalt)];

			KeyValueConfigurationElement sb = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("sblk", encryptionKey, encryptionSalt)];

			KeyValueConfigurationElement ki = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("lickey", encryptionKey, encryptionSalt)];

			KeyValueConfigurationElement cd = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("cdkey", encryptionKey, encryptionSalt)];

			KeyValueConfigurationElement ui = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("ulkey", encryptionKey, encryptionSalt)];

			KeyValueConfigurationElement pi = tkConfig.AppSettings.Settings["svrtype"];

			KeyValueConfigurationElement svri = tkConfig.AppSettings.Settings["svr"];

			KeyValueConfigurationElement cui = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("cuser", encryptionKey, encryptionSalt)];
			KeyValueConfigurationElement cpi = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("cpass", encryptionKey, encryptionSalt)];

			KeyValueConfigurationElement pvsfsi = tkConfig.AppSettings.Settings["persvs"];

			KeyValueConfigurationElement dbname = tkConfig.AppSettings.Settings["dbname"];

			KeyValueConfigurationElement duser = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("appuser", encryptionKey, encryptionSalt)];
			KeyValueConfigurationElement dpass = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("appuserpass", encryptionKey, encryptionSalt)];
			KeyValueConfigurationElement altConn = tkConfig.AppSettings.Settings["altconn"];

			KeyValueConfigurationElement intsec = tkConfig.AppSettings.Settings["intsec"];
			
			KeyValueConfigurationElement mdb = tkConfig.AppSettings.Settings[ValueConverter.Encrypt("multidb", encryptionKey, encryptionSalt)];
			KeyValueConfigurationElement proxy = tkConfig.AppSettings.Settings["proxyip"];

			if (cui != null)
				ConfigUser = ValueConverter.Decrypt(cui.Value, encryptionKey, encryptionSalt);

			if (cpi != null)
				ConfigPassword = ValueConverter.Decrypt(cpi.Value, encryptionKey, encryptionSalt);

			if (ri != null)
				TrialsLeft = ValueConverter.Int(ValueConverter.Decrypt(ri.Value, encryptionKey, encryptionSalt));

			if (sb != null)
			{
				// Blocking is switched on only when the decrypted value equals the fixed marker.
				// Any other decrypted text sets both flags to false.
				SoftwareBlockedBg = (ValueConverter.Decrypt(sb.Value, encryptionKey, encryptionSalt) == "rain" ? true : false);
				SoftwareBlocked = SoftwareBlockedBg;
			}

			// Licensing is cleared when either the unlock-code entry or the CD-key entry is
			// missing. When both exist, IsLicensed is left unchanged.
			if ((ki == null) || (cd == null))
				IsLicensed = false;

			if (cd != null)
				CdKey = ValueConverter.Decrypt(cd.Value, encryptionKey, encryptionSalt);

			if (ki != null)
				UnlockCode = ValueConverter.Decrypt(ki.Value, encryptionKey, encryptionSalt);

			// When the entry is absent, the folder falls back to "Acquisition" and that value is
			// persisted through File storage.
			if (ui != null)
				FolderName = ValueConverter.Decrypt(ui.Value, encryptionKey, encryptionSalt);
			else
				FolderName = "Acquisition";
			if (pvsfsi != null)
				PersistVSToFS = ValueConverter.Bool(pvsfsi.Value);

			// Reset first so that an absent entry, or a name other than sqlserver or mysql in any
			// case, leaves the enum default.
			DatabaseEngine = default(DatabaseEngine);
			if (pi != null)
			{
				switch (ValueConverter.Str(pi.Value).ToLower())
				{
					case "sqlserver":
						DatabaseEngine = DatabaseEngine.SqlServer;
						break;
					case "mysql":
						DatabaseEngine = DatabaseEngine.MySql;
						break;
					default:
						DatabaseEngine = default(DatabaseEngine);
						break;
				}
			}

			// This decides the BillKey prefix, so it has to be loaded before any bill-related
			// getter is read.
			if (mdb != null)
				MultiDatabase = ValueConverter.Bool(ValueConverter.Decrypt(mdb.Value, encryptionKey, encryptionSalt)); 

			if (svri != null)
				ServerName = ValueConverter.Str(svri.Value);

			if (duser != null)
				DbUserName = ValueConverter.Decrypt(duser.Value, encryptionKey, encryptionSalt);

			if (dpass != null)
				DbPassword = ValueConverter.Decrypt(dpass.Value, encryptionKey, encryptionSalt);

			// Blank values are ignored, so an empty entry does not overwrite a connection string
			// set earlier.
			if (altConn != null && ValueConverter.IsBlank(altConn.Value) == false)
				AltConnString = ValueConverter.Str(altConn.Value);

			if (intsec != null)
				IntegratedSecurity = ValueConverter.Bool(intsec.Value);

			// Assigned after the server, credential and security values, and each assignment
			// triggers Configure.CreateDbConfiguration.
			if (dbname != null)
				DatabaseName = ValueConverter.Str(dbname.Value);

			if (proxy != null)
				Proxy = ValueConverter.Str(proxy.Value);
		}
	}
}
