/*
 * Fills the cadastral engineer's "no objections" conclusion list from the reference entries stored
 * under the key "End_01", with one record per entry.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictEnd_01 : xmlControl.recArrayCODE
    {
        public dictEnd_01()
        {
            Clear();
            NameDictionary = "Заключение кадастрового инженера об отсутствии возражений";

            ALLReference[] references = ALLReference.GetList("End_01");
            foreach (ALLReference reference in references)
            {
                // Id.ToString() becomes the code and refName becomes the label. If the array is
                // empty, no records are added.
                Records.Add(new recRecordCODE(reference.Id.ToString(), reference.refName));
            }
        }

    }
}
