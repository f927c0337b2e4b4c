/*
 * Reads, writes and removes string values under two HKEY_CURRENT_USER trees: the add-in's own
 * values tree and Excel's per-version Options key, whose path is built by putting the Excel
 * version in place of "$version". Values in the add-in tree can be stored AES-encrypted with the
 * class key, using a key and IV that PasswordDeriveBytes derives from it, and are read back with
 * the matching decryption. A second pair of cipher routines uses a fixed IV and a key padded or
 * cut to 32 characters, and the XML serialize and deserialize helpers send objects through that
 * pair. Several methods catch failures and report them through the error handler, a returned
 * string or a default value instead of throwing.
 */
using System;
using ExcelDna.Integration;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Text;

namespace ValvoLor
{
	internal class registry
	{
		/// <summary>
		/// Password for the AES helpers when read_registry_value or write_registry_value is asked
		/// to decrypt or encrypt; if it changes, values stored under the old one fail to decrypt
		/// and come back as the caller's default.
		/// </summary>
		static string mykey = "KEY_PLACEHOLDER";
		/// <summary>
		/// Root of the add-in's values under HKEY_CURRENT_USER; callers append a subfolder
		/// directly, which is why it ends with a backslash.
		/// </summary>
		static string CNSTregistryhive = @"SOFTWARE\dravitra.com\exceldbtools\values\";
		/// <summary>
		/// Template whose "$version" the callers replace, e.g. "16.0" gives
		/// SOFTWARE\Microsoft\Office\16.0\Excel\Options\.
		/// </summary>
		static string CNSTEXCELregistryhive = @"SOFTWARE\Microsoft\Office\$version\Excel\Options\";

		public static void excelType()
		{
			RegistryKey officeKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application");
		}

		/// <summary>
		/// The key is opened writable but never created, so a version with no options key returns
		/// "ERROR"; success returns an empty string, and an exception is logged and its message
		/// returned.
		/// </summary>
		public static string writeMicrosoftregistry_value(string excelVersion, string inregkey, string invalue)
		{
			try
			{
				RegistryKey RK = null;
				RK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CNSTEXCELregistryhive.Replace("$version", excelVersion), true);
				if (RK != null)
				{
					RK.SetValue(inregkey, invalue);
					RK.Close();
				}
				else
				{
					return "ERROR";
				}
			}
			catch (Exception ex)
			{
				MMDerros.error_handler($"{ex.Message}", ex, new StackTrace(true));
				return ex.Message;
			}
			return string.Empty;
		}

		public static string removeMicrosoftregistry_value(string excelVersion, string inregkey, string invalue)
		{
			try
			{
				RegistryKey RK = null;
				var x = CNSTEXCELregistryhive.Replace("$version", excelVersion);
				RK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(x, true);
				if (RK != null)
				{
					// DeleteValue throws when the value name is absent, which lands in the catch
					// and returns that exception's message.
					RK.DeleteValue(inregkey);
					RK.Close();
				}
				else
				{
					return "ERROR";
				}
			}
			catch (Exception ex)
			{
				MMDerros.error_handler($"{ex.Message}", ex, new StackTrace(true));
				return ex.Message;
			}
			return string.Empty;
		}

		// return a microsoft.registry value
		public static string ReadMicrosoftRegistryValue(string excelVersion, string inregkey, string none_val)
		{
			RegistryKey RK;
			string resp;

			var officeVer = CNSTEXCELregistryhive.Replace("$version", excelVersion);
			RK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(officeVer, false);
			// "NOREG" lets callers tell a missing options key apart from a missing value, which
			// yields none_val.
			if (RK == null)
				return "NOREG";
			try
			{
				// The cast throws for a non-string value such as a DWORD, and the catch then
				// returns none_val.
				resp = (string)RK.GetValue(inregkey, none_val);
			}
			catch
			{
				resp = none_val;
			}
			RK?.Close();
			return resp;
		}

