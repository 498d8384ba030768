/*
 * Encrypts and decrypts files for a certificate chosen from the current user's personal store,
 * packing data as CMS enveloped messages in raw DER or as Base64 text that may be framed by PKCS7
 * marker lines. The chosen certificate is kept in _signer, which AddSigner or a passed certificate
 * fills and later calls reuse. Each file operation reads a whole file into memory, transforms it
 * and writes a sibling file with a suffix added or stripped. A wait form is shown meanwhile, and
 * any exception is reported in a message box instead of being thrown. Static helpers handle the
 * Base64 framing and a separate password-based string encryption.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace CryptoPro
{
    /// <summary>
    /// Перечисление тип кодировщика
    /// </summary>    
    public enum TypeCoder { tcDER = 1, tcBASE64 = 2 }
    /// <summary>
    /// Класс шифрования
    /// </summary>
    public class clsCryptography
    {


        /// <summary>
        /// Certificate used as the CMS recipient. AddSigner, the Signer setter or EncodeFile set
        /// it. While it is null, the decode methods open the picker.
        /// </summary>
        private X509Certificate2 _signer = null;

        public X509Certificate2 Signer
        {
            get { return _signer; }
            set { _signer = value; }
        }

        public clsCryptography()
        {

        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of str with a key derived from keyCrypt and returns the
        /// ciphertext as Base64. For example, a 5-character ASCII string pads to one 16-byte block,
        /// which gives 24 Base64 characters.
        /// </summary>
        public static string Encrypt(string str, string keyCrypt)
        {
            return Convert.ToBase64String(Encrypt(UTF8Encoding.UTF8.GetBytes(str), keyCrypt));
        }

        /// <summary>
        /// Here key carries the data to encrypt and value the password. PasswordDeriveBytes turns
        /// the password into 16 bytes, so the Rijndael key is 128 bits, and the second argument
        /// supplies a 16-byte IV.
        /// </summary>
        private static byte[] Encrypt(byte[] key, string value)
        {
            SymmetricAlgorithm sa = Rijndael.Create();
            ICryptoTransform ct = sa.CreateEncryptor(new PasswordDeriveBytes(value, null).GetBytes(16), new byte[16]);

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

            cs.Write(key, 0, key.Length);
            // FlushFinalBlock writes the padded last block. Without it the final block would be
            // missing from ms and ToArray would return short ciphertext.
            cs.FlushFinalBlock();

            // ToArray copies the buffer, so the result outlives the disposal of the streams that
            // follows.
            byte[] result = ms.ToArray();

            ms.Close();
            ms.Dispose();
            cs.Close();
            cs.Dispose();
            ct.Dispose();

            return result;
        }

        /// <summary>
        /// Searches the current user's personal store for a certificate whose hex serial string
        /// equals nserf exactly. The comparison is case-sensitive, the last match wins if several
        /// share the number, and null is returned when none matches.
        /// </summary>
        public X509Certificate2 GetCertificate(string nserf)
        {
            X509Certificate2 signer = null;  // Сертификат для шифрования            
            X509Store store = null;

            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Enumerator enumerator = store.Certificates.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Certificate2 cx = enumerator.Current;
                if (cx.GetSerialNumberString() == nserf)
                    signer = cx;
            }

            return signer;
        }


        /// <summary>
        /// Выбор сертфикация из списка
        /// </summary>
        /// <returns></returns>
        public string AddSigner()
        {
            // получение сертификата для создания подписи
            X509Store store = null;

            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Shows the standard picker over the whole store. With SingleSelection the result
            // holds one certificate, or none if the user cancels.
            X509Certificate2Collection certCollection = X509Certificate2UI.SelectFromCollection(store.Certificates, "Шифрование",
                                "Выберите сертификат для шифрования", X509SelectionFlag.SingleSelection);
            store.Close();

            // Only a made selection replaces _signer. On cancel the previous certificate, possibly
            // null, stays in place, and null is returned instead of the subject.
            if (certCollection.Count == 1)
            {
                _signer = certCollection[0];
                return certCollection[0].Subject;
            }
            return null;

        }
        /// <summary>
        /// Кодирование файла в кодировку DER
        /// </summary>
        /// <param name="filenames">имена файлов для шифрования</param>
        /// <returns>true - кодирование выполнено, false - кодирование не выполнено</returns>
        public bool EncodeFile(string[] filenames, TypeCoder tcoder, bool PkcsHeader, bool LineBlok, X509Certificate2 signer)
        {
            // Becomes true only after every file is written. A failure part-way leaves the earlier
            // .enc files on disk and returns false.
            bool rez = false;
            ForAllParam.frmWaitForm wait = new ForAllParam.frmWaitForm();
            try
            {
                // A passed certificate overrides _signer. With none, the picker runs, and if the
                // user cancels it, any earlier _signer is still used.
                if (signer == null)
                    AddSigner();
                else
                    _signer = signer;
                // Without a certificate nothing is written, and false is returned with no message.
                if(_signer != null)
                {
                    wait.ShowText("Шифрование");
                    foreach (string fn in filenames)
                    {
                        byte[] Data = null;
                        byte[] ed;
                        using (BinaryReader source = new BinaryReader(new FileStream(fn,
                                     FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            // The whole file is buffered because CMS encryption works on one
                            // complete byte array.
                            Data = new byte[source.BaseStream.Length];
                            source.Read(Data, 0, Data.Length);
                        }
                        // Base64 mode wraps the DER output as text; with PkcsHeader the file
                        // starts with the BEGIN PKCS7 ENCRYPTED line that DetectBase64Header looks
                        // for. Any other tcoder writes raw DER.
                        ed = tcoder == TypeCoder.tcBASE64 ?
                            Base64Encode(Encrypt(Data, _signer), PkcsHeader, LineBlok) : Encrypt(Data, _signer);
                        // Output goes next to the source with .enc appended, so report.xml becomes
                        // report.xml.enc. An existing file of that name is overwritten.
                        using (BinaryWriter source = new BinaryWriter(new FileStream(fn + ".enc",
                                 FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            source.Write(ed);
                        }
                    }
                    rez = true;
                }
                
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed, so callers learn of failure only
                // through the false result.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wait.HideText();
            }
            return rez;
        }
        /// <summary>
        /// Кодирование файла в строку BASE64
        /// </summary>
        /// <param name="filenames">имена файлов для шифрования</param>
        /// <returns>true - кодирование выполнено, false - кодирование не выполнено</returns>
        public string EncodeFileToString64(string[] filenames)
        {
            // Each pass replaces rez, so only the last file's Base64 is returned. An empty array
            // returns string.Empty, and after an error the string from the last file read
            // successfully, or empty, is returned. The file bytes are only Base64-encoded here,
            // not encrypted.
            string rez = string.Empty;
            try
            {
                foreach (string fn in filenames)
                {
                    byte[] Data = null;
                    using (BinaryReader source = new BinaryReader(new FileStream(fn,
                                 FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        Data = new byte[source.BaseStream.Length];
                        source.Read(Data, 0, Data.Length);
                    }
                    rez = Base64Encode(Data);                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {

            }
            return rez;
        }

        /// <summary>
        /// Декодирование файла
        /// </summary>
        /// <param name="filenames">имена файлов для декодирования</param>
        /// <returns>true - декодирование выполнено, false - декодирование не выполнено</returns>
        public bool DecodeFile(string[] filenames, TypeCoder tcoder)
        {
            bool rez = false;
            ForAllParam.frmWaitForm wait = new ForAllParam.frmWaitForm();
            try
            {
                // The picker opens only when no certificate is held yet, so a certificate from an
                // earlier call is reused without asking.
                if (_signer == null)
                    AddSigner();
                if (_signer != null)
                {
                    wait.ShowText("Дешифрование");
                    foreach (string fn in filenames)
                    {
                        byte[] Data = null;
                        byte[] dt;byte[] d;
                        using (BinaryReader source = new BinaryReader(new FileStream(fn,
                                     FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            Data = new byte[source.BaseStream.Length];
                            source.Read(Data, 0, Data.Length);
                        }
                        // dt and d start as the raw bytes, so DER input passes straight to
                        // Decrypt. In Base64 mode any marker lines are stripped first and the text
                        // is then decoded.
                        dt = Data;
                        d = Data;
                        if(tcoder == TypeCoder.tcBASE64)
                        {
                            if(DetectBase64Header(Data))
                            {
                                d = RemovePkcsHeaders(Data);
                            }
                            dt = Base64Decode(d);
                        }

                        // Decrypt needs the private key of a recipient certificate; if none is
                        // found, EnvelopedCms throws and the catch reports it.
                        byte[] ed = Decrypt(dt, _signer);
                        // The output name drops the last four characters, so report.xml.enc
                        // becomes report.xml. A name shorter than four characters makes Substring
                        // throw, which the catch reports.
                        using (BinaryWriter source = new BinaryWriter(new FileStream(fn.Substring(0, fn.Length - 4),
                                 FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            source.Write(ed);
                        }
                    }
                    rez = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wait.HideText();
            }
            return rez;
        }

        /// <summary>
        /// Декодирование данных
        /// </summary>
        /// <param name="data">массив данных для дешифрования</param>
        /// <param name="tcoder">кодировка данных</param>
        /// <param name="destname">имя результирующего файла</param>
        /// <returns>true - декодирование выполнено, false - декодирование не выполнено</returns>
        public bool Decode(byte[] data, TypeCoder tcoder,string destname)
        {
            bool rez = false;
            ForAllParam.frmWaitForm wait = new ForAllParam.frmWaitForm();
            try
            {
                // Work goes on only when a certificate is held or gets selected.
                if (_signer == null)
                    AddSigner();
                if (_signer != null)
                {
                    wait.ShowText("Дешифрование");
                    byte[] Data = data;
                    byte[] dt; byte[] d;
                    
                    dt = Data;
                    d = Data;
                    // Only the Base64 framing is undone here. The resulting bytes are written to
                    // destname as they are, with no CMS decryption step.
                    if (tcoder == TypeCoder.tcBASE64)
                    {
                        if (DetectBase64Header(Data))
                        {
                            d = RemovePkcsHeaders(Data);
                        }
                        dt = Base64Decode(d);
                    }

                    using (BinaryWriter source = new BinaryWriter(new FileStream(destname,
                             FileMode.Create, FileAccess.Write, FileShare.None)))
                    {
                        source.Write(dt);
                    }
                    rez = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wait.HideText();
            }
            return rez;
        }

        /// <summary>
        /// Конвертация файла
        /// </summary>
        /// <param name="filenames">имена файлов для дешифрации</param>
        /// <param name="tcoder">кодировка данных</param>
        /// <returns>true - дешифрации выполнено, false - дешифрация не выполнена</returns>
        public bool ConvertFile(string[] filenames, TypeCoder tcoder)
        {
            bool rez = false;
            ForAllParam.frmWaitForm wait = new ForAllParam.frmWaitForm();
            try
            {
                // Unlike DecodeFile, the picker always opens here. If it is cancelled, the loop
                // still runs when _signer was set before.
                AddSigner();
                if (_signer != null)
                {
                    wait.ShowText("Дешифрование");
                    foreach (string fn in filenames)
                    {

                        byte[] Data = null;
                        byte[] dt;byte[] d;
                        using (BinaryReader source = new BinaryReader(new FileStream(fn,
                                     FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            Data = new byte[source.BaseStream.Length];
                            source.Read(Data, 0, Data.Length);
                        }
                        dt = Data;
                        d = Data;
                        if (tcoder == TypeCoder.tcBASE64)
                        {
                            if (DetectBase64Header(Data))
                            {
                                d = RemovePkcsHeaders(Data);
                            }
                            dt = Base64Decode(d);
                        }

                        // The same four-character trim as DecodeFile applies, so report.xml.b64
                        // becomes report.xml. The decoded bytes are written without decryption.
                        using (BinaryWriter source = new BinaryWriter(new FileStream(fn.Substring(0, fn.Length - 4),
                                 FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            source.Write(dt);
                        }
                    }
                    rez = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wait.HideText();
            }
            return rez;
        }

        /// <summary>
        /// Кодирование файла в кодировку DER
        /// </summary>
        /// <param name="filenames">имена файлов для шифрования</param>
        /// <returns>true - кодирование выполнено, false - кодирование не выполнено</returns>
        public bool EncodeDERToFile(string[] filenames)
        {
            // Passing null as signer makes EncodeFile always ask through the picker.
            return EncodeFile(filenames,TypeCoder.tcDER, false, false, null);
        }
        /// <summary>
        /// Кодирование файла в кодировку BASE64
        /// </summary>
        /// <param name="filenames">имена файлов для шифрования</param>
        /// <returns>true - кодирование выполнено, false - кодирование не выполнено</returns>
        public bool EncodeBASE64ToFile(string[] filenames, bool header, bool blok, X509Certificate2 signer)
        {
            // A non-null signer skips the picker and becomes the held certificate.
            return EncodeFile(filenames, TypeCoder.tcBASE64, header, blok, signer);
        }
        /// <summary>
        /// Декодирование файла кодировка DER
        /// </summary>
        /// <param name="filenames">имена файлов для дешифрации</param>
        /// <returns>true - дешифрации выполнено, false - дешифрация не выполнена</returns>
        public bool DecodeFileDER(string[] filenames)
        {
            return DecodeFile(filenames, TypeCoder.tcDER);
        }
        /// <summary>
        /// Декодирование файла кодировка BASE64
        /// </summary>
        /// <param name="filenames">имена файлов для дешифрации</param>
        /// <returns>true - дешифрации выполнено, false - дешифрация не выполнена</returns>
        public bool DecodeFileBASE64(string[] filenames)
        {
            return DecodeFile(filenames, TypeCoder.tcBASE64);
        }
        /// <summary>
        /// Кодирование файла из массива данных в кодировку BASE64
        /// </summary>
        /// <param name="filenames">имена файлов для шифрования</param>
        /// <returns>массив данных - кодирование выполнено, null - кодирование не выполнено</returns>
        public string EncodeBASE64ToString(string[] filenames)
        {
            return EncodeFileToString64(filenames);
        }

        /// <summary>
        /// Декодирование файла 
        /// </summary>
        /// <param name="filenames">имена файлов для дешифрации</param>
        /// <returns>true - дешифрации выполнено, false - дешифрация не выполнена</returns>
        public bool ConvertFileBASE64(string[] filenames)
        {
            return ConvertFile(filenames, TypeCoder.tcBASE64);
        }

        /// <summary>
        /// Reads the bytes as ASCII text and decodes it as Base64. Marker lines must be removed
        /// first, because Convert.FromBase64String throws FormatException on them; line breaks
        /// inside the body are ignored.
        /// </summary>
        public static byte[] Base64Decode(byte[] decoded)
        {
            var tmp = Convert.FromBase64String(Encoding.ASCII.GetString(decoded));
            return tmp;
        }

        /// <summary>
        /// Keeps every line except the four exact PKCS7 marker lines and joins the rest without
        /// separators, so a line-broken body becomes one string. For example, a header, QUJD and a
        /// footer give the ASCII bytes of QUJD.
        /// </summary>
        public static byte[] RemovePkcsHeaders(byte[] body)
        {
            byte[] rez;
            StringBuilder ret = new StringBuilder();
            Stream stream = new MemoryStream(body);

            // Disposing the reader also closes stream, so the later Close only repeats it.
            using (StreamReader reader = new StreamReader(stream))
            {
                String line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line != "----- BEGIN PKCS7 SIGNED -----" &&
                        line != "----- END PKCS7 SIGNED -----" &&
                        line != "----- BEGIN PKCS7 ENCRYPTED -----" &&
                        line != "----- END PKCS7 ENCRYPTED -----")
                    {
                        ret.Append(line);
                    }
                }
            }
            stream.Close();
            rez = Encoding.ASCII.GetBytes(ret.ToString());
            return rez;
        }
        /// <summary>
        /// Produces ASCII Base64 text that is split into 76-character lines when LineBlok is set
        /// and framed by the ENCRYPTED marker lines when PKCSHeader is set, with
        /// Environment.NewLine between them. For example, the bytes 1,2,3 with a header give the
        /// BEGIN line, AQID and the END line.
        /// </summary>
        public static byte[] Base64Encode(byte[] encoded, bool PKCSHeader, bool LineBlok)
        {
            var pkcsHeadBegin = @"----- BEGIN PKCS7 ENCRYPTED -----" + Environment.NewLine;
            var pkcsHeadEnd = Environment.NewLine + "----- END PKCS7 ENCRYPTED -----";
            var formatted = Convert.ToBase64String(encoded, LineBlok ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None);

            StringBuilder ret = new StringBuilder();

            if (PKCSHeader) ret.Append(pkcsHeadBegin);
            ret.Append(formatted);
            if (PKCSHeader) ret.Append(pkcsHeadEnd);
            
            var rez = Encoding.ASCII.GetBytes(ret.ToString());
            return rez;
        }

        /// <summary>
        /// Plain Base64 with no line breaks or markers, returned as a string.
        /// </summary>
        public static string Base64Encode(byte[] encoded)
        {            
            var tmp = Convert.ToBase64String(encoded);
            
            return tmp;
        }

        /// <summary>
        /// Builds a CMS enveloped message with the single certificate as recipient and returns its
        /// DER encoding. The content key is encrypted to that certificate's public key.
        /// </summary>
        private static byte[] Encrypt(byte[] data, X509Certificate2 signingCert)
        {            
            ContentInfo content = new ContentInfo(data);
            EnvelopedCms encMsg = new EnvelopedCms(content);
            
            CmsRecipient recipient = new CmsRecipient(signingCert);
            encMsg.Encrypt(recipient);            
            byte[] encodedStream = encMsg.Encode();
            return encodedStream;

        }
        /// <summary>
        /// Decode parses the DER message. Decrypt with no arguments then searches the certificate
        /// stores for a recipient whose private key opens it, and the plaintext is read from
        /// ContentInfo.Content.
        /// </summary>
        private static byte[] Decrypt(byte[] data, X509Certificate2 signingCert)
        {
            EnvelopedCms ed = new EnvelopedCms();
            ed.Decode(data);
            ed.Decrypt();           
            return ed.ContentInfo.Content;
        }
        
        /// <summary>
        /// Reports whether the first line is exactly one of the two BEGIN marker lines. An empty
        /// array gives a null line and so false, and any exception while reading also yields false.
        /// </summary>
        public static bool DetectBase64Header(byte[] body)
        {
            try
            {
                string line = "";
                Stream stream = new MemoryStream(body);
                // determine first line
                using (StreamReader reader = new StreamReader(stream))
                {
                    line = reader.ReadLine();
                }
                stream.Close();
                if (line == "----- BEGIN PKCS7 SIGNED -----" || line == "----- BEGIN PKCS7 ENCRYPTED -----")
                {
                    return true;
                }
                return false;
            }
            // other failure, in case stream didn't contain a line
            catch { return false; }
        }

        /// <summary>
        /// Static counterpart of Decode that needs no certificate. It Base64-decodes data, which
        /// must hold no marker lines, writes the bytes to filename and reports errors in a message
        /// box.
        /// </summary>
        public static bool DecodeFileFromBASE65(string filename, byte[] data)
        {
            bool rez = false;
            ForAllParam.frmWaitForm wait = new ForAllParam.frmWaitForm();
            try
            {
                wait.ShowText("Дешифрование");
                var tmp = Base64Decode(data);
                using (BinaryWriter source = new BinaryWriter(new FileStream(filename,
                                    FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    source.Write(tmp);
                }
                rez = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                wait.Hide();
            }
            return rez;
        }
    }
}
