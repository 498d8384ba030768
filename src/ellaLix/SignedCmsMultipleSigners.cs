/*
 * Adds one more signer to an existing detached CMS/PKCS #7 signature file and checks the result.
 * AddSigned reads the original content and the encoded signature into memory. SignMsg decodes the
 * signature against that content and appends a signature made with the given certificate.
 * VerifyMsg then decodes the new encoding against the same content and checks every signature. The
 * old signature file is kept as a .old copy before it is overwritten, and the signer lists before
 * and after are printed to the console.
 */
using kiCommonType;
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using System.Security.Cryptography.Xml;

namespace ellaLix
{
    public class SignedCmsMultipleSigners
    {

        private const String signerName = "MessageSigner2";

        public SignedCmsMultipleSigners()
        {
        }
        /// <summary>
        /// Both files are read whole before anything is written, and they are opened with
        /// FileShare.None, so the call throws if another process has either one open. The signature
        /// file is rewritten whether or not verification passes, so the return value is the only
        /// sign of a failed check.
        /// </summary>
        public bool AddSigned(string source, string sigfile, X509Certificate2 _signer)
        {
            bool ret = false;
            List<byte> tt = new List<byte>();
            using (BinaryReader br = new BinaryReader(new FileStream(sigfile, FileMode.Open, FileAccess.Read, FileShare.None)))
            {
                while (!(br.BaseStream.Position == br.BaseStream.Length))
                {
                    tt.Add(br.ReadByte());
                }
            }

            List<byte> orig = new List<byte>();
            using (BinaryReader br = new BinaryReader(new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.None)))
            {
                while (!(br.BaseStream.Position == br.BaseStream.Length))
                {
                    orig.Add(br.ReadByte());
                }
            }

            byte[] msg = SignMsg(orig.ToArray(), tt.ToArray(), _signer);
            if (VerifyMsg(msg, orig.ToArray()))
            {
                Console.WriteLine("\nMessage verified");
                ret = true;
            }

            else
            {
                Console.WriteLine("\nMessage failed to verify");
            }

            // Copy with overwrite set replaces any earlier .old file, so only the signature from
            // just before this call is kept.
            System.IO.File.Copy(sigfile, sigfile + ".old", true);

            using (BinaryWriter bw = new BinaryWriter(new FileStream(sigfile, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                bw.Write(msg);
            }
            return ret;
        }

        public static byte[] SignMsg(byte[] sourceCmsMsg1, byte[] signedCmsMsg1, X509Certificate2 cert)
        {
            // In detached mode the encoded signature carries no content, so the same source bytes
            // must be supplied here for Decode and for the new signature to cover them.
            ContentInfo contentInfo1 = new ContentInfo(sourceCmsMsg1);
            SignedCms signedCms1 = new SignedCms(
                contentInfo1,  // Content.
                true);          // Detached signature

            signedCms1.Decode(signedCmsMsg1);
            DisplaySignedCmsProperties("Original message", signedCms1);
            Console.WriteLine("Computing signature with signer subject name {0} ... ",
                cert.SubjectName.Name);

            // The second argument is silent: true forbids the library to prompt the user. The
            // signers already in the message are kept, so the result holds them plus this one.
            signedCms1.ComputeSignature(new CmsSigner(cert), true);

            Console.WriteLine("Done.");

            DisplaySignedCmsProperties("Message with additional signer", signedCms1);

            // Encode the CMS/PKCS #7 message.
            return signedCms1.Encode();
        }

        public static bool VerifyMsg(
            byte[] encodedSignedCms, byte[] sourceCmsMsg)
        {
            // The source must be exactly the bytes that were signed; one changed byte makes
            // CheckSignature throw, and the method returns false.
            ContentInfo contentInfo = new ContentInfo(sourceCmsMsg);

            SignedCms signedCms = new SignedCms(
                contentInfo,    // The original CMS message
                true);          // Detached signature

            // Decode the CMS message.
            signedCms.Decode(encodedSignedCms);

            // Only CheckSignature is guarded, so a CryptographicException from Decode above
            // reaches the caller instead of giving false.
            try
            {
                Console.Write("Checking signatures on message ... ");

                // true checks the signatures only, not the certificate chains; every signer must
                // verify for this to return normally.
                signedCms.CheckSignature(true);

                Console.WriteLine("Done.");
            }

            catch (CryptographicException e)
            {
                Console.WriteLine("VerifyMsg caught exception:  {0}", e.Message);
                Console.WriteLine("Verification of the signed PKCS #7 failed. The message, signatures, or countersignatures might have been modified in transit or storage. The message signers or countersigners might not be who they claim to be. The message's authenticity or integrity, or both, are not guaranteed.");
                return false;
            }
            return true;
        }


        private static void DisplaySignedCmsProperties(
            string info, SignedCms s)
        {
            Console.WriteLine();
            Console.WriteLine("\n>>>>> SignedCms Signer Info: {0}", info);
            Console.WriteLine("\tNumber of signers:\t\t\t{0}", s.SignerInfos.Count);
            for (int i = 0; i < s.SignerInfos.Count; i++)
            {
                Console.WriteLine("\tSubject name of signer #{0}:\t\t{1}",
                    i + 1, s.SignerInfos[i].Certificate.SubjectName.Name);
                Console.WriteLine("\tNumber of countersigners for signer #{0}:\t{1}",
                    i + 1, s.SignerInfos[i].CounterSignerInfos.Count);
            }

            Console.WriteLine("\tMessage detached state:\t\t\t{0}", s.Detached);
            Console.WriteLine("\tMessage version:\t\t\t{0}", s.Version);
            Console.WriteLine();
        }
    }
}