		// return a registry value
		public static string read_registry_value(string regsubdir, string inregkey, string none_val, bool withdecryption = false)
		{
			// If the subfolder key is absent, RK is null and GetValue throws, so the catch returns
			// none_val; a failed decryption also ends there.
			RegistryKey RK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CNSTregistryhive + regsubdir, false);
			string resp;
			try
			{
				resp = (string)RK.GetValue(inregkey, none_val);
				if (withdecryption)
				{
					resp = decryptStringFromString_AES(resp, mykey);
				}
			}
			catch
			{
				resp = none_val;
			}
			RK?.Close();
			return resp;
		}

		public static string read_any_registry_value(string regDir, string inregkey, string none_val)
		{
			RegistryKey RK;
			string resp;

			// regDir is a full path under HKEY_CURRENT_USER, not one relative to the add-in tree.
			RK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regDir, false);
			try
			{
				resp = (string)RK.GetValue(inregkey, none_val);
			}
			catch
			{
				resp = none_val;
			}
			RK?.Close();
			return resp;
		}

		// set a registry value
		public static string write_registry_value(string regsubdir, string inregkey, string invalue, bool withencryption = false)
		{
			try
			{
				RegistryKey RK1 = null;
				RegistryKey RK2 = null;

				//create the hive if it does not exist
				string[] adir = (CNSTregistryhive + regsubdir).Split('\\');
				string strPath = null;
				// Builds the path one segment at a time, so every missing level of root plus
				// subfolder gets created in order.
				for (int i = 0; i < adir.Length; i++)
				{
					if (!string.IsNullOrEmpty(strPath))
						strPath += @"\";
					strPath += adir[i];
					try
					{
						// RK2 holds the deepest key opened so far; a missing segment is created
						// under RK2 and then reopened writable, so after the loop RK2 is the
						// target key.
						RK1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strPath, true);
						if (RK1 == null)
						{
							RK2.CreateSubKey(adir[i]).Close();
							RK2.Close();
							RK2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strPath, true);
						}
						else
						{
							// Once the child key has opened, the parent is no longer needed, so it
							// is closed before RK2 moves down a level.
							RK2?.Close();
							RK2 = RK1;
						}
					}
					catch (Exception ex)
					{
						// A failed segment is logged and the loop goes on; if RK2 ends up null,
						// the SetValue below throws and the outer catch returns its message.
						MMDerros.error_handler($"wrv: {CNSTregistryhive + regsubdir} {ex.Message}");

					}
				}
				if (withencryption)
				{
					// The value is stored as Base64 text, which read_registry_value reverses when
					// withdecryption is set.
					RK2.SetValue(inregkey, encryptStringToString_AES(invalue, mykey));
				}
				else
				{
					RK2.SetValue(inregkey, invalue);
				}
				RK2.Close();
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			return string.Empty;
		}

		/// <summary>
		/// Throws ArgumentNullException for a null or empty plaintext, so encrypting an empty value
		/// through write_registry_value returns that message and stores nothing.
		/// </summary>
		public static String encryptStringToString_AES(string plainText, string password)
		{
			// Key and IV come from one derivation stream: the first 32 bytes form the key and the
			// next 16 the IV. The same password and salt therefore always give the same pair, and
			// decryptStringFromString_AES must take them in the same order.
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
			byte[] key = pdb.GetBytes(32);
			byte[] iv = pdb.GetBytes(16);

			// Check arguments. 
			if (plainText == null || plainText.Length <= 0)
				throw new ArgumentNullException("plainText");
			if (key == null || key.Length == 0)
				throw new ArgumentNullException("Key");
			if (iv == null || iv.Length == 0)
				throw new ArgumentNullException("Key");
			MemoryStream ms = null;
			CryptoStream cs = null;
			StreamWriter osw = null;
			RijndaelManaged aesAlg = null;
			try
			{
				// Create an RijndaelManaged object 
				aesAlg = new RijndaelManaged();
				aesAlg.Key = key;
				aesAlg.IV = iv;
				// Create an encryptor to perform the stream transform. 
				ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

				// Create the streams used for encryption. 
				ms = new MemoryStream();
				cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
				osw = new StreamWriter(cs);
				//Write all data to the stream. 
				osw.Write(plainText);
			}
			finally
			{
				// Clean things up. 
				// Close the streams. 
				if (osw != null)
					osw.Close();
				// The writer is closed first because that flushes the CryptoStream, which writes
				// the final padded block into ms; MemoryStream.ToArray still works after Close, so
				// the return reads the whole ciphertext.
				if (cs != null)
					cs.Close();
				if (ms != null)
					ms.Close();
				if (aesAlg != null)
					aesAlg.Clear();
			}
			// Return the encrypted bytes from the memory stream. 
			return Convert.ToBase64String(ms.ToArray());
		}

		/// <summary>
		/// Reverses encryptStringToString_AES with the same derived key and IV; input that is not
		/// Base64 throws FormatException before any decryption starts.
		/// </summary>
		public static String decryptStringFromString_AES(string encryptedvalue, string password)
		{
			// Declare the RijndaelManaged object 
			// used to decrypt the data. 
			byte[] incoming = Convert.FromBase64String(encryptedvalue);
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
			byte[] key = pdb.GetBytes(32);
			byte[] iv = pdb.GetBytes(16);

			// Check arguments.
			if (incoming == null || incoming.Length == 0)
				throw new ArgumentNullException("cipherText");
			if (key == null || key.Length == 0)
				throw new ArgumentNullException("Key");
			if (iv == null || iv.Length == 0)
				throw new ArgumentNullException("Key");

			MemoryStream ms = null;
			CryptoStream cs = null;
			StreamReader osr = null;
			RijndaelManaged aesAlg = null;

			// Declare the string used to hold 
			// the decrypted text. 
			string plaintext = null;

			try
			{
				// Create an RijndaelManaged object 
				aesAlg = new RijndaelManaged();
				aesAlg.Key = key;
				aesAlg.IV = iv;
				// Create a decrytor to perform the stream transform. 
				ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

				// Create the streams used for decryption. 
				ms = new MemoryStream(incoming);
				cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
				osr = new StreamReader(cs);
				// Read the decrypted bytes from the decrypting stream 
				// and place them in a string.
				plaintext = osr.ReadToEnd();
			}
			finally
			{
				// Clean things up. 
				// Close the streams. 
				if (osr != null)
					osr.Close();
				if (cs != null)
					cs.Close();
				if (ms != null)
					ms.Close();
				// Free the memory pointed to by the RijndaelManaged. 
				if (aesAlg != null)
					aesAlg.Clear();
			}
			return plaintext;
		}

		/// <summary>
		/// Removes every U+0000 character; DecryptString128Bit relies on this to drop the zero
		/// bytes left in its buffer after the plaintext.
		/// </summary>
		public static string StripNullCharacters(string vstrStringWithNulls)
		{
			return vstrStringWithNulls.Replace(Convert.ToChar(0).ToString(), "");
		}

		/// <summary>
		/// Encrypts the text's ASCII bytes, so characters outside ASCII become '?', using Rijndael
		/// defaults and the fixed IV. If the stream work throws, the empty catch leaves
		/// bytEncrypted null and Convert.ToBase64String then throws ArgumentNullException.
		/// </summary>
		public static string EncryptString128Bit(string vstrTextToBeEncrypted, string vstrEncryptionKey)
		{
			byte[] bytValue = null;
			byte[] bytKey = null;
			byte[] bytEncrypted = null;
			byte[] bytIV = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");
			byte[] Bytes;
			int intLength = 0;
			int intRemaining = 0;
			MemoryStream objMemoryStream = new MemoryStream();
			RijndaelManaged objRijndaelManaged = null;
			vstrTextToBeEncrypted = StripNullCharacters(vstrTextToBeEncrypted);
			Bytes = System.Text.Encoding.ASCII.GetBytes(vstrTextToBeEncrypted.ToCharArray());
			intLength = vstrEncryptionKey.Length;
			// A key of 32 or more characters is cut to its first 32, and a shorter one is padded to
			// 32 with "X", which gives a 32-byte key.
			if (intLength >= 32)
			{
				vstrEncryptionKey = vstrEncryptionKey.Substring(0, 32);
			}
			else
			{
				intLength = vstrEncryptionKey.Length;
				intRemaining = 32 - intLength;
				vstrEncryptionKey = vstrEncryptionKey.PadRight(32, 'X');
			}
			bytKey = System.Text.Encoding.ASCII.GetBytes(vstrEncryptionKey.ToCharArray());
			objRijndaelManaged = new RijndaelManaged();
			try
			{
				CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objRijndaelManaged.CreateEncryptor(bytKey, bytIV), CryptoStreamMode.Write);
				objCryptoStream.Write(Bytes, 0, Bytes.Length);
				// FlushFinalBlock pads and writes the last block, so ToArray has to come after it
				// to get the full ciphertext.
				objCryptoStream.FlushFinalBlock();
				bytEncrypted = objMemoryStream.ToArray();
				objMemoryStream.Close();
				objCryptoStream.Close();
			}
			catch
			{
			}
			return Convert.ToBase64String(bytEncrypted);
		}

		/// <summary>
		/// Uses the same fixed IV and 32-character key rule as EncryptString128Bit, e.g. the key
		/// "abc" becomes "abc" followed by 29 "X". Input that is not Base64 is returned unchanged
		/// by the outer catch.
		/// </summary>
		public static string DecryptString128Bit(string vstrStringToBeDecrypted, string vstrDecryptionKey)
		{
			try
			{
				byte[] bytKey = null;
				byte[] bytIV = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");
				byte[] inputByteArray = null;
				RijndaelManaged objRijndaelManaged = new RijndaelManaged();
				MemoryStream objMemoryStream = null;
				byte[] byteArray = null;
				int intLength = 0;
				int intRemaining = 0;
				string strReturnString = string.Empty;
				byte[] Bytes = System.Convert.FromBase64String(vstrStringToBeDecrypted);
				intLength = vstrDecryptionKey.Length;
				if (intLength >= 32)
				{
					vstrDecryptionKey = vstrDecryptionKey.Substring(0, 32);
				}
				else
				{
					intLength = vstrDecryptionKey.Length;
					intRemaining = 32 - intLength;
					vstrDecryptionKey = vstrDecryptionKey.PadRight(32, 'X');
				}
				byteArray = System.Text.Encoding.ASCII.GetBytes(vstrDecryptionKey.ToCharArray());
				// The buffer is one byte longer than the ciphertext, which padding keeps at least
				// as long as the plaintext; bytes the Read leaves unfilled stay zero and
				// StripNullCharacters removes them.
				inputByteArray = new byte[Bytes.Length + 1];
				objMemoryStream = new MemoryStream(Bytes);
				try
				{
					CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objRijndaelManaged.CreateDecryptor(byteArray, bytIV), CryptoStreamMode.Read);
					// Errors here, such as a padding failure, are swallowed, so the result is
					// whatever bytes were read, down to an empty string.
					objCryptoStream.Read(inputByteArray, 0, inputByteArray.Length);
					objCryptoStream.FlushFinalBlock();
					objMemoryStream.Close();
					objCryptoStream.Close();
				}
				catch
				{
				}
				strReturnString = System.Text.Encoding.ASCII.GetString(inputByteArray);
				return StripNullCharacters(strReturnString);
			}
			catch
			{
				return vstrStringToBeDecrypted;
			}
		}

		/// <summary>
		/// Serializes the object to XML text with XmlSerializer and encrypts it with
		/// EncryptString128Bit; deserialize_decrypt_class reverses this only with the same key.
		/// </summary>
		public static string serialize_encrypt_class<T>(T inreg, string key)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter sw = new StringWriter();
			serializer.Serialize(sw, inreg);
			sw.Close();
			return EncryptString128Bit(sw.ToString(), key);
		}

		public static T deserialize_decrypt_class<T>(string instr, string key)
		{
			XmlSerializer deserializer = new XmlSerializer(typeof(T));
			// When instr is not Base64, DecryptString128Bit hands back instr itself, which
			// Deserialize rejects unless it happens to be XML.
			StringReader sr = new StringReader(DecryptString128Bit(instr, key));
			T resp = (T)deserializer.Deserialize(sr);
			sr.Close();
			return resp;
		}
	}
}
