// A plain stand-in for the word processor: no layout, no printing. Word.Application
// (src/Word) names this class as its coclass, so `new Word.Application()` creates it.
// It and every object it hands out accept any call of the processor's interfaces: a property or
// an indexed item keeps what was set on it, and an object asked for twice with the same arguments
// is the same object; other calls answer an empty value. Documents.OpenOld and AddOld make the
// active document; Close with SaveChanges true writes the texts kept in the bookmarks of a
// document opened by OpenOld to its file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace WordStandIn
{
    [StandIn]
    public class Application : ContextBoundObject { }

    [AttributeUsage(AttributeTargets.Class)]
    public class StandInAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new WordObject(serverType, null).GetTransparentProxy();
        }
    }

    /// <summary>One object of the processor: answers the calls of whatever interface it is used as.</summary>
    public class WordObject : RealProxy, IRemotingTypeInfo
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly WordObject app;
        private string file;

        public WordObject(Type type, WordObject app) : base(type) { this.app = app ?? this; }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o) { return fromType.IsInterface || fromType.IsAssignableFrom(GetProxiedType()); }

        public override IMessage Invoke(IMessage msg)
        {
            if (msg is IConstructionCallMessage) return new Constructed();
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object[] args = call.Args;
            object ret = null;
            string name = method.Name;
            if (name.StartsWith("set_"))
                values[Key(name.Substring(4), args, args.Length - 1)] = args[args.Length - 1];
            else if (name == "OpenOld" || name == "AddOld")
            {
                var doc = new WordObject(method.ReturnType, app) { file = name == "OpenOld" ? args[0] as string : null };
                app.values["ActiveDocument"] = ret = doc.GetTransparentProxy();
            }
            else
            {
                if (name == "Close" && Equals(args[0], true)) Save();
                string key = Key(name.StartsWith("get_") ? name.Substring(4) : name, args, args.Length);
                if (!values.TryGetValue(key, out ret))
                {
                    ret = Empty(method.ReturnType);
                    if (ret is MarshalByRefObject || name.StartsWith("get_")) values[key] = ret;
                }
            }
            return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
        }

        private static string Key(string member, object[] args, int count)
        {
            return count <= 0 ? member : member + "|" + string.Join("|", args.Take(count).Select(a => Convert.ToString(a)));
        }

        private object Empty(Type t)
        {
            if (t == typeof(void)) return null;
            if (t == typeof(string)) return "";
            if (t.IsValueType) return Activator.CreateInstance(t);
            if (t.IsInterface) return new WordObject(t, app).GetTransparentProxy();
            return null;
        }

        private static object Value(object o, string key)
        {
            object v = null;
            var w = o == null ? null : RemotingServices.GetRealProxy(o) as WordObject;
            if (w != null) w.values.TryGetValue(key, out v);
            return v;
        }

        private static bool NoPackage(Exception e)
        {
            return e is OpenXmlPackageException || e is System.IO.FileFormatException || e is System.IO.InvalidDataException;
        }

        /// <summary>Writes the bookmark texts into the document's file: into its bookmarks when it is a .docx package, else as a new one.</summary>
        private void Save()
        {
            if (file == null) return;
            var texts = new Dictionary<string, string>();
            object marks;
            if (values.TryGetValue("Bookmarks", out marks))
                foreach (var kv in ((WordObject)RemotingServices.GetRealProxy(marks)).values.Where(v => v.Key.StartsWith("Item|")))
                    texts[kv.Key.Substring(5)] = Value(Value(kv.Value, "Range"), "Text") as string;
            if (System.IO.File.Exists(file))
                try
                {
                    using (var doc = WordprocessingDocument.Open(file, true))
                        foreach (var start in doc.MainDocumentPart.Document.Descendants<BookmarkStart>().ToList())
                        {
                            string text;
                            if (!texts.TryGetValue(start.Name, out text)) continue;
                            for (var next = start.NextSibling(); next is Run; next = start.NextSibling()) next.Remove();
                            start.InsertAfterSelf(new Run(new Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve }));
                        }
                    return;
                }
                catch (Exception e) when (NoPackage(e)) { }
            using (var doc = WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
                doc.AddMainDocumentPart().Document = new Document(new Body(texts.Select(t =>
                    new Paragraph(new Run(new Text(t.Key + ": " + t.Value) { Space = SpaceProcessingModeValues.Preserve })))));
        }

        /// <summary>The answer to the constructor call: the object is made.</summary>
        private class Constructed : IConstructionReturnMessage
        {
            public System.Collections.IDictionary Properties => null;
            public string Uri => null;
            public string MethodName => null;
            public string TypeName => null;
            public object MethodSignature => null;
            public int ArgCount => 0;
            public string GetArgName(int index) => null;
            public object GetArg(int argNum) => null;
            public object[] Args => null;
            public bool HasVarArgs => false;
            public LogicalCallContext LogicalCallContext => null;
            public MethodBase MethodBase => null;
            public int OutArgCount => 0;
            public string GetOutArgName(int index) => null;
            public object GetOutArg(int argNum) => null;
            public object[] OutArgs => new object[0];
            public Exception Exception => null;
            public object ReturnValue => null;
        }
    }
}
