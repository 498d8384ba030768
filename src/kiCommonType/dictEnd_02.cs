/*
 * Fills the cadastral engineer's "objections removed" conclusion list from the reference entries
 * stored under the key "End_02", with one record per entry.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictEnd_02 : xmlControl.recArrayCODE
    {
        public dictEnd_02()
        {
            Clear();
            NameDictionary = "Заключение кадастрового инженера о снятии возражений";

            ALLReference[] references = ALLReference.GetList("End_02");
            foreach (ALLReference reference in references)
            {
                // Id.ToString() becomes the code and refName becomes the label, in the order
                // GetList returns them.
                Records.Add(new recRecordCODE(reference.Id.ToString(), reference.refName));
            }
        }

    }
}
