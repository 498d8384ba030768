/*
 * Creates detached CMS signatures for files with a certificate from the current user's personal
 * store. The certificate is held in _signer, filled by serial-number lookup in the constructor, by
 * the picker in AddSigner, or by a certificate passed to SetSign. GetSigner only lets the user
 * pick one and returns its serial number and subject, which can later be passed to the
 * constructor. SetSign reads each file whole and writes its signature beside it with .sig
 * appended.
 */
using System;

using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Windows.Forms;


namespace CryptoPro
{
    /// <summary>
    /// Класс подписи
    /// </summary>
    public class clsSigner
    {

        /// <summary>
        /// Stays null when the constructor finds no single match and nothing is selected later;
        /// SetSign then opens the picker.
        /// </summary>
        private X509Certificate2 _signer = null;

        public X509Certificate2 Signer { get { return this._signer; } }

        public clsSigner(string serialnumber)
        {
            // An empty serial skips the store lookup, which leaves the picker or a passed
            // certificate as the only source.
            if(serialnumber != string.Empty)
            {
                X509Store store = null;

                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                // validOnly false also returns certificates whose chain would not validate. The
                // certificate is taken only when exactly one matches.
                X509Certificate2Collection certCollection = store.Certificates.Find(X509FindType.FindBySerialNumber,serialnumber,false);
                store.Close();

                if(certCollection.Count == 1)
                {
                    _signer = certCollection[0];
                }
            }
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
            X509Certificate2Collection certCollection = X509Certificate2UI.SelectFromCollection(store.Certificates, "ЭЦП",
                                "Выберите сертификат для подписи", X509SelectionFlag.SingleSelection);
            store.Close();

            // Only a made selection replaces _signer. On cancel the earlier value stays and null
            // is returned.
            if (certCollection.Count == 1)
            {
                _signer = certCollection[0];
                return certCollection[0].Subject;
            }
            return null;

        }
        /// <summary>
        /// Lets the user pick a certificate without keeping it. On cancel both out values stay
        /// empty and false is returned.
        /// </summary>
        public static bool GetSigner(out string serialnumber, out string subject)
        {
            bool rez = false;
            serialnumber = string.Empty;
            subject = string.Empty;
            X509Store store = null;

            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certCollection = X509Certificate2UI.SelectFromCollection(store.Certificates, "ЭЦП",
                                "Выберите сертификат для подписи", X509SelectionFlag.SingleSelection);
            store.Close();

            if (certCollection.Count == 1)
            {
                subject = certCollection[0].Subject;
                // SerialNumber is the hex form that FindBySerialNumber in the constructor accepts.
                serialnumber = certCollection[0].SerialNumber;
                rez = true;
            }
            return rez;

        }

        /// <summary>
        /// Установка подписи
        /// </summary> 
        /// <param name="filenames">имена файлов для подписи</param>
        /// <returns>true - подпись установлена, false - подпись не установлена</returns>
        public bool SetSign(string[] filenames, X509Certificate2 signer)
        {

            bool rez = false;
            ForAllParam.frmWaitForm wait = new ForAllParam.frmWaitForm();
            try
            {                
                // A passed certificate overrides _signer. Otherwise the picker runs, and a cancel
                // keeps any earlier certificate.
                if(signer == null)
                {
                    AddSigner();
                }
                else
                {
                    _signer = signer;
                }
                if (_signer != null)
                {
                    wait.ShowText("Формирование ЭЦП");
                    foreach (string fn in filenames)
                    {                        
                        byte[] Data = null;
                        byte[] sd;
                        using (BinaryReader source = new BinaryReader(new FileStream(fn,
                                     FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            Data = new byte[source.BaseStream.Length];
                            source.Read(Data, 0, Data.Length);
                        }
                        sd  = Sign(Data, _signer);
                        // Only the signature is written, as report.xml.sig next to report.xml. The
                        // content is not inside it, so both files are needed to verify.
                        using (BinaryWriter source = new BinaryWriter(new FileStream(fn + ".sig",
                                 FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            source.Write(sd);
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
                wait.Hide();
            }
            return rez;
        }

        /// <summary>
        /// Uses the held certificate, or the picker if none is held.
        /// </summary>
        public bool SetSign(string[] filenames)
        {
            return SetSign(filenames, _signer);
        }

        private static byte[] Sign(byte[] data, X509Certificate2 signingCert)
        {
            ContentInfo content = new ContentInfo(data);

            // true makes the signature detached, so Encode leaves out the content bytes.
            SignedCms signedCms = new SignedCms(content, true);
            CmsSigner cmsSigner = new CmsSigner(signingCert);

            // silent false lets the system show prompts to the user, such as for access to the
            // private key.
            signedCms.ComputeSignature(cmsSigner, false);

            byte[] encodedStream = signedCms.Encode();
            return encodedStream;
        }
    }
}
