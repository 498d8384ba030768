// A plain stand-in for MapInfo Professional (the host program driven through COM as
// "MapInfo.Application"): it accepts every MapBasic statement, keeps the callback object, and
// answers every expression with "0" (the empty answer that reads as no layers, no selection,
// zero size, and "not T" for logical values).
using System.Runtime.InteropServices;

namespace MapInfo
{
    [ProgId("MapInfo.Application")]
    public class Application
    {
        private object callback;

        public void Do(string command) { }

        public string Eval(string expression) { return "0"; }

        public void SetCallback(object callbackObject) { callback = callbackObject; }
    }
}
