/*
 * Holds default setting strings, reads and writes the executable's appSettings, and turns a
 * machine fingerprint into an encrypted token. The clsMainRegistry constructor collects selected
 * WMI properties of the computer product and operating system into a text block. It keeps the
 * operating-system class path as a passphrase, and the instance Encrypt() passes both to the
 * shared Rijndael routine. Decrypt reverses the static Encrypt(str, pass) when given the same
 * passphrase. Every settings method reopens the configuration file, so later reads see values
 * written by SetParam.
 */
using System;
using System.Text;

namespace kiCommonType {
    public class kiParamItem {
        public kiParamItem() {
        }

        /// <summary>
        /// Boolean settings are kept as text; GetBoolParam accepts only the exact lowercase true.
        /// </summary>
        public static String param_KLADRConvCP         = "True";
        public static String param_PathMapServer       = @"C:\Map\";
        public static String param_PathMapLocal        = @"C:\Map\";
        public static String param_ImageFormat         = "PNG";
        public static String param_SmallTitle          = "false";
        public static String param_NewZUCurrent        = "true";
        public static String param_Delay1Page          = "2000";
        public static String param_Delay50Page         = "5000";
        public static String param_ViewBack            = "Y";
        public static String param_login               = "ZUDADMIN";
        public static String param_UseObjectLand       = "false";
        public static String param_OL_GDB              = "Talvera";
        public static String param_OL_THEME            = "Main";
        public static String param_OL_MAP              = "Obbetor";
        public static String param_FullKN              = "false";
        public static String param_Dyrka               = "false";
        public static String param_ConturPart          = "false";
        public static String param_GraphicUseMod       = "NONE";
        public static String param_Default_Path        = string.Empty;
    }
        
    public class clsMainRegistry {
        /// <summary>
        /// Fingerprint text made of Name:value lines, one per selected property.
        /// </summary>
        private String keby = String.Empty;
        /// <summary>
        /// WMI path of the Win32_OperatingSystem class, which Encrypt() uses as the passphrase.
        /// </summary>
        private String strParent = String.Empty;
        public String GetId { get { return keby; } }

        public clsMainRegistry() {
            String strinfo = String.Empty;
            System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_ComputerSystemProduct");
            mc.Options.UseAmendedQualifiers = true;
            System.Management.PropertyDataCollection pdc = mc.Properties;
            foreach (System.Management.PropertyData item in pdc) {
                // Properties arrive in the collection's own order, not the order tested here; if
                // there are several instances, their values are joined on one line.
                if ((item.Name == "Name") || (item.Name == "UUID")) {
                    strinfo += item.Name + ":";
                    foreach (System.Management.ManagementObject mo in mc.GetInstances()) {
                        strinfo = strinfo + mo.Properties[item.Name.ToString()].Value;
                    }
                    strinfo += System.Environment.NewLine;
                }
            }
            mc = new System.Management.ManagementClass("Win32_OperatingSystem");
            strParent = mc.Path.Path;

            mc.Options.UseAmendedQualifiers = true;
            pdc = mc.Properties;
             foreach (System.Management.PropertyData item in pdc) {
                 if ((item.Name == "Caption") || (item.Name == "CSName") || (item.Name == "InstallDate") || (item.Name == "SerialNumber")) {
                    strinfo += item.Name + ":";
                    foreach (System.Management.ManagementObject mo in mc.GetInstances())
                        strinfo = strinfo + mo.Properties[item.Name.ToString()].Value;
                    strinfo += System.Environment.NewLine;
                }
            }
            keby = strinfo;
        }
        
        /// <summary>
        /// Returns true when the key exists and, if notempty is set, also has a non-empty value; a
        /// missing key gives an empty value and false.
        /// </summary>
        public static Boolean GetParam(String name, out String value, Boolean notempty) {
            Boolean bRes = false;
            System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (conf.AppSettings.Settings[name] != null) {
                value = conf.AppSettings.Settings[name].Value;
                if (notempty)
                    bRes = !string.IsNullOrEmpty(value);
                else bRes = true;
            } else
                value = string.Empty;
            return bRes;
        }

        /// <summary>
        /// Case-sensitive: only the exact text true gives true; a missing key gives false.
        /// </summary>
        public static Boolean GetBoolParam(String name) {
            Boolean bRes = false;
            System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (conf.AppSettings.Settings[name] != null) {
                bRes = conf.AppSettings.Settings[name].Value == "true";
            }
            return bRes;
        }


