// Stand-in for the registry portal: the SOAP service (urn:ws.request.pgu.sids.fccland.ru) that
// ellaLix.ExternalWS calls. Listens on 127.0.0.1 only. createRequest keeps the package in a folder
// of its own and gives it a number; each kept request has three events: RECEIPT (number and
// date), STATUS (code and message "accepted") and OUTDOC (the issued document: a zip with a
// notice of acceptance, enveloped for the certificate found in the package's .sig files, plain
// when there is none). getEvents lists the events after lastEventID, loadEventDetails returns one
// event's details XML and document bytes, deleteEvents removes events.
// Usage: Portal [port=8089] [folder=./portal-data]
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

namespace PortalStandIn
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Ns = "urn:ws.request.pgu.sids.fccland.ru";
        static readonly string[] Kinds = { "RECEIPT", "STATUS", "OUTDOC" };
        static string root;
        static readonly object gate = new object();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            root = Path.GetFullPath(args.Length > 1 ? args[1] : "portal-data");
            Directory.CreateDirectory(root);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"portal stand-in on 127.0.0.1:{port}, requests in {root}");
            while (true)
            {
                var ctx = listener.GetContext();
                string reply;
                int code = 200;
                try
                {
                    var body = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    lock (gate) reply = Answer(body).ToString(SaveOptions.DisableFormatting);
                }
                catch (Exception ex)
                {
                    code = 500;
                    reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)).ToString();
                }
                var bytes = Encoding.UTF8.GetBytes($"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"{Soap}\"><soap:Body>{reply}</soap:Body></soap:Envelope>");
                ctx.Response.StatusCode = code;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static XElement Status(bool ok, string message) =>
            new XElement("status", new XElement("result", ok ? "true" : "false"), new XElement("message", message));

        static XElement Answer(XElement op)
        {
            switch (op.Name.LocalName)
            {
                case "createRequest": return CreateRequest(op);
                case "getEvents": return GetEvents((string)op.Element("lastEventID"));
                case "loadEventDetails": return LoadEventDetails((string)op.Element("eventID"));
                case "deleteEvents":
                    int n = 0;
                    foreach (var id in op.Elements("eventIDs").Select(e => e.Value))
                        foreach (var f in EventFiles(id)) { File.Delete(f); n++; }
                    return new XElement(Ns + "deleteEventsResponse", Status(true, $"deleted: {n} files"));
                default: throw new InvalidOperationException("unknown operation " + op.Name.LocalName);
            }
        }

        // A request lives in root/<seq>/: request.zip, request.xml (its fields) and one file per
        // event: <n>_<KIND>.xml with the details, 3_OUTDOC.bin with the document. Event id = seq.n.
        static XElement CreateRequest(XElement op)
        {
            var data = Convert.FromBase64String((string)op.Element("requestData") ?? "");
            if (data.Length == 0)
                return new XElement(Ns + "createRequestResponse", Status(false, "requestData is empty"));
            int seq = Directory.GetDirectories(root).Select(d => int.TryParse(Path.GetFileName(d), out int s) ? s : 0).DefaultIfEmpty(0).Max() + 1;
            string region = ((string)op.Element("region") ?? "").PadLeft(2, '0');
            string number = $"{region}-{seq:D7}/{DateTime.Now:yyyy}";
            string dir = Path.Combine(root, seq.ToString());
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "request.zip"), data);
            var date = DateTime.Now.ToString("s");
            new XElement("request", new XElement("requestNumber", number), new XElement("date", date),
                new XElement("region", region), new XElement("okato", (string)op.Element("okato")),
                new XElement("oktmo", (string)op.Element("oktmo")), new XElement("requestType", (string)op.Element("requestType")))
                .Save(Path.Combine(dir, "request.xml"));
            new XElement("receipt", new XElement("requestNumber", number), new XElement("date", date)).Save(Path.Combine(dir, "1_RECEIPT.xml"));
            new XElement("status", new XElement("requestNumber", number), new XElement("date", date),
                new XElement("code", "accepted"), new XElement("message", "Заявление принято")).Save(Path.Combine(dir, "2_STATUS.xml"));
            string docName = "Уведомление о приеме заявления " + number.Replace("/", "_");
            new XElement("outdoc", new XElement("requestNumber", number), new XElement("num", seq.ToString()),
                new XElement("type", "558101000000"), new XElement("name", docName)).Save(Path.Combine(dir, "3_OUTDOC.xml"));
            File.WriteAllBytes(Path.Combine(dir, "3_OUTDOC.bin"), Document(data, number, date, docName, (string)op.Element("requestType")));
            return new XElement(Ns + "createRequestResponse", new XElement("requestNumber", number), Status(true, "accepted"));
        }

        // The issued document: a zip holding the notice; enveloped for the applicant's certificate.
        static byte[] Document(byte[] package, string number, string date, string name, string type)
        {
            var zip = new MemoryStream();
            using (var a = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(a.CreateEntry("notice.xml").Open(), Encoding.UTF8))
                w.Write(new XElement("notice", new XElement("requestNumber", number), new XElement("date", date),
                    new XElement("requestType", type), new XElement("name", name), new XElement("packageSize", package.Length)).ToString());
            var cert = Certificate(package);
            if (cert == null) return zip.ToArray();
            var env = new EnvelopedCms(new ContentInfo(zip.ToArray()));
            env.Encrypt(new CmsRecipient(cert));
            return env.Encode();
        }

        static X509Certificate2 Certificate(byte[] package)
        {
            try
            {
                using var a = new ZipArchive(new MemoryStream(package));
                foreach (var e in a.Entries.Where(e => e.Name.EndsWith(".sig", StringComparison.OrdinalIgnoreCase)))
                {
                    var ms = new MemoryStream();
                    using (var s = e.Open()) s.CopyTo(ms);
                    var cms = new SignedCms();
                    cms.Decode(ms.ToArray());
                    if (cms.Certificates.Count > 0) return cms.Certificates[0];
                }
            }
            catch (Exception) { }
            return null;
        }

        static (int seq, int n) Id(string file) =>
            (int.Parse(Path.GetFileName(Path.GetDirectoryName(file))), int.Parse(Path.GetFileName(file).Split('_')[0]));

        static string[] EventFiles(string id)
        {
            var p = (id ?? "").Split('.');
            string dir = p.Length == 2 ? Path.Combine(root, p[0]) : null;
            if (dir == null || !int.TryParse(p[0], out _) || !Directory.Exists(dir)) return new string[0];
            return Directory.GetFiles(dir, p[1] + "_*");
        }

        static XElement GetEvents(string lastEventID)
        {
            var last = (0, 0);
            var p = (lastEventID ?? "").Split('.');
            if (p.Length == 2 && int.TryParse(p[0], out int ls) && int.TryParse(p[1], out int ln)) last = (ls, ln);
            var res = new XElement(Ns + "getEventsResponse");
            var files = Directory.GetDirectories(root).Where(d => int.TryParse(Path.GetFileName(d), out _))
                .SelectMany(d => Directory.GetFiles(d, "*_*.xml")).Select(f => (f, id: Id(f)))
                .Where(x => x.id.CompareTo(last) > 0).OrderBy(x => x.id);
            foreach (var (f, id) in files)
            {
                var x = XElement.Load(f);
                res.Add(new XElement("events", new XElement("eventID", $"{id.seq}.{id.n}"),
                    new XElement("eventType", Path.GetFileNameWithoutExtension(f).Split('_')[1]),
                    new XElement("eventDate", File.GetLastWriteTime(f).ToString("s")),
                    new XElement("requestNumber", (string)x.Element("requestNumber"))));
            }
            res.Add(Status(true, "events: " + res.Elements("events").Count()));
            return res;
        }

        static XElement LoadEventDetails(string eventID)
        {
            var files = EventFiles(eventID);
            var xml = files.FirstOrDefault(f => f.EndsWith(".xml"));
            if (xml == null) return new XElement(Ns + "loadEventDetailsResponse", Status(false, "no event " + eventID));
            var res = new XElement(Ns + "loadEventDetailsResponse", new XElement("detailsXML", File.ReadAllText(xml)));
            var bin = files.FirstOrDefault(f => f.EndsWith(".bin"));
            if (bin != null) res.Add(new XElement("binary", Convert.ToBase64String(File.ReadAllBytes(bin))));
            res.Add(Status(true, "ok"));
            return res;
        }
    }
}
