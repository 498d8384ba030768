/*
 * Lets the user pick a certificate from the current user's personal store and makes detached CMS
 * signatures with it. A signature is either written next to each file as a .sig file or returned
 * as bytes. The chosen certificate stays in _signer and later calls on the same instance reuse it,
 * so signing needs an earlier selection or a certificate passed to SetSign. GetSertData also reads
 * the holder's name, SNILS number and validity period from the chosen certificate. Errors are
 * shown in a message box and reported as false or null.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Windows.Forms;
using soltaRix;
namespace soltaRix
{
    public class clsSigner
    {
        /// <summary>
        /// Last certificate chosen or passed in; a cancelled selection leaves the earlier value in
        /// place.
        /// </summary>
        private X509Certificate2 _signer = null;

        public X509Certificate2 Signer
        {
            get { return _signer; }
        }

        public clsSigner()
        {

        }

        /// <summary>
        /// Выбирает сертификат и возвращает его Subject.
        /// </summary>
        public string AddSigner()
        {
            // The store is open only while the dialog runs; the chosen certificate stays usable
            // after Close. Returns null and leaves _signer unchanged when the dialog is cancelled.
            X509Store store = null;
            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Collection fcollection = X509Certificate2UI.SelectFromCollection(store.Certificates, "ЭЦП", "Выберите сертификат для подписи", X509SelectionFlag.SingleSelection);
            store.Close();

            if (fcollection.Count == 1)
            {
                _signer = fcollection[0];

                return fcollection[0].Subject;
            }
            else
                return null;
        }

        /// <summary>
        /// Выбирает сертификат и запоминает его для подписи нескольких документов.
        /// </summary>
        public bool GetSigner()
        {
            // Same store and dialog as AddSigner; only the result differs: true when exactly one
            // certificate was chosen.
            X509Store store = null;
            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Collection fcollection = X509Certificate2UI.SelectFromCollection(store.Certificates, "ЭЦП", "Выберите сертификат для подписи", X509SelectionFlag.SingleSelection);
            store.Close();

            if (fcollection.Count == 1)
            {
                _signer = fcollection[0];

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Создает для каждого файла файл подписи с расширением .sig.
        /// </summary>
        /// <param name="filenames"></param>
        /// <param name="signer"></param>
        public bool SetSign(string[] filenames, X509Certificate2 signer)
        {
            // Reads each file whole into memory, signs it and writes the signature to filename +
            // ".sig", replacing any earlier one. Returns true only when every file is done. If one
            // file fails, the files before it keep their new .sig files and the rest get none.
            bool res = false;

            alvaVel.frmWait fw = new alvaVel.frmWait();

            try
            {
                try
                {

                    if (signer == null)
                    {
                        // If the dialog is cancelled, a certificate chosen earlier on this
                        // instance stays in _signer and signing goes on with it.
                        AddSigner();
                    }
                    else
                    {
                        _signer = signer;
                    }

                    if (_signer != null)
                    {
                        fw.ShowText("Формирование ЭЦП", 0, 0);
                        byte[] bytes = null;
                        foreach (string filename in filenames)
                        {
                            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                            {
                                bytes = new byte[br.BaseStream.Length];
                                br.Read(bytes, 0, bytes.Length);
                            }
                            // Signing now.
                            byte[] signedBytes = Sign(bytes, _signer);

                            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(new System.IO.FileStream(filename + ".sig", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
                            {
                                bw.Write(signedBytes);
                            }
                        }
                        res = true;
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            finally { fw.Hide(); }
            return res;

        }

        /// <summary>
        /// Формирует отсоединенную подпись файла и возвращает ее.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="signer"></param>
        public byte[] SetSign(string filename, X509Certificate2 signer)
        {
            // Same selection rules as the array overload, but signs one file and returns the
            // signature bytes instead of writing them; null means no certificate, or an error the
            // user has already seen.
            byte[] res = null;
            alvaVel.frmWait fw = new alvaVel.frmWait();

            try
            {
                try
                {

                    if (signer == null)
                    {
                        AddSigner();
                    }
                    else
                    {
                        _signer = signer;
                    }

                    if (_signer != null)
                    {
                        fw.ShowText("Формирование ЭЦП", 0, 0);
                        byte[] bytes = null;

                        using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                        {
                            bytes = new byte[br.BaseStream.Length];
                            br.Read(bytes, 0, bytes.Length);
                        }
                        // Signing now.
                        byte[] signedBytes = Sign(bytes, _signer);
                        res = signedBytes;
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            finally { fw.Hide(); }
            return res;

        }

        /// <summary>
        /// Считывает данные из ЭЦП
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="snils"></param>
        /// <param name="fio"></param>
        public bool GetSertData(out DateTime begin, out DateTime end, out string snils, out string fio)
        {
            // Always shows the selection dialog, then saves the certificate's subject under the
            // keyecp setting and reads fields from it. Returns false with MinValue dates and empty
            // strings when no certificate is available.
            bool res = false;

            begin = DateTime.MinValue;
            end = DateTime.MinValue;
            snils = string.Empty;
            fio = string.Empty;

            try
            {
                AddSigner();

                if (_signer != null)
                {
                    res = true;
                    fio = string.Empty;
                    snils = string.Empty;
                    string subject = _signer.SubjectName.Name;
                    clsBase.SetSetupValue("keyecp",subject);
                    // Splitting on ',' leaves a leading space on every component after the first,
                    // which is why CN is matched as " CN="; a CN placed first in the subject is
                    // not picked up.
                    string[] marr = subject.Split(new char[] { ',' });
                    foreach (string m in marr)
                    {
                        if (m.Length > 4) if (m.Substring(0, 4) == " CN=")
                            {
                                fio = m.Replace(" CN=", "");
                            }
                        // Spaces are removed before the label is tested, and spaces and hyphens
                        // are removed from the value. Example: " SNILS=111-222-333 44" gives
                        // "11122233344". Three label forms are accepted; when several appear, the
                        // last one in the subject wins.
                        if (m.Replace(" ", "").Length > 7) if (m.Replace(" ", "").Substring(0, 6) == "СНИЛС=")
                            {
                                snils = m.Replace(" ", "").Replace("СНИЛС=", "").Replace(" ", "").Replace("-", ""); ;
                            }
                        if (m.Replace(" ", "").Length > 7) if (m.Replace(" ", "").Substring(0, 6) == "SNILS=")
                            {
                                snils = m.Replace(" ", "").Replace("SNILS=", "").Replace(" ", "").Replace("-", ""); ;
                            }
                        if (m.Replace(" ", "").Length > 18) if (m.Replace(" ", "").Substring(0, 18) == "OID.1.2.643.100.3=")
                            {
                                snils = m.Replace(" ", "").Replace("OID.1.2.643.100.3=", "").Replace(" ", "").Replace("-", ""); ;
                            }
                    }
                    // Dates are set only when a certificate is present; otherwise the MinValue
                    // defaults remain.
                    end = _signer.NotAfter;
                    begin = _signer.NotBefore;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally { }
            return res;
        }

        /// <summary>
        /// Создает для каждого файла файл подписи с расширением .sig, выбирая сертификат.
        /// </summary>
        /// <param name="filenames"></param>
        public bool SetSign(string[] filenames)
        {
            // Passing null makes the array overload always open the selection dialog first.
            return SetSign(filenames, null);
        }

        // Creates a detached signature of the block of data.
        private static byte[] Sign(byte[] data, X509Certificate2 signingCert)
        {
            // Place message in a ContentInfo object.
            // This is required to build a SignedCms object.
            ContentInfo contentInfo = new ContentInfo(data);

            // Instantiate SignedCms object with the ContentInfo above.
            // Has default SubjectIdentifierType IssuerAndSerialNumber.
            SignedCms signedCms = new SignedCms(contentInfo, true);

            // Formulate a CmsSigner object for the signer.
            CmsSigner cmsSigner = new CmsSigner(signingCert);

            // Sign the detached signature.
            signedCms.ComputeSignature(cmsSigner, false);

            // Encode the signature in a byte array.
            byte[] bSigned = signedCms.Encode();

            // The signature is detached, so the returned CMS data holds the signature and signer
            // information but not the file's bytes; checking it needs the original file next to
            // the .sig file. ComputeSignature runs non-silently and may prompt the user, for
            // example for a key PIN.
            return bSigned;
        }

    }
}
