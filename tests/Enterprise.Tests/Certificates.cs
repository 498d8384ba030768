using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Certificates the signing tests make and forget.</summary>
    static class Certificates
    {
        /// <summary>A self-signed certificate with its key in CurrentUser\My (openssl makes it, Mono's certmgr stores it).
        /// Mono's key store drops a freshly imported key now and then (a few keys in a hundred):
        /// such a certificate is forgotten and another one made.</summary>
        public static X509Certificate2 Make(string dir, string cn)
        {
            for (int attempt = 0; ; attempt++)
            {
                Run(dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 2 -subj /CN=" + cn);
                Run(dir, "openssl", "x509 -in c.pem -outform der -out c.cer");
                Run(dir, "openssl", "pkcs12 -export -inkey k.pem -in c.pem -out c.pfx -passout pass:p -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
                Run(dir, "certmgr", "-add -c My c.cer");
                Run(dir, "certmgr", "-importKey -c -p p My c.pfx");
                var cert = new X509Certificate2(Path.Combine(dir, "c.cer"));
                var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false);
                store.Close();
                Assert.Single(found);
                if (found[0].HasPrivateKey) return found[0];
                Forget(found[0]);
                Assert.True(attempt < 4, "no private key after 5 certificates");
            }
        }

        static void Run(string dir, string exe, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                p.StandardOutput.ReadToEnd(); p.StandardError.ReadToEnd(); p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        public static void Forget(X509Certificate2 cert)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(cert);
            store.Close();
        }
    }
}
