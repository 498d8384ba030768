// A plain stand-in for the ObjectLand GIS engine: no real GIS. GDBEngineLib.GDBEngine names this
// class as its coclass, so `new GDBEngine()` creates it. It and every object it hands out accept
// any call of the engine's interfaces: a property keeps what was set on it, other calls answer
// an empty value (0, false, "", a double 0 for a VARIANT, an object of the interface asked for).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting;

namespace ObjectLand
{
    [StandIn]
    public class GDBEngine : ContextBoundObject { }

    [AttributeUsage(AttributeTargets.Class)]
    public class StandInAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new EngineObject(serverType).GetTransparentProxy();
        }
    }

    /// <summary>One engine object: answers the calls of whatever interface it is used as.</summary>
    public class EngineObject : RealProxy, IRemotingTypeInfo
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public EngineObject(Type type) : base(type) { }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o) { return fromType.IsInterface || fromType.IsAssignableFrom(GetProxiedType()); }

        public override IMessage Invoke(IMessage msg)
        {
            if (msg is IConstructionCallMessage) return new Constructed();
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            var ps = method.GetParameters();
            var outs = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                outs[i] = ps[i].ParameterType.IsByRef ? Empty(ps[i].ParameterType.GetElementType()) : call.Args[i];
            object ret;
            string name = method.Name;
            if (name.StartsWith("set_") && ps.Length == 1) { values[name.Substring(4)] = call.Args[0]; ret = null; }
            else if (name.StartsWith("get_") && ps.Length == 0)
            {
                if (!values.TryGetValue(name.Substring(4), out ret)) values[name.Substring(4)] = ret = Empty(method.ReturnType);
            }
            else ret = Empty(method.ReturnType);
            return new ReturnMessage(ret, outs, outs.Length, call.LogicalCallContext, call);
        }

        private static object Empty(Type t)
        {
            if (t == typeof(void)) return null;
            if (t == typeof(string)) return "";
            if (t == typeof(object)) return 0d;
            if (t.IsValueType) return Activator.CreateInstance(t);
            if (t.IsInterface) return new EngineObject(t).GetTransparentProxy();
            return null;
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