        public static Boolean GetChangeXYParam(String name) {
            Boolean bRes = false;
            System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (conf.AppSettings.Settings[name] != null) {
                bRes = conf.AppSettings.Settings[name].Value == "yes";
            }
            return bRes;
        }
        /// <summary>
        /// Defaults to true and becomes false only for the exact values yes or no; &amp; on two
        /// bools acts as a plain AND. A missing key or a value like maybe both give true.
        /// </summary>
        public static Boolean GetCheckXYParam(String name) {
            Boolean bRes = true;
            System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (conf.AppSettings.Settings[name] != null) {
                bRes = (conf.AppSettings.Settings[name].Value != "yes" & conf.AppSettings.Settings[name].Value != "no" );
            }
            return bRes;
        }


        /// <summary>
        /// Updates or adds the key, then saves the modified sections back to the executable's
        /// .config file, which needs write access to it.
        /// </summary>
        public static void SetParam(String name, String value) {
            System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (conf.AppSettings.Settings[name] != null)
                conf.AppSettings.Settings[name].Value = value;
            else
                conf.AppSettings.Settings.Add(name, value);
            conf.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }
        
        public String Encrypt() {
            return Convert.ToBase64String(Encrypt(System.Text.Encoding.UTF8.GetBytes(keby), strParent));
        }

        /// <summary>
        /// Returns an empty string for empty input or on any failure, including bad Base64 or a
        /// wrong passphrase, because the catch swallows every exception.
        /// </summary>
        public static String Decrypt(String str, String pass) {
	        String err = String.Empty;
	        if ((!String.IsNullOrEmpty(str)) & (!String.IsNullOrEmpty(pass))) {
		        try {
			        // Decryption runs lazily as ReadToEnd pulls data, so padding errors from a
			        // wrong passphrase surface inside the try.
			        System.Security.Cryptography.CryptoStream objTf = InternalDecrypt(Convert.FromBase64String(str), pass);
			        System.IO.StreamReader objSr = new System.IO.StreamReader(objTf);
			        err = objSr.ReadToEnd();
			        objTf.Close();
			        objTf.Dispose();
			        objSr.Close();
			        objSr.Dispose();
		        } catch {
		        }
	        }
	        return err;
        }
        public static String Encrypt(String str, String pass) {
	        return Convert.ToBase64String(Encrypt(System.Text.Encoding.UTF8.GetBytes(str), pass));
        }
        /// <summary>
        /// Encrypts the bytes in key with a 16-byte key that PasswordDeriveBytes derives from value
        /// without salt, plus the same fixed IV that InternalDecrypt uses, so equal input and
        /// passphrase always give equal output.
        /// </summary>
        private static Byte[] Encrypt(Byte[] key, String value) {
	        System.Security.Cryptography.SymmetricAlgorithm mCSP = System.Security.Cryptography.Rijndael.Create();
	        System.Security.Cryptography.ICryptoTransform ct = mCSP.CreateEncryptor(new System.Security.Cryptography.PasswordDeriveBytes(value, null).GetBytes(16), new Byte[16]);
	        System.IO.MemoryStream ms = new System.IO.MemoryStream();
	        System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, ct, System.Security.Cryptography.CryptoStreamMode.Write);
	        cs.Write(key, 0, key.Length);
	        // Writes the final padded block; without it, ToArray would miss the last block.
	        cs.FlushFinalBlock();
	        Byte[] output = ms.ToArray();
	        ms.Close();
	        ms.Dispose();
	        cs.Close();
	        cs.Dispose();
	        ct.Dispose();
	        return output;
        }
        /// <summary>
        /// Returns an unread stream over the ciphertext, which the caller must read and dispose.
        /// </summary>
        private static System.Security.Cryptography.CryptoStream InternalDecrypt(Byte[] key, String value) {
	        System.Security.Cryptography.SymmetricAlgorithm mCSP = System.Security.Cryptography.Rijndael.Create();
	        System.Security.Cryptography.ICryptoTransform ct = mCSP.CreateDecryptor(new System.Security.Cryptography.PasswordDeriveBytes(value, null).GetBytes(16), new Byte[16]);
	        System.IO.MemoryStream ms = new System.IO.MemoryStream(key);
	        return new System.Security.Cryptography.CryptoStream(ms, ct, System.Security.Cryptography.CryptoStreamMode.Read);
        }
        /// <summary>
        /// True when today's local date lies between ds and de inclusive; time parts are ignored,
        /// so ds and de both set to today give true.
        /// </summary>
        public static Boolean Dfgt(DateTime ds, DateTime de) {
            Boolean fl = true;
            fl &= DateTime.Now.Date <= de.Date;
            fl &= DateTime.Now.Date >= ds.Date;
            return fl;
        }
    }
}
