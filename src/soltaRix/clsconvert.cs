/*
 * Converts coordinate data from a chosen XML file into CSV text files, and separately encrypts,
 * decrypts and Base64-encodes files for a certificate. RunConvert asks for the file and whether to
 * swap X and Y, collects eight kinds of object element, and hands each list to RunPackage.
 * RunPackage finds every object's SpatialElement nodes through GetSpatialElement and writes one
 * file per object next to the source, with a counter passed by reference numbering objects across
 * all lists. clsCryptography keeps the chosen certificate in _signer, which AddSigner or the
 * caller sets before the file methods run, while the Base64 and PKCS marker helpers wrap and
 * unwrap the CMS bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace soltaRix
{
    /// <summary>
    /// Groups the XML-to-CSV conversion as static methods; it holds no state, so the only value
    /// shared between calls is the counter that RunConvert passes by reference.
    /// </summary>
    public class clsConvert
    {
        /// <summary>
        /// Entry point for the conversion; when the dialog is cancelled nothing is read or written.
        /// Exceptions from loading the XML or writing files are not caught here and leave the
        /// method.
        /// </summary>
        public static void RunConvert()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter shows only files whose names end in .xml; the same pattern serves as the
            // label and the mask.
            ofd.Filter = "*.xml|*.xml";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Button2 makes "No" the default, so pressing Enter keeps the X Y order; prchange
                // is true only when the user clicks Yes.
                Boolean prchange = MessageBox.Show("Поменять местами X<->Y?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

                string xfiles = ofd.FileName;
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch DTDs or external entities that the file
                // refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(xfiles);
                // GetElementsByTagName matches elements at any depth in document order, so a
                // nested element with one of these names is also handled as an object of its own.
                XmlNodeList xListNewBuildings = xmldoc.GetElementsByTagName("NewBuilding");
                XmlNodeList xListExistBuildings = xmldoc.GetElementsByTagName("ExistBuilding");
                XmlNodeList xListNewConstruction = xmldoc.GetElementsByTagName("NewConstruction");
                XmlNodeList xListExistConstruction = xmldoc.GetElementsByTagName("ExistConstruction");
                XmlNodeList xListNewUncompleted = xmldoc.GetElementsByTagName("NewUncompleted");
                XmlNodeList xListExistUncompleted = xmldoc.GetElementsByTagName("ExistUncompleted");
                XmlNodeList xListNewParcel = xmldoc.GetElementsByTagName("NewParcel");
                XmlNodeList xListExistParcel = xmldoc.GetElementsByTagName("ExistParcel");

                // Sequence number shared by all eight lists: RunPackage increments it once per
                // object, so with three NewBuilding elements the first ExistBuilding element gets
                // number 4.
                int countpp = 0;

                FileInfo fi = new FileInfo(xfiles);
                // The lists are processed in this fixed order; because names of unnamed objects
                // come from countpp, changing the order renumbers those files.
                RunPackage(prchange, xmldoc, xListNewBuildings, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListExistBuildings, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListNewConstruction, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListExistConstruction, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListNewUncompleted, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListExistUncompleted, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListNewParcel, fi.DirectoryName, ref countpp);
                RunPackage(prchange, xmldoc, xListExistParcel, fi.DirectoryName, ref countpp);

                // Passing a folder path opens it in the shell, so the user sees the produced .csv
                // files; this happens only after every list has been written.
                Process.Start(fi.DirectoryName);
            }
        }

        /// <summary>
        /// Writes one CSV file per element of objects into the folder path. For each object it
        /// picks a name, takes the CsCode of the first SpatialElement parent that has one, builds
        /// the file name, then writes each SpatialElement's points as lines of two values separated
        /// by a space.
        /// </summary>
        public static void RunPackage(Boolean prchange, XmlDocument xfile, XmlNodeList objects, string path, ref int countpp)
        {
            foreach (XmlNode xobject in objects)
            {
                string name = string.Empty;
                string cscode = string.Empty;
                // Both attributes are checked in turn, so when an object has both, VellenixlNumber
                // is kept because it is assigned last.
                if (xobject.Attributes["Definition"] != null) name = xobject.Attributes["Definition"].Value;
                if (xobject.Attributes["VellenixlNumber"] != null) name = xobject.Attributes["VellenixlNumber"].Value;
                // Incremented before use, so the first object gets 1; the number advances for
                // named objects too.
                countpp++;
                List<XmlNode> lstsp = GetSpatialElement(xobject);
                // Only the first CsCode found is used for the file name; if no parent carries
                // CsCode, cscode stays empty and the name ends in "_().csv".
                foreach (XmlNode xonode in lstsp)
                {
                    XmlNode parentNode = xonode.ParentNode;
                    if (parentNode != null)
                    {


                        if (parentNode.Attributes["CsCode"] != null)
                        {
                            cscode = parentNode.Attributes["CsCode"].Value;
                            break;
                        }
                    }
                }

                string nn = string.Empty;
                if (string.IsNullOrEmpty(name))
                {
                    // Example: the fifth object overall, having no name and CsCode "63.1", becomes
                    // "5_(63.1).csv".
                    nn = countpp.ToString() + "_(" + cscode + ").csv";
                }
                else
                {
                    // Colons are replaced here and ToFileName then replaces any other rejected
                    // character; the name "50:12:0301:7" with CsCode "63.1" becomes
                    // "50_12_0301_7_(63.1).csv".
                    nn = name.Replace(":", "_") + "_(" + cscode + ").csv";

                }
                nn = ToFileName(nn);

                // The writer creates the file or overwrites it, so two objects that map to the
                // same name leave only the later object's points.
                StreamWriter sw = new StreamWriter(Path.Combine(path, nn));
                foreach (XmlNode xonode in lstsp)
                {
                    // Fresh lists per SpatialElement keep the points of one element from carrying
                    // into the next block.
                    List<string> LX = new List<string>();
                    List<string> LY = new List<string>();
                    XmlNode parentNode = xonode.ParentNode;
                    if (parentNode != null)
                    {
                        if (parentNode.Attributes["CsCode"] != null)
                        {
                            cscode = parentNode.Attributes["CsCode"].Value;
                        }
                    }


                    // Points are read two levels down: each child of the SpatialElement is scanned
                    // for Ordinate or NewOrdinate children in document order, so both kinds appear
                    // interleaved as they occur. A point without an X or Y attribute throws
                    // NullReferenceException, which ends the whole conversion.
                    foreach (XmlNode node in xonode.ChildNodes)
                    {
                        foreach (XmlNode od in node.ChildNodes)
                        {
                            if (od.Name == "Ordinate")
                            {
                                LX.Add(od.Attributes["X"].Value);
                                LY.Add(od.Attributes["Y"].Value);
                            }
                            if (od.Name == "NewOrdinate")
                            {
                                LX.Add(od.Attributes["X"].Value);
                                LY.Add(od.Attributes["Y"].Value);
                            }
                        }
                    }
                    // LX and LY are always filled together, so index i pairs the X and Y of the
                    // same point.
                    for (int i = 0; i < LX.Count; i++)
                    {
                        // Example: X="512345.67" and Y="1234567.89" are written as "512345.67
                        // 1234567.89", or as "1234567.89 512345.67" when the swap was chosen.
                        if (prchange) sw.WriteLine(LY[i] + " " + LX[i]); else sw.WriteLine(LX[i] + " " + LY[i]);
                    }
                    // The empty line separates the point blocks of successive SpatialElements
                    // within one file.
                    sw.WriteLine("");
                }

                // Close flushes the buffered text to disk; without it the end of the file could be
                // missing.
                sw.Close();

            }
        }

        /// <summary>
        /// Replaces every character listed by Path.GetInvalidFileNameChars with an underscore, e.g.
        /// "a/b?.csv" becomes "a_b_.csv"; path separators are in that list, so the result stays a
        /// plain name inside the target folder.
        /// </summary>
        private static string ToFileName(string value)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) value = value.Replace(c, '_');
            return value;
        }

        /// <summary>
        /// Collects SpatialElement nodes by depth-first recursion in document order. A node named
        /// SpatialElement is returned alone without looking inside it, and a SubParcels child is
        /// skipped together with its whole subtree. Text and other leaf nodes yield an empty list.
        /// </summary>
        public static List<XmlNode> GetSpatialElement(XmlNode node)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            if (node.Name == "SpatialElement")
            {
                nodes.Add(node);
            }
            else
            {
                foreach (XmlNode prt_node in node.ChildNodes)
                {
                    if (prt_node.Name != "SubParcels")
                        nodes.AddRange(GetSpatialElement(prt_node));

                }
            }
            return nodes;

        }

    }


    /// <summary>
    /// Encrypts and decrypts files and buffers as CMS enveloped data for a certificate from the
    /// current user's personal store, with optional Base64 and PKCS marker lines. Instance methods
    /// share the chosen certificate through _signer, so once set it is reused by later DecodeFile
    /// and Decode calls; the static helpers keep no state.
    /// </summary>
    public class clsCryptography
    {
        /// <summary>
        /// Получить зашифрованную версию строки
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Encrypt(string str, string keyCrypt)
        {
            // The string becomes UTF-8 bytes, is encrypted with a key derived from keyCrypt and
            // returned as Base64; e.g. a 5-byte input becomes one 16-byte block, which is 24
            // Base64 characters.
            return Convert.ToBase64String(Encrypt(System.Text.Encoding.UTF8.GetBytes(str), keyCrypt));
        }

        //Шифровка строки
        private static byte[] Encrypt(byte[] key, string value)
        {
            // Rijndael.Create uses CBC with PKCS7 padding by default, so the output is the input
            // length rounded up to the next multiple of 16, with a full extra block when the input
            // already is a multiple of 16.
            System.Security.Cryptography.SymmetricAlgorithm crpt =
               System.Security.Cryptography.Rijndael.Create();
            // The key is the first 16 bytes PasswordDeriveBytes produces from the passphrase, so
            // the same passphrase always gives the same key.
            System.Security.Cryptography.ICryptoTransform transform =
              crpt.CreateEncryptor(new System.Security.Cryptography.PasswordDeriveBytes(value, null).GetBytes(16), new byte[16]);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptStream =
               new System.Security.Cryptography.CryptoStream(stream,
                  transform, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptStream.Write(key, 0, key.Length);
            // FlushFinalBlock writes the padded last block into stream; calling ToArray before it
            // would miss those final bytes.
            cryptStream.FlushFinalBlock();
            byte[] ret = stream.ToArray();

            stream.Close();
            stream.Dispose();
            cryptStream.Close();
            cryptStream.Dispose();
            transform.Dispose();
            return ret;
        }

        /// <summary>
        /// Holds the certificate used by EncodeFile, DecodeFile, Decode and ConvertFile; AddSigner
        /// replaces it only when the user picks one, so a cancelled selection leaves the previous
        /// value.
        /// </summary>
        System.Security.Cryptography.X509Certificates.X509Certificate2 _signer = null;
        /// <summary>
        /// Сертификат шифровальщика
        /// </summary>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Signer
        {
            get
            {
                return _signer;
            }
            set
            {
                _signer = value;
            }
        }
        /// <summary>
        /// Получить сертификат по серийному номеру
        /// </summary>
        /// <param name="nserf">Серийный номер</param>
        /// <returns></returns>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate(String nserf)
        {
            // Scans the whole CurrentUser personal store and compares GetSerialNumberString
            // exactly, so nserf must be in the same hex form and case; with several matches the
            // last one enumerated is returned, and with none the result is null.
            System.Security.Cryptography.X509Certificates.X509Certificate2 crt = null;
            System.Security.Cryptography.X509Certificates.X509Store store = null;

            store = new System.Security.Cryptography.X509Certificates.X509Store(
                         System.Security.Cryptography.X509Certificates.StoreName.My,
                         System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);

            var certEnum = store.Certificates.GetEnumerator();
            while (certEnum.MoveNext())
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2 fndcrt = certEnum.Current;
                if (fndcrt.GetSerialNumberString() == nserf) crt = fndcrt;
            }
            return crt;
        }

        /// <summary>
        /// Dобавить наименование владельца сертификата для шифрации
        /// </summary>
        /// <returns>Выбранное наименование владельца сертификата</returns>
        public string AddSigner()
        {
            // Opens the same personal store read-only and lets the user pick a single certificate
            // in the system selection dialog.
            System.Security.Cryptography.X509Certificates.X509Store store = null;
            store = new System.Security.Cryptography.X509Certificates.X509Store(
                         System.Security.Cryptography.X509Certificates.StoreName.My,
                         System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection scollection =
                  System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(store.Certificates,
                         "Шифрование", "Выберите сертификат для шифрования",
                  System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            store.Close();
            // Exactly one certificate means a choice was made; cancelling yields an empty
            // collection, returns null and leaves _signer as it was.
            if (scollection.Count == 1)
            {
                _signer = scollection[0];
                return scollection[0].Subject;
            }
            else return null;
        }

        /// <summary>
        /// Шифровать файл
        /// </summary>
        /// <param name="filenames">Массив файлов для шифрования</param>
        /// <param name="tcoder">Тип шифровки DER, BASE64</param>
        /// <param name="PkcsHeader">Использовать заголовки PKCS </param>
        /// <param name="LineBlok">Использовать деление на строки</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool EncodeFile(string[] filenames, TypeCoder tcoder, Boolean PkcsHeader, Boolean LineBlok, System.Security.Cryptography.X509Certificates.X509Certificate2 signer)
        {
            bool Result = false;
            alvaVel.frmWait fWait = new alvaVel.frmWait();
            try
            {
                // A signer passed in is stored in _signer and kept for later calls; with null the
                // user is asked, and if they cancel, a certificate chosen earlier is still used.
                if (signer == null) AddSigner(); else _signer = signer;
                // Without any certificate no file is touched and Result stays false.
                if (_signer != null)
                {
                    fWait.ShowText("Шифрование", 0, 0);
                    foreach (string fn in filenames)
                    {
                        byte[] srcdata = null;
                        using (BinaryReader srcfile = new BinaryReader(new FileStream(fn, FileMode.Open,
                                                                                      FileAccess.Read, FileShare.Read)))
                        {
                            // The whole file is loaded into one buffer sized from the stream
                            // length.
                            srcdata = new byte[srcfile.BaseStream.Length];
                            srcfile.Read(srcdata, 0, srcdata.Length);
                        }
                        // Encrypt here is the certificate overload, chosen by the type of _signer;
                        // in DER mode the CMS bytes are written as they are, in BASE64 mode they
                        // are wrapped as text with optional marker lines and line breaks.
                        byte[] destdata = (tcoder == TypeCoder.tcBASE64) ? Base64Encode(Encrypt(srcdata, _signer), PkcsHeader, LineBlok) : Encrypt(srcdata, _signer);
                        // Output goes next to the source with ".enc" appended, e.g. "plan.xml"
                        // becomes "plan.xml.enc", replacing any existing file.
                        using (BinaryWriter dstfile = new BinaryWriter(new FileStream(fn + ".enc", FileMode.Create,
                                                                             FileAccess.Write, FileShare.None)))
                        {
                            dstfile.Write(destdata);
                        }
                    }
                    // Set only after every file is written; an error on a later file leaves the
                    // earlier .enc files in place, shows the message and returns false.
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The wait form is hidden on success, on error and when no certificate was chosen.
                fWait.Hide();
            }
            return Result;
        }

        /// <summary>
        /// Кодировать файл в строку BASE64
        /// </summary>
        /// <param name="filenames">Массив файлов для кодирования</param>
        /// <returns>Строка BASE64</returns>
        public string EncodeFileToString64(string[] filenames)
        {
            string Result = string.Empty;
            try
            {
                foreach (string fn in filenames)
                {
                    byte[] srcdata = null;
                    using (BinaryReader srcfile = new BinaryReader(new FileStream(fn, FileMode.Open,
                                                                                  FileAccess.Read, FileShare.Read)))
                    {
                        srcdata = new byte[srcfile.BaseStream.Length];
                        srcfile.Read(srcdata, 0, srcdata.Length);
                    }
                    // Result is replaced on each pass, so with several files the returned text is
                    // the last file's Base64; with an empty array it stays an empty string.
                    Result = Base64Encode(srcdata);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
            return Result;
        }
        /// <summary>
        /// Дешифровать файлы
        /// </summary>
        /// <param name="filenames">Массив файлов для дешифровки</param>
        /// <param name="tcoder">Тип дешифровки DER, BASE64</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool DecodeFile(string[] filenames, TypeCoder tcoder)
        {
            bool Result = false;
            alvaVel.frmWait fWait = new alvaVel.frmWait();
            try
            {
                // Unlike EncodeFile, an existing _signer is reused without asking the user.
                if (_signer == null) AddSigner();
                if (_signer != null)
                {
                    fWait.ShowText("Дешифрование", 0, 0);
                    foreach (string fn in filenames)
                    {
                        byte[] srcdata = null;
                        using (BinaryReader srcfile = new BinaryReader(new FileStream(fn, FileMode.Open,
                                                                                      FileAccess.Read, FileShare.Read)))
                        {
                            srcdata = new byte[srcfile.BaseStream.Length];
                            srcfile.Read(srcdata, 0, srcdata.Length);
                        }
                        // decoded and clearled start as the raw file bytes, so in DER mode the
                        // file goes to Decrypt unchanged.
                        byte[] decoded = srcdata;
                        byte[] clearled = srcdata;
                        if (tcoder == TypeCoder.tcBASE64)
                        {
                            // Marker lines are stripped only when the first line is a PKCS marker;
                            // plain Base64, wrapped or not, goes straight to Base64Decode.
                            if (DetectBase64Header(srcdata))
                            {
                                clearled = RemovePkcsHeaders(srcdata);
                            }
                            decoded = Base64Decode(clearled);
                        }
                        // Decrypt throws if the bytes are not CMS enveloped data or no matching
                        // private key is available; the catch turns that into a message and a
                        // false result.
                        byte[] destdata = Decrypt(decoded, _signer);
                        // The last four characters are dropped to undo the ".enc" suffix
                        // EncodeFile adds, so "plan.xml.enc" is written back as "plan.xml"; a name
                        // shorter than four characters throws and is reported by the catch.
                        using (BinaryWriter dstfile = new BinaryWriter(new FileStream(fn.Substring(0, fn.Length - 4), FileMode.Create,
                                                                             FileAccess.Write, FileShare.None)))
                        {
                            dstfile.Write(destdata);
                        }
                    }
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                fWait.Hide();
            }
            return Result;
        }

        /// <summary>
        /// Дешифровать буфер в файл
        /// </summary>
        /// <param name="data">Буфер для дешифровки</param>
        /// <param name="tcoder">Тип дешифровки DER, BASE64</param>
        /// <param name="destname">Наименование файла назначения</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool Decode(byte[] data, TypeCoder tcoder, string destname)
        {
            // Follows the same steps as DecodeFile for one in-memory buffer and writes the result
            // to destname, replacing any existing file.
            bool Result = false;
            alvaVel.frmWait fWait = new alvaVel.frmWait();
            try
            {
                if (_signer == null) AddSigner();
                if (_signer != null)
                {
                    fWait.ShowText("Дешифрование", 0, 0);
                    byte[] srcdata = data;
                    byte[] decoded = data;
                    byte[] clearled = data;
                    if (tcoder == TypeCoder.tcBASE64)
                    {
                        if (DetectBase64Header(srcdata))
                        {
                            clearled = RemovePkcsHeaders(srcdata);
                        }
                        decoded = Base64Decode(clearled);
                    }
                    byte[] destdata = Decrypt(decoded, _signer);
                    using (BinaryWriter dstfile = new BinaryWriter(new FileStream(destname, FileMode.Create,
                                                                         FileAccess.Write, FileShare.None)))
                    {
                        dstfile.Write(destdata);
                    }
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                fWait.Hide();
            }
            return Result;
        }

        /// <summary>
        /// Конвертировать файл
        /// </summary>
        /// <param name="filenames">Массив имен файлов для конвертации</param>
        /// <param name="tcoder">Тип дешифровки DER, BASE64</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool ConvertFile(string[] filenames, TypeCoder tcoder)
        {
            bool Result = false;
            alvaVel.frmWait fWait = new alvaVel.frmWait();
            try
            {
                // The user is asked for a certificate on every call and the conversion runs only
                // when one is set; the bytes below are only Base64-decoded, without decryption.
                AddSigner();
                if (_signer != null)
                {
                    fWait.ShowText("Дешифрование", 0, 0);
                    foreach (string fn in filenames)
                    {
                        byte[] srcdata = null;
                        using (BinaryReader srcfile = new BinaryReader(new FileStream(fn, FileMode.Open,
                                                                                      FileAccess.Read, FileShare.Read)))
                        {
                            srcdata = new byte[srcfile.BaseStream.Length];
                            srcfile.Read(srcdata, 0, srcdata.Length);
                        }
                        byte[] decoded = srcdata;
                        byte[] clearled = srcdata;
                        if (tcoder == TypeCoder.tcBASE64)
                        {
                            if (DetectBase64Header(srcdata))
                            {
                                clearled = RemovePkcsHeaders(srcdata);
                            }
                            decoded = Base64Decode(clearled);
                        }
                        using (BinaryWriter dstfile = new BinaryWriter(new FileStream(fn.Substring(0, fn.Length - 4), FileMode.Create,
                                                                             FileAccess.Write, FileShare.None)))
                        {
                            // In BASE64 mode this writes the DER form of the Base64 file; in DER
                            // mode the bytes are copied unchanged, in both cases under the name
                            // without its last four characters.
                            dstfile.Write(decoded);
                        }
                    }
                    Result = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                fWait.Hide();
            }
            return Result;
        }

        /// <summary>
        /// Шифровать файлы в формат DER
        /// </summary>
        /// <param name="filenames">Массив файлов для шифрования</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool EncodeDERToFile(string[] filenames)
        {
            // A null signer makes EncodeFile ask the user for a certificate; no marker lines or
            // line breaks are used.
            return EncodeFile(filenames, TypeCoder.tcDER, false, false, null);
        }

        /// <summary>
        /// Шифровать файлы в формат BASE64
        /// </summary>
        /// <param name="filenames">Массив файлов для шифрования</param>
        /// <param name="header"></param>
        /// <param name="blok"></param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool EncodeBASE64ToFile(string[] filenames, Boolean header, Boolean blok, System.Security.Cryptography.X509Certificates.X509Certificate2 signer)
        {
            return EncodeFile(filenames, TypeCoder.tcBASE64, header, blok, signer);
        }

        /// <summary>
        /// Дешифровать файлы в формат DER
        /// </summary>
        /// <param name="filenames">Массив файлов для дешифровки</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool DecodeFileDER(string[] filenames)
        {
            return DecodeFile(filenames, TypeCoder.tcDER);
        }

        /// <summary>
        /// Дешифровать файлы в формат BASE64
        /// </summary>
        /// <param name="filenames">Массив файлов для дешифровки</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool DecodeFileBASE64(string[] filenames)
        {
            return DecodeFile(filenames, TypeCoder.tcBASE64);
        }

        /// <summary>
        /// Кодировать файлы в строку BASE64
        /// </summary>
        /// <param name="filenames">Массив файлов для кодирования</param>
        /// <returns>Строка BASE64</returns>
        public string EncodeBASE64ToString(string[] filenames)
        {
            return EncodeFileToString64(filenames);
        }

        /// <summary>
        /// Конвертировать файлы в формате BASE64
        /// </summary>
        /// <param name="filenames">Массив файлов для конвертации</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public bool ConvertFileBASE64(string[] filenames)
        {
            return ConvertFile(filenames, TypeCoder.tcBASE64);
        }

        /// <summary>
        /// Декодировать 64 битное значение
        /// </summary>
        /// <param name="decoded"></param>
        /// <returns>[]байт</returns>
        public static byte[] Base64Decode(byte[] decoded)
        {
            // The bytes are read as ASCII text; Convert.FromBase64String skips spaces, tabs and
            // line breaks, so wrapped text decodes, while marker lines or other characters throw
            // FormatException.
            byte[] nth = Convert.FromBase64String(System.Text.Encoding.ASCII.GetString(decoded));
            return nth;
        }

        /// <summary>
        /// Удалить заголовки PKCS
        /// </summary>
        /// <param name="body"></param>
        /// <returns>[]байт</returns>
        public static byte[] RemovePkcsHeaders(byte[] body)
        {
            byte[] res;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            System.IO.Stream stream = new System.IO.MemoryStream(body);
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
            {
                String l;
                // Each line is compared exactly with the four marker texts; every other line is
                // appended without its line break, so the Base64 body comes back as one continuous
                // line.
                while ((l = reader.ReadLine()) != null)
                {
                    if (l != "----- BEGIN PKCS7 SIGNED -----" && l != "----- END PKCS7 SIGNED -----" &&
                         l != "----- BEGIN PKCS7 ENCRYPTED -----" && l != "----- END PKCS7 ENCRYPTED -----")
                    {
                        builder.Append(l);
                    }
                }
            }
            stream.Close();
            // Example: a body of the lines "----- BEGIN PKCS7 ENCRYPTED -----", "TWFu" and "-----
            // END PKCS7 ENCRYPTED -----" becomes the four ASCII bytes of "TWFu".
            res = System.Text.Encoding.ASCII.GetBytes(builder.ToString());
            return res;
        }

        /// <summary>
        /// Кодирует в BASE64
        /// </summary>
        /// <param name="encoded">Буфер для кодирования</param>
        /// <param name="PKCSHeader">Использовать заголовки PKCS</param>
        /// <param name="LineBlok">Использовать деление на строки</param>
        /// <returns>Закодированный буфер</returns>
        public static byte[] Base64Encode(byte[] encoded, Boolean PKCSHeader, Boolean LineBlok)
        {
            // Header and footer carry their own line breaks so the markers sit on lines of their
            // own, which is what DetectBase64Header and RemovePkcsHeaders compare against.
            string PKCSHeadder = "----- BEGIN PKCS7 ENCRYPTED -----" + System.Environment.NewLine;
            string PKCSFooter = (System.Environment.NewLine + "----- END PKCS7 ENCRYPTED -----");
            // InsertLineBreaks breaks the text every 76 characters; every 3 input bytes give 4
            // characters, so 300 bytes give 400 characters over six lines.
            string entext = Convert.ToBase64String(encoded, (LineBlok) ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None);
            System.Text.StringBuilder encodedtxt = new System.Text.StringBuilder();
            if (PKCSHeader) encodedtxt.Append(PKCSHeadder);
            encodedtxt.Append(entext);
            if (PKCSHeader) encodedtxt.Append(PKCSFooter);
            byte[] res = System.Text.Encoding.ASCII.GetBytes(encodedtxt.ToString());
            return res;
        }

        /// <summary>
        /// Кодирует в BASE64
        /// </summary>
        /// <param name="encoded">Буфер для кодирования</param>
        /// <returns>Закодированный буфер</returns>
        public static string Base64Encode(byte[] encoded)
        {
            // Produces one unbroken line with no markers, the form that EncodeFileToString64
            // returns.
            return Convert.ToBase64String(encoded, Base64FormattingOptions.None);
        }

        /// <summary>
        /// Шифровать буфер DER
        /// </summary>
        /// <param name="data">Буфер для шифрования</param>
        /// <param name="signingCert">Сертификат шифровальщика</param>
        /// <returns>Зашифрованный буфер</returns>
        private static byte[] Encrypt(byte[] data, System.Security.Cryptography.X509Certificates.X509Certificate2 signingCert)
        {
            // The data is wrapped as CMS enveloped content encrypted for the public key of
            // signingCert; Encode returns the DER bytes that DecodeFile and Decode read back.
            System.Security.Cryptography.Pkcs.ContentInfo contentinfo = new System.Security.Cryptography.Pkcs.ContentInfo(data);
            System.Security.Cryptography.Pkcs.EnvelopedCms enveloped = new System.Security.Cryptography.Pkcs.EnvelopedCms(contentinfo);
            System.Security.Cryptography.Pkcs.CmsRecipient recipientcms = new System.Security.Cryptography.Pkcs.CmsRecipient(signingCert);
            enveloped.Encrypt(recipientcms);
            byte[] ret = enveloped.Encode();
            return ret;
        }

        /// <summary>
        /// Дешифровать буфер
        /// </summary>
        /// <param name="data">Буфер для дешифровки</param>
        /// <param name="signingCert">Сертификат шифровальщика для дешифровки</param>
        /// <returns>Дешифрованный буфер</returns>
        private static byte[] Decrypt(byte[] data, System.Security.Cryptography.X509Certificates.X509Certificate2 signingCert)
        {
            System.Security.Cryptography.Pkcs.EnvelopedCms enveloped = new System.Security.Cryptography.Pkcs.EnvelopedCms();
            // Decode parses the DER CMS data, and Decrypt without arguments looks for a
            // recipient's private key in the certificate stores, throwing CryptographicException
            // when none is found.
            enveloped.Decode(data);
            enveloped.Decrypt();
            return enveloped.ContentInfo.Content;
        }

        /// <summary>
        /// Детектер заголовков PKCS
        /// </summary>
        /// <param name="body">Буффер для детектирования</param>
        /// <returns>"Есть, нет"</returns>
        public static bool DetectBase64Header(byte[] body)
        {
            try
            {
                string res = "";
                System.IO.Stream stream = new System.IO.MemoryStream(body);
                using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                {
                    // Only the first line is read; an empty body gives null, which matches neither
                    // marker and returns false.
                    res = reader.ReadLine();
                }
                stream.Close();
                // Example: text starting with "----- BEGIN PKCS7 ENCRYPTED -----" and a line break
                // returns true, while the same text preceded by a blank line returns false.
                if (res == "----- BEGIN PKCS7 SIGNED -----" || res == "----- BEGIN PKCS7 ENCRYPTED -----")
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
        /// Декодировать буфер из BASE64 в файл
        /// </summary>
        /// <param name="filename">Файл назначения декодирования</param>
        /// <param name="data">Буфер для декодирования</param>
        /// <returns>"Успешно, ошибка, отменено"</returns>
        public static bool DecodeFileFromBASE65(string filename, byte[] data)
        {
            bool Result = false;
            alvaVel.frmWait fWait = new alvaVel.frmWait();
            try
            {
                fWait.ShowText("Дешифрование", 0, 0);
                // Only Base64 decoding happens here, with no marker handling and no decryption, so
                // data with PKCS marker lines throws and is shown as a message.
                byte[] decoded = Base64Decode(data);
                using (BinaryWriter dstfile = new BinaryWriter(new FileStream(filename, FileMode.Create,
                                                                     FileAccess.Write, FileShare.None)))
                {
                    dstfile.Write(decoded);
                }
                Result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                fWait.Hide();
            }
            return Result;
        }

    }
}
