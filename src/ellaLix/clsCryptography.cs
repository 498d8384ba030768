/*
 * Encrypts, decrypts and Base64-converts files for one certificate picked from the current user's
 * personal store. EncodeFile wraps each file's bytes in a CMS enveloped message for the chosen
 * certificate and writes it beside the file with a .enc suffix, either raw or as Base64 text with
 * optional marker lines. DecodeFile and Decode reverse this: they strip the marker lines when the
 * first line is one, Base64-decode, decrypt and write the plain bytes. The chosen certificate
 * lives in the _signer field, which AddSigner fills from a selection dialog and later calls reuse.
 * A separate string Encrypt derives a symmetric key from a password.
 */
using kiCommonType;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Security.Cryptography.Pkcs;

namespace ellaLix
{
    public class clsCryptography
    {

        /// <summary>
        /// Shared by EncodeFile, DecodeFile, Decode and ConvertFile. It stays set between calls, so
        /// a later decode uses the certificate chosen for an earlier one.
        /// </summary>
        private X509Certificate2 _signer = null;
        public X509Certificate2 Signer
        {
            get
            { return _signer; }
            set
            { _signer = value; }
        }

        public clsCryptography()
        {
        }

        /// <summary>
        /// Example: "hello" is 5 UTF-8 bytes, padded to one 16-byte block, so the result is 24
        /// Base64 characters.
        /// </summary>
        public static String Encrypt(String str, String keyCrypt)
        {
            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(str), keyCrypt));
        }

        /// <summary>
        /// Here key holds the plaintext and value the password. Rijndael.Create defaults to 128-bit
        /// blocks, CBC mode and PKCS7 padding.
        /// </summary>
        private static byte[] Encrypt(byte[] key, String value)
        {
            SymmetricAlgorithm _alg;
            ICryptoTransform encryptor;
            _alg = Rijndael.Create();

            // No salt is passed, so a given password always derives the same 16-byte, 128-bit key.
            encryptor = _alg.CreateEncryptor(new PasswordDeriveBytes(value, null).GetBytes(16), new byte[16]);

            System.IO.MemoryStream _memoryStream = new System.IO.MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(_memoryStream, encryptor, CryptoStreamMode.Write);

            // Write the encrypted data to the stream

            cryptoStream.Write(key, 0, key.Length);
            // FlushFinalBlock writes the padded last block; without it the final block would be
            // missing from the memory stream.
            cryptoStream.FlushFinalBlock();

            // Get the encrypted array of bytes

            byte[] cypherBytes = _memoryStream.ToArray();
            _memoryStream.Close();
            _memoryStream.Dispose();
            cryptoStream.Close();
            cryptoStream.Dispose();
            encryptor.Dispose();
            return cypherBytes;
        }

        /// <summary>
        /// Scans the whole store and compares each certificate's hex serial string exactly with
        /// nserf, so case and formatting must match. If several match, the last one wins; null
        /// means none matched.
        /// </summary>
        public X509Certificate2 GetCertificate(String nserf)
        {
            X509Certificate2 ret = null;
            X509Store store = null;

            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Enumerator en = store.Certificates.GetEnumerator();
            while (en.MoveNext())
            {
                X509Certificate2 cert = en.Current;

                if (cert.GetSerialNumberString() == nserf)
                    ret = cert;
            }

            return ret;
        }

        /// <summary>
        /// Shows the platform certificate dialog over the current user's personal store. Cancelling
        /// returns null and leaves _signer as it was, so a certificate picked earlier is still
        /// used.
        /// </summary>
        public String AddSigner()
        {
            X509Store store = null;

            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection cert =
                X509Certificate2UI.SelectFromCollection(store.Certificates, "Шифрование", "Выберите сертификат для шифрования",
                X509SelectionFlag.SingleSelection);

            store.Close();

            if (cert.Count == 1)
            {
                _signer = cert[0];
                return cert[0].Subject;
            }
            else
                return null;
        }

        /// <summary>
        /// A null signer opens the selection dialog; otherwise the argument replaces _signer. Each
        /// result goes to the file name plus .enc, e.g. a.txt to a.txt.enc, which DecodeFile turns
        /// back by dropping the last four characters. Any exception stops the loop, is shown in a
        /// message box and gives false, and files finished before it stay written.
        /// </summary>
        public bool EncodeFile(string[] filenames, TypeCoder tcoder, bool PkcsHeader, bool LineBlok, X509Certificate2 signer)
        {
            bool ret = false;
            allWaitImport wait = new allWaitImport();

            try
            {
                if (signer == null) AddSigner();
                else _signer = signer;

                if (_signer != null)
                {
                    wait.ShowText("Шифрование");
                    foreach (string fileName in filenames)
                    {
                        byte[] readData = null;
                        byte[] writeData;

                        using (BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            // The buffer is sized from the stream length, so each whole file is
                            // held in memory at once.
                            readData = new byte[br.BaseStream.Length];
                            br.Read(readData, 0, readData.Length);
                        }


                        // Base64 output wraps the enveloped DER bytes; any other TypeCoder writes
                        // the DER as it is.
                        writeData = tcoder == TypeCoder.tcBASE64 ? Base64Encode(Encrypt(readData, _signer), PkcsHeader, LineBlok) : Encrypt(readData, _signer);

                        using (BinaryWriter bw = new BinaryWriter(new FileStream(fileName + ".enc", FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            bw.Write(writeData);
                        }
                    }
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            { wait.Hide(); }
            return ret;
        }

        /// <summary>
        /// Each pass replaces ret, so the result is the Base64 of the last file in the array, and
        /// an empty array gives an empty string. Nothing is encrypted here; on an exception the
        /// value from the last finished file is returned.
        /// </summary>
        public string EncodeFileToString64(string[] filenames)
        {
            string ret = string.Empty;
            try
            {

                foreach (string fileName in filenames)
                {
                    byte[] readData = null;

                    using (BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        readData = new byte[br.BaseStream.Length];
                        br.Read(readData, 0, readData.Length);
                    }

                    ret = Base64Encode(readData);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
            return ret;
        }
        /// <summary>
        /// Uses the kept _signer and opens the dialog only when none is set. Output goes to the
        /// input name without its last four characters, e.g. a.txt.enc to a.txt; a name shorter
        /// than four characters throws and ends the loop with a message box.
        /// </summary>
        public bool DecodeFile(string[] filenames, TypeCoder tcoder)
        {
            bool ret = false;
            allWaitImport wait = new allWaitImport();

            try
            {
                if (_signer == null) AddSigner();

                if (_signer != null)
                {

                    wait.ShowText("Дешифрование");
                    foreach (string fileName in filenames)
                    {
                        byte[] readData = null;
                        byte[] readData1, readData2;

                        using (BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            readData = new byte[br.BaseStream.Length];
                            br.Read(readData, 0, readData.Length);
                        }

                        // All three names start on the same array, so for DER the file bytes go
                        // straight to Decrypt.
                        readData1 = readData2 = readData;
                        if (tcoder == TypeCoder.tcBASE64)
                        {

                            // Marker lines are stripped only when the very first line is one. Line
                            // breaks inside the Base64 need no stripping, because
                            // Convert.FromBase64String skips whitespace.
                            if (DetectBase64Header(readData))
                            {
                                readData2 = RemovePkcsHeaders(readData);
                            }

                            readData1 = Base64Decode(readData2);
                        }

                        byte[] writeData = Decrypt(readData1, _signer);

                        using (BinaryWriter bw = new BinaryWriter(new FileStream(fileName.Substring(0, fileName.Length - 4), FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            bw.Write(writeData);
                        }
                    }

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { wait.Hide(); }
            return ret;
        }

        /// <summary>
        /// Same steps as one pass of DecodeFile, but on bytes already in memory and with the output
        /// name given by the caller.
        /// </summary>
        public bool Decode(byte[] data, TypeCoder tcoder, string destname)
        {
            bool ret = false;
            allWaitImport wait = new allWaitImport();

            try
            {
                if (_signer == null) AddSigner();

                if (_signer != null)
                {
                    wait.ShowText("Дешифрование");
                    byte[] readData1, readData2, readData3;

                    readData1 = readData2 = readData3 = data;
                    if (tcoder == TypeCoder.tcBASE64)
                    {

                        if (DetectBase64Header(readData1))
                        {
                            readData3 = RemovePkcsHeaders(readData1);
                        }

                        readData2 = Base64Decode(readData3);
                    }

                    byte[] writeData = Decrypt(readData2, _signer);

                    using (BinaryWriter bw = new BinaryWriter(new FileStream(destname, FileMode.Create, FileAccess.Write, FileShare.None)))
                    {
                        bw.Write(writeData);
                    }

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { wait.Hide(); }
            return ret;
        }
        /// <summary>
        /// Always opens the selection dialog, even with _signer set; cancelling when nothing was
        /// chosen before writes nothing. Files are only Base64-decoded, not decrypted, and are
        /// written under the name without its last four characters.
        /// </summary>
        public bool ConvertFile(string[] filenames, TypeCoder tcoder)
        {
            bool ret = false;
            allWaitImport wait = new allWaitImport();

            try
            {
                AddSigner();

                if (_signer != null)
                {
                    wait.ShowText("Дешифрование");
                    foreach (string fileName in filenames)
                    {
                        byte[] readData = null;
                        byte[] readData1, readData2;

                        using (BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            readData = new byte[br.BaseStream.Length];
                            br.Read(readData, 0, readData.Length);
                        }

                        readData1 = readData2 = readData;
                        if (tcoder == TypeCoder.tcBASE64)
                        {

                            if (DetectBase64Header(readData))
                            {
                                readData2 = RemovePkcsHeaders(readData);
                            }

                            readData1 = Base64Decode(readData2);
                        }

                        using (BinaryWriter bw = new BinaryWriter(new FileStream(fileName.Substring(0, fileName.Length - 4), FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            bw.Write(readData1);
                        }
                    }
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            { wait.Hide(); }
            return ret;
        }
        public bool EncodeDERToFile(string[] filenames)
        {
            // A null signer here means the certificate dialog opens on every call.
            return EncodeFile(filenames, TypeCoder.tcDER, false, false, null);
        }
        public bool EncodeBASE64ToFile(string[] filenames, bool header, bool blok, X509Certificate2 signer)
        {
            return EncodeFile(filenames, TypeCoder.tcBASE64, header, blok, signer);
        }
        public bool DecodeFileDER(string[] filenames)
        {
            return DecodeFile(filenames, TypeCoder.tcDER);
        }
        public bool DecodeFileBASE64(string[] filenames)
        {
            return DecodeFile(filenames, TypeCoder.tcBASE64);
        }

        public string EncodeBASE64ToString(string[] filenames)
        {
            return EncodeFileToString64(filenames);
        }

        public bool ConvertFileBASE64(string[] filenames)
        {
            return ConvertFile(filenames, TypeCoder.tcBASE64);
        }

        /// <summary>
        /// Reads the bytes as ASCII text. Whitespace such as the CR LF of line-wrapped output is
        /// skipped, but marker lines make it throw FormatException.
        /// </summary>
        public static byte[] Base64Decode(byte[] decoded)
        {
            byte[] tes = Convert.FromBase64String(Encoding.ASCII.GetString(decoded));
            return tes;
        }

        /// <summary>
        /// Drops only lines exactly equal to one of the four marker lines and joins the rest with
        /// no separators; e.g. a header, two Base64 lines and a footer give one Base64 line. A
        /// marker with extra spaces is kept and makes the later Base64 decode throw.
        /// </summary>
        public static byte[] RemovePkcsHeaders(byte[] body)
        {
            byte[] decodedBytes;
            StringBuilder builder = new StringBuilder();

            Stream a = new MemoryStream(body);
            using (StreamReader reader = new StreamReader(a))
            {
                string readline;
                // Process line by line.
                while ((readline = reader.ReadLine()) != null)
                {
                    // Remove header, footer and any line breaks. We will deal with all types of encodings.
                    if (readline != "----- BEGIN PKCS7 SIGNED -----" &&
                      readline != "----- END PKCS7 SIGNED -----" &&
                    readline != "----- BEGIN PKCS7 ENCRYPTED -----" &&
                      readline != "----- END PKCS7 ENCRYPTED -----")
                    {
                        builder.Append(readline);
                    }
                }
            }
            a.Close();
            decodedBytes = Encoding.ASCII.GetBytes(builder.ToString());
            return decodedBytes;
        }

        public static byte[] Base64Encode(byte[] encoded, bool PKCSHeader, bool LineBlok)
        {

            // These marker lines match the ENCRYPTED pair that RemovePkcsHeaders and
            // DetectBase64Header look for.
            string head = "----- BEGIN PKCS7 ENCRYPTED -----" + Environment.NewLine;
            string footer = Environment.NewLine + "----- END PKCS7 ENCRYPTED -----";

            // InsertLineBreaks splits the text after every 76 characters; e.g. 100 bytes give 136
            // characters, written as lines of 76 and 60.
            string encodedBase64 = System.Convert.ToBase64String(encoded, LineBlok ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None);
            StringBuilder builder = new StringBuilder();
            if (PKCSHeader) builder.Append(head);
            builder.Append(encodedBase64);
            if (PKCSHeader) builder.Append(footer);

            byte[] encodedBytes = Encoding.ASCII.GetBytes(builder.ToString());
            return encodedBytes;
        }

        public static string Base64Encode(byte[] encoded)
        {
            return System.Convert.ToBase64String(encoded, Base64FormattingOptions.None);
        }

        /// <summary>
        /// The library encrypts the data with a fresh content key and wraps that key with the
        /// certificate's public key. Only the holder of the matching private key can then decrypt
        /// the data. Encode returns the DER form.
        /// </summary>
        private static byte[] Encrypt(byte[] data, X509Certificate2 signingCert)
        {
            // Construct the message to encrypt.

            ContentInfo content =
                new ContentInfo(data);

            // Create and populate an EnvelopedCms
            EnvelopedCms message = new EnvelopedCms(content);

            // Specify the recipient.

            CmsRecipient signer = new CmsRecipient(signingCert);

            message.Encrypt(signer);
            byte[] details = message.Encode();

            return details;
        }
        private static byte[] Decrypt(byte[] data, X509Certificate2 signingCert)
        {
            EnvelopedCms message = new EnvelopedCms();
            message.Decode(data);

            // Decrypt with no arguments searches the installed certificate stores for a private
            // key matching a recipient of the message, and throws CryptographicException if none
            // is found.
            message.Decrypt();
            return message.ContentInfo.Content;
        }

        /// <summary>
        /// Reads only the first line and returns true just for an exact SIGNED or ENCRYPTED begin
        /// marker. An empty body gives a null line and so false, and any exception also gives
        /// false.
        /// </summary>
        public static bool DetectBase64Header(byte[] body)
        {
            try
            {
                string readline = "";
                Stream a = new MemoryStream(body);
                using (StreamReader reader = new StreamReader(a))
                {
                    readline = reader.ReadLine();
                }
                a.Close();
                if ((readline == "----- BEGIN PKCS7 SIGNED -----") ||
                     (readline == "----- BEGIN PKCS7 ENCRYPTED -----")
                   )
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Base64-decodes data and writes it to filename with no decryption and no marker
        /// stripping. Input with marker lines therefore fails and shows a message box.
        /// </summary>
        public static bool DecodeFileFromBASE65(string filename, byte[] data)
        {
            bool ret = false;
            allWaitImport wait = new allWaitImport();

            try
            {
                wait.ShowText("Дешифрование");


                byte[] writeData = Base64Decode(data);

                using (BinaryWriter bw = new BinaryWriter(new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    bw.Write(writeData);
                }

                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { wait.Hide(); }
            return ret;
        }


    }
}
