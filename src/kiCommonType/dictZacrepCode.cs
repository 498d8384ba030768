/*
 * Fills the list from the reference entries stored under the key "01". Each Id becomes the code
 * text and each refName the label, in the order GetList returns them.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictZacrepCode : xmlControl.recArrayCODE
    {
        public dictZacrepCode()
        {
            Clear();
            ALLReference[] references = ALLReference.GetList("01");
            foreach (ALLReference reference in references)
            {
                Records.Add(new recRecordCODE(reference.Id.ToString(), reference.refName));
            }
        }

    }
}
