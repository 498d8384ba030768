/*
 * Makes detached CMS signatures of files with a certificate from the current user's personal
 * store. The certificate is held in _signer. The constructor fills it by serial number from the
 * user item, AddSigner fills it from a selection dialog, and SetSign fills it from its argument.
 * SetSign reads each file whole, signs it and writes the signature next to it with a .sig suffix.
 * GetSigner only reports the serial number and subject of a chosen certificate and keeps nothing.
 */
using kiCommonType;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.IO;

using System.Security.Cryptography.Pkcs;

namespace ellaLix
{
    public class clsSigner
    {

        private X509Certificate2 _signer = null;
        public X509Certificate2 Signer
        {
            get
            { return _signer; }
        }

        public clsSigner(itUserItem user)
        {
            if (user != null)
            {
                X509Store store = null;
                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);

                // Finding by serial number with validOnly false also returns expired or untrusted
                // certificates. _signer is set only when exactly one certificate matches;
                // otherwise it stays null.
                X509Certificate2Collection cert = store.Certificates.Find(X509FindType.FindBySerialNumber, user.Ser_Num, false);

                store.Close();

                if (cert.Count == 1)
                {
                    _signer = cert[0];
                }

            }
        }

        public String AddSigner()
        {
            X509Store store = null;
            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection cert =
            X509Certificate2UI.SelectFromCollection(store.Certificates, "ЭЦП", "Выберите сертификат для подписи",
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
        /// Static and keeps no state. A false result with both outputs empty means the dialog was
        /// cancelled.
        /// </summary>
        public static bool GetSigner(out string serialnumber, out string subject)
        {
            bool ret = false;
            serialnumber = String.Empty;
            subject = String.Empty;

            X509Store store = null;

            store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection cert =
            X509Certificate2UI.SelectFromCollection(store.Certificates, "ЭЦП", "Выберите сертификат для подписи",
            X509SelectionFlag.SingleSelection);
            store.Close();
            if (cert.Count == 1)
            {
                subject = cert[0].Subject;
                serialnumber = cert[0].SerialNumber;
                ret = true;
            }
            return ret;

        }

        /// <summary>
        /// A null signer opens the dialog, and a cancelled dialog leaves any earlier _signer in
        /// use. The .sig file holds only the signature and certificates, not the content, so
        /// checking it needs the original file; SignedCmsMultipleSigners.AddSigned takes such a
        /// pair to add another signer. Errors show a message box and return false.
        /// </summary>
        public bool SetSign(string[] filenames, X509Certificate2 signer)
        {
            bool ret = false;
            allWaitImport wait = new allWaitImport();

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
                    wait.ShowText("Формирование ЭЦП");

                    foreach (string fileName in filenames)
                    {
                        byte[] readData = null;
                        byte[] writeData;

                        using (BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            readData = new byte[br.BaseStream.Length];
                            br.Read(readData, 0, readData.Length);
                        }

                        writeData = Sign(readData, _signer);

                        using (BinaryWriter bw = new BinaryWriter(new FileStream(fileName + ".sig", FileMode.Create, FileAccess.Write, FileShare.None)))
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
        /// Passing the held _signer means a null field falls through to the selection dialog.
        /// </summary>
        public bool SetSign(string[] filenames)
        {
            return SetSign(filenames, _signer);
        }

        /// <summary>
        /// Detached mode keeps the content out of the output. CmsSigner's defaults embed the
        /// signer's certificate chain except the root, and silent false lets the library prompt the
        /// user if it needs to.
        /// </summary>
        private static byte[] Sign(byte[] data, X509Certificate2 signingCert)
        {

            // Construct the message to sign.

            ContentInfo content = new ContentInfo(data);

            // Create and populate a SignedCms

            SignedCms signedMessage = new SignedCms(content, true);

            // Specify the signer.

            CmsSigner signer = new CmsSigner(signingCert);

            // Sign the message with the default algorithms.
            signedMessage.ComputeSignature(signer, false);
            // Retrieve the encoded message.

            byte[] details = signedMessage.Encode();

            return details;

        }

    }
}
