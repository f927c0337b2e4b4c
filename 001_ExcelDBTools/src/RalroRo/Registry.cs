namespace RalroRo
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Serialization;
    using Microsoft.VisualBasic;
    using Microsoft.Win32;

    /// <summary>
    /// Static helpers for the per-user settings hive, the spreadsheet and mail options keys,
    /// provider detection and string encryption; all state is static and shared across callers.
    /// </summary>
    internal class registry
    {
        /// <summary>
        /// Passed as the password to the AES helpers; values written with encryption can only be
        /// read back with the same key.
        /// </summary>
        private static string mykey = "KEY_PLACEHOLDER";

        // Use this key to save all settings in
        private static string CNSTregistryhive = "SOFTWARE\\dravitra.com\\exceldbtools\\values\\";

        /// <summary>
        /// The $version token is replaced with the caller's version string before the key is
        /// opened, so "14.0" yields SOFTWARE\Microsoft\Office\14.0\Excel\Options\.
        /// </summary>
        private static string CNSTEXCELregistryhive = "SOFTWARE\\Microsoft\\Office\\$version\\Excel\\Options\\";

        public static bool isExcelOledbProviderInstalled = false;

        public static string ExcelOledbProviderRegistry = "";

        private static string CNSTOUTLOOKregistryhive = "SOFTWARE\\Microsoft\\Office\\$version\\Outlook\\";

        /// <summary>
        /// Scans HKLM\SOFTWARE\Classes for ACE or Jet OLEDB ProgIDs and sets the static provider
        /// flags on a hit; returns false both when none is found and when the scan throws.
        /// </summary>
        internal static bool testReadRegistryValuesForOledbAccessProvider()
        {
            bool result = false;
            string providerAvailable = string.Empty;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes");
                if (key != null)
                {
                    string[] myStringArray = key.GetSubKeyNames();
                    foreach (string str in myStringArray)
                    {
                        // Contains rather than equality, so versioned names like a ".12.0" suffix
                        // also match; every match is logged and the last one wins for
                        // ExcelOledbProviderRegistry.
                        if (str.Contains("Microsoft.ACE.OLEDB") || str.Contains("Microsoft.Jet.OLEDB"))
                        {
                            result = true;

                            // The stored path reads "...\Classes\Microsoft.ACE.OLEDB...".
                            ExcelOledbProviderRegistry = string.Format("{0}\\{1}", key.Name, str);
                            isExcelOledbProviderInstalled = true;

                            MMDerros.error_handler(ExcelOledbProviderRegistry);
                        }
                    }
                }
            }
            catch
            {
                // The flags set before an exception stay as they were; only the return value is
                // reset.
                result = false;
            }

            return result;
        }

        public static void excelType()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey("Excel.Application");
        }

        /// <summary>
        /// Writes a string value under the current user's options key for the given version;
        /// returns "" on success, "ERROR" when the key does not exist (it is never created), or the
        /// exception message.
        /// </summary>
        public static string writeMicrosoftregistry_value(string excelVersion, string inregkey, string invalue)
        {
            try
            {
                RegistryKey regkey = null;

                // Opened writable, so access denied surfaces as an exception and is returned as
                // its message.
                regkey = Registry.CurrentUser.OpenSubKey(CNSTEXCELregistryhive.Replace("$version", excelVersion), true);
                if (regkey != null)
                {
                    regkey.SetValue(inregkey, invalue);
                    regkey.Close();
                }
                else
                {
                    return "ERROR";
                }
            }
            catch (Exception err)
            {
                MMDerros.error_handler(err.Message, err, new StackTrace(true));
                return err.Message;
            }

            return "";
        }

        /// <summary>
        /// Deletes one value from the options key; invalue is not used. DeleteValue throws when the
        /// value is absent, which is returned as the exception message.
        /// </summary>
        public static string removeMicrosoftregistry_value(string excelVersion, string inregkey, string invalue)
        {
            try
            {
                RegistryKey regkey = null;
                string s = CNSTEXCELregistryhive.Replace("$version", excelVersion); // REPLACE $VERSION
                regkey = Registry.CurrentUser.OpenSubKey(s, true);
                if (regkey != null)
                {
                    regkey.DeleteValue(inregkey);
                    regkey.Close();
                }
                else
                {
                    return "ERROR";
                }
            }
            catch (Exception err)
            {
                MMDerros.error_handler(err.Message, err, new StackTrace(true));
                return err.Message;
            }

            return "";
        }

        /// <summary>
        /// Reads from HKLM, not the current user, and returns "NOREG" when the version key is
        /// absent so callers can tell a missing key from a missing value.
        /// </summary>
        public static string ReadMicrosoftRegistryValueOutlook(string excelVersion, string inregkey, string none_val)
        {
            RegistryKey userRoot;
            RegistryKey searchSubKey;
            string valfrmreg;

            string myregsubkey = CNSTOUTLOOKregistryhive.Replace("$version", excelVersion);
            userRoot = Registry.LocalMachine;
            searchSubKey = userRoot.OpenSubKey(myregsubkey, false);
            if (searchSubKey == null)
            {
                return "NOREG";
            }

            try
            {
                // A non-string value makes the cast throw, which falls back to none_val.
                valfrmreg = (string)searchSubKey.GetValue(inregkey, none_val);
            }
            catch
            {
                valfrmreg = none_val;
            }

            return valfrmreg;
        }

        /// <summary>
        /// Same contract as the Outlook reader but under HKCU: "NOREG" for a missing key, none_val
        /// for a missing or non-string value.
        /// </summary>
        public static string ReadMicrosoftRegistryValue(string excelVersion, string inregkey, string none_val)
        {
            RegistryKey userRoot;
            RegistryKey searchSubKey;
            string valfrmreg;

            string myregsubkey = CNSTEXCELregistryhive.Replace("$version", excelVersion);
            userRoot = Registry.CurrentUser;
            searchSubKey = userRoot.OpenSubKey(myregsubkey, false);
            if (searchSubKey == null)
            {
                return "NOREG";
            }

            try
            {
                valfrmreg = (string)searchSubKey.GetValue(inregkey, none_val);
            }
            catch
            {
                valfrmreg = none_val;
            }

            return valfrmreg;
        }

        /// <summary>
        /// Reads one value below the application's hive; none_val is returned for a missing key, a
        /// non-string value or a decryption failure.
        /// </summary>
        public static string read_registry_value(string regsubdir, string inregkey, string none_val, bool withdecryption = false)
        {
            // read the value for the from a specific registry subdirectory -- this only reads the first level of directory
            string tempregsubdir = string.Empty;

            RegistryKey userRoot;
            RegistryKey searchSubKey;

            string regsubdir_temp = CNSTregistryhive + regsubdir;

            userRoot = Registry.CurrentUser;

            searchSubKey = userRoot.OpenSubKey(regsubdir_temp, false);

            string returnv;

            if (searchSubKey == null)
            {
                returnv = none_val;
            }
            else
            {
                try
                {
                    returnv = (string)searchSubKey.GetValue(inregkey, none_val);

                    if (withdecryption)
                    {
                        // Empty values are returned as stored because the encrypt helper refuses
                        // empty input, so they were written unencrypted.
                        if (!string.IsNullOrEmpty(returnv))
                        {
                            // A value written without encryption fails base64 or padding checks
                            // here and falls back to none_val, not to the raw text.
                            returnv = decryptStringFromString_AES(returnv, mykey);
                        }
                    }
                }
                catch
                {
                    returnv = none_val;
                }
                searchSubKey.Close();
            }

            return returnv;
        }

        /// <summary>
        /// Takes a full path relative to HKCU. A missing key leaves searchSubKey null; the
        /// resulting exception is caught and none_val returned.
        /// </summary>
        public static string read_any_registry_value(string regDir, string inregkey, string none_val)
        {
            RegistryKey userRoot;
            RegistryKey searchSubKey;

            string regsubdir_temp = regDir;

            userRoot = Registry.CurrentUser;

            searchSubKey = userRoot.OpenSubKey(regsubdir_temp, false);

            try
            {
                return (string)searchSubKey.GetValue(inregkey, none_val);
            }
            catch
            {
                return none_val;
            }
        }

        /// <summary>
        /// Walks the hive path one segment at a time, creating any missing key, then writes the
        /// value into the deepest one; returns "" or the exception message.
        /// </summary>
        public static string write_registry_value(string regsubdir, string inregkey, string invalue, bool withencryption = false)
        {
            // write the value for the from a specific registry subdirectory -- this only reads the first level of directory

            try
            {
                RegistryKey regkey = null;
                RegistryKey regkeyparent = null;

                // CNSTregistryhive ends with a backslash, so the split gives an empty segment
                // between hive and regsubdir; a trailing backslash in regsubdir adds one at the
                // end.
                string[] subdirs = (CNSTregistryhive + regsubdir).Split('\\');
                string regsubdir_temp = null;

                for (int i = 0; i < subdirs.Length; i++)
                {
                    if (!string.IsNullOrEmpty(regsubdir_temp))
                    {
                        regsubdir_temp = regsubdir_temp + "\\";
                    }

                    regsubdir_temp = regsubdir_temp + subdirs[i];

                    try
                    {
                        regkey = Registry.CurrentUser.OpenSubKey(regsubdir_temp, true);
                        if (regkey == null)
                        {
                            // The first segment must already be openable, because regkeyparent is
                            // still null then; failures here are logged per segment and the loop
                            // continues.
                            regkeyparent.CreateSubKey(subdirs[i]).Close();
                            regkeyparent.Close();
                            // Reopened writable after creation so the next segment and the final
                            // SetValue can write through it.
                            regkeyparent = Registry.CurrentUser.OpenSubKey(regsubdir_temp, true);
                        }
                        else
                        {
                            regkeyparent?.Close();
                            regkeyparent = regkey;
                        }
                    }
                    catch (Exception ex)
                    {
                        MMDerros.error_handler("wrv: " + CNSTregistryhive + regsubdir + " " + ex.Message);
                    }
                }

                // Empty values are stored in plain form, matching the reader's skip of decryption
                // for empty strings.
                if (withencryption && !string.IsNullOrEmpty(invalue))
                {
                    regkeyparent.SetValue(inregkey, encryptStringToString_AES(invalue, mykey));
                }
                else
                {
                    regkeyparent.SetValue(inregkey, invalue);
                }
                regkeyparent.Close();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "";
        }

        /// <summary>
        /// Derives both key and IV from the password and a fixed salt, so the same input always
        /// gives the same base64 output.
        /// </summary>
        public static string encryptStringToString_AES(string plainText, string password)
        {
            //
            // https://stackoverflow.com/questions/27645527/aes-encryption-on-large-files
            //
            // Check arguments.

            // Create a password: Symmetric key generator
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));

            // Create a key: Symmetric key generator, works with 128, 192 & 256 bit
            byte[] key = pdb.GetBytes(32);

            // Create the initialization vector: Symmetric Key generator:  But we double it since it is 128 bit (16 bytes)
            byte[] IV = pdb.GetBytes(16);

            // Null or empty text throws, so callers must check before encrypting.
            if (plainText == null || plainText.Length <= 0)
            {
                throw new ArgumentNullException("plainText");
            }

            if (key == null || key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            // Declare the RijndaelManaged object
            // used to encrypt the data.
            RijndaelManaged aesAlg = null;
            MemoryStream msEncrypt = null;
            CryptoStream csEncrypt = null;
            StreamWriter swEncrypt = null;

            try
            {
                // Create a RijndaelManaged object
                // with the specified key and IV.
                aesAlg = new RijndaelManaged();
                aesAlg.Key = key;
                aesAlg.IV = IV;
                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
                // Create the streams used for encryption.
                msEncrypt = new MemoryStream();
                csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
                swEncrypt = new StreamWriter(csEncrypt);
                {
                    //Write all data to the stream.
                    swEncrypt.Write(plainText);
                }
            }
            finally
            {
                // Clean things up.
                // Close the streams.
                if (swEncrypt != null)
                {
                    // Closing the writer flushes through the CryptoStream, which writes the final
                    // padded block; ToArray after Close still returns the full buffer.
                    swEncrypt.Close();
                }

                if (csEncrypt != null)
                {
                    csEncrypt.Close();
                }

                if (msEncrypt != null)
                {
                    msEncrypt.Close();
                }
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                {
                    aesAlg.Clear();
                }
            }

            // Return the encrypted bytes from the memory stream.
            return Convert.ToBase64String(msEncrypt.ToArray());
        }

        /// <summary>
        /// Mirrors the encryptor: the same password gives the same key then IV. Bad base64 or a
        /// wrong key throws to the caller.
        /// </summary>
        public static string decryptStringFromString_AES(string encryptedvalue, string password)
        {
            //
            // https://stackoverflow.com/questions/27645527/aes-encryption-on-large-files
            //
            // Check arguments.
            byte[] cipherText = Convert.FromBase64String(encryptedvalue);

            // Create a password: Symmetric key generator
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));

            // Create a key: Symmetric key generator, works with 128, 192 & 256 bit
            byte[] key = pdb.GetBytes(32);

            // Create the initialization vector: Symmetric Key generator:  But we double it since it is 128 bit (16 bytes)
            byte[] IV = pdb.GetBytes(16);

            if (cipherText == null || cipherText.Length <= 0)
            {
                throw new ArgumentNullException("cipherText");
            }

            if (key == null || key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            // Declare the RijndaelManaged object
            // used to decrypt the data.
            RijndaelManaged aesAlg = null;
            MemoryStream msDecrypt = null;
            CryptoStream csDecrypt = null;
            StreamReader srDecrypt = null;

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            try
            {
                // Create a RijndaelManaged object
                // with the specified key and IV.
                aesAlg = new RijndaelManaged();
                aesAlg.Key = key;
                aesAlg.IV = IV;
                // Create a decryptor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                msDecrypt = new MemoryStream(cipherText);
                csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
                srDecrypt = new StreamReader(csDecrypt);

                plaintext = srDecrypt.ReadToEnd();
            }
            finally
            {
                // Clean things up.

                // Close the streams.
                if (srDecrypt != null)
                {
                    srDecrypt.Close();
                }

                if (csDecrypt != null)
                {
                    csDecrypt.Close();
                }

                if (msDecrypt != null)
                {
                    msDecrypt.Close();
                }

                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                {
                    aesAlg.Clear();
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Removes every U+0000 character. InStr is 1-based, so a hit at position n drops character
        /// n-1 of the zero-based string.
        /// </summary>
        public static string StripNullCharacters(string vstrStringWithNulls)
        {
            int lintPosition; // Current Position of the first null character
            string strReturn; // The String with the Nulls stripped out
            lintPosition = 1;
            strReturn = vstrStringWithNulls;
            while (lintPosition > 0)
            {
                // The search runs on the original string while positions index the shrinking copy,
                // so after the first removal later nulls are cut at shifted positions.
                lintPosition = Strings.InStr(lintPosition, vstrStringWithNulls, Convert.ToChar(0).ToString(), CompareMethod.Binary);
                if (lintPosition > 0)
                {
                    strReturn = Strings.Left(strReturn, lintPosition - 1) + Strings.Right(strReturn, strReturn.Length - lintPosition);
                }

                if (lintPosition > strReturn.Length)
                {
                    break;
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Older scheme with a fixed IV and the key forced to 32 ASCII characters, for example
        /// "abc" padded with 29 "X" characters; paired with DecryptString128Bit.
        /// </summary>
        public static string EncryptString128Bit(string vstrTextToBeEncrypted, string vstrEncryptionKey)
        {
            byte[] bytValue = null;
            byte[] bytKey = null;
            byte[] bytEncoded = null;

            // This is our encryption method
            byte[] bytIV = { 0x79, 0xF1, 0xA, 0x1, 0x84, 0x4A, 0xB, 0x27, 0xFF, 0x5B, 0x2D, 0x4E, 0xE, 0xD3, 0x16, 0x3E };
            int intLength = 0;
            int intRemaining = 0;

            // Create a memory stream with the input of the key (long string) as an array
            MemoryStream objMemoryStream = new MemoryStream();

            // Create the encryption object without specifying the crypto service provider (which provider doesn't matter, as long as encryption and decryption are the same)
            RijndaelManaged objRijndaelManaged = null;

            // Convert the incoming string and key to byte arrays
            // Strip out any null characters in case one was passed in

            vstrTextToBeEncrypted = StripNullCharacters(vstrTextToBeEncrypted);
            // ASCII encoding turns every non-ASCII character into '?', so such text does not
            // round-trip.
            bytValue = UTF8Encoding.ASCII.GetBytes(vstrTextToBeEncrypted.ToCharArray());

            // Ensure the key is only 256 bits, pad with Xs if necessary
            intLength = Strings.Len(vstrEncryptionKey);
            if (intLength >= 32)
            {
                vstrEncryptionKey = Strings.Left(vstrEncryptionKey, 32);
            }
            else
            {
                intLength = Strings.Len(vstrEncryptionKey);
                intRemaining = 32 - intLength;
                vstrEncryptionKey = vstrEncryptionKey + Strings.StrDup(intRemaining, "X");
            }

            bytKey = UTF8Encoding.ASCII.GetBytes(vstrEncryptionKey.ToCharArray());

            // Create a 256 bit encryptor with the specified key and method bytes
            objRijndaelManaged = new RijndaelManaged();

            try
            {
                // Create an encryptor, write the bytes to be encrypted to it, then save it as a byte array
                CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objRijndaelManaged.CreateEncryptor(bytKey, bytIV), CryptoStreamMode.Write);
                objCryptoStream.Write(bytValue, 0, bytValue.Length);
                objCryptoStream.FlushFinalBlock();
                bytEncoded = objMemoryStream.ToArray();
                objMemoryStream.Close();
                objCryptoStream.Close();
            }
            catch
            {
            }

            // If encryption threw, bytEncoded is still null and this line throws.
            return Convert.ToBase64String(bytEncoded);
        }

        /// <summary>
        /// Returns the input unchanged when it is not valid base64, so plain legacy values pass
        /// through.
        /// </summary>
        public static string DecryptString128Bit(string vstrStringToBeDecrypted, string vstrDecryptionKey)
        {
            try
            {
                byte[] bytKey = null;
                byte[] bytIV = { 0x79, 0xF1, 0xA, 0x1, 0x84, 0x4A, 0xB, 0x27, 0xFF, 0x5B, 0x2D, 0x4E, 0xE, 0xD3, 0x16, 0x3E };
                RijndaelManaged objRijndaelManaged = new RijndaelManaged();
                MemoryStream objMemoryStream = null;
                byte[] bytDataToBeDecrypted = null;
                int intLength = 0;
                int intRemaining = 0;
                string strReturnString = string.Empty;

                byte[] bytEncoded = null;
                bytEncoded = Convert.FromBase64String(vstrStringToBeDecrypted);
                // ' Now decrypt the previously encrypted message using the same private key

                intLength = Strings.Len(vstrDecryptionKey);
                if (intLength >= 32)
                {
                    vstrDecryptionKey = Strings.Left(vstrDecryptionKey, 32);
                }
                else
                {
                    intLength = Strings.Len(vstrDecryptionKey);
                    intRemaining = 32 - intLength;
                    vstrDecryptionKey = vstrDecryptionKey + Strings.StrDup(intRemaining, "X");
                }

                bytKey = UTF8Encoding.ASCII.GetBytes(vstrDecryptionKey.ToCharArray());
                // The buffer is one byte longer than the ciphertext; padding and unread bytes stay
                // zero and are stripped as nulls below.
                bytDataToBeDecrypted = new byte[bytEncoded.Length + 1];
                objMemoryStream = new MemoryStream(bytEncoded);

                try
                {
                    // convert our encrypted data from a memory stream into a byte array.
                    CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objRijndaelManaged.CreateDecryptor(bytKey, bytIV), CryptoStreamMode.Read);
                    // A single Read may return fewer bytes than the plaintext; failures are
                    // swallowed, leaving a zero-filled buffer that decodes to "".
                    objCryptoStream.Read(bytDataToBeDecrypted, 0, bytDataToBeDecrypted.Length);

                    // close our streams
                    objMemoryStream.Close();
                    objCryptoStream.Close();
                }
                catch
                {
                }

                // ' return a string from a byte array and strip out any nulls that might be left.
                return StripNullCharacters(UTF8Encoding.ASCII.GetString(bytDataToBeDecrypted));
            }
            catch
            {
                return vstrStringToBeDecrypted;
            }
        }

        /// <summary>
        /// XML-serializes the object and encrypts the text with the fixed-IV scheme; the type must
        /// be XmlSerializer-compatible.
        /// </summary>
        public static string serialize_encrypt_class<T>(T inreg, string key)
        {
            // CONVERT docs from class to string
            XmlSerializer xmlWriter = new XmlSerializer(typeof(T));
            StringWriter sw = new StringWriter();
            xmlWriter.Serialize(sw, inreg);
            sw.Close();

            // ENCRYPT docs string
            return registry.EncryptString128Bit(sw.ToString(), key);
        }

        /// <summary>
        /// Inverse of serialize_encrypt_class; on a wrong key the decrypted text is not valid XML
        /// and Deserialize throws.
        /// </summary>
        public static T deserialize_decrypt_class<T>(string instr, string key)
        {
            // CONVERT string to class
            XmlSerializer xmlReader = new XmlSerializer(typeof(T));
            StringReader sr = new StringReader(registry.DecryptString128Bit(instr, key));

            T myclassx = (T)xmlReader.Deserialize(sr);
            sr.Close();

            return myclassx;
        }
    }
}
