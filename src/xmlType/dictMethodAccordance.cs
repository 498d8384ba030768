/*
 * Lists the two delivery forms, on paper or electronic, each under a twelve-digit code, after
 * emptying the list.
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    public class dictMethodAccordance : recArrayCODE
    {
        public dictMethodAccordance()
        {
            Clear();
            Records.Add(new recRecordCODE("786001000000", "На бумажном носителе"));
            Records.Add(new recRecordCODE("786002000000", "В электронном виде"));
        }
    }
}
