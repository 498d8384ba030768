/*
 * Holds a single payment entry, code "0" for "other", after emptying the list.
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    public class dictPayment : recArrayCODE
    {
        public dictPayment()
        {
            Clear();
            Records.Add(new recRecordCODE("0", "Иное"));
        }
    }
}
