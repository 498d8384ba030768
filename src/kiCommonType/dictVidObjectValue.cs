/*
 * Holds the same codes "01" to "05" as dictVidObject, each with a lower-case genitive label, for
 * example "здания" for code 01 where dictVidObject has "Здание".
 */
namespace kiCommonType
{
    public class dictVidObjectValue : xmlControl.recArrayCODE
    {
      
        public dictVidObjectValue()
        {
             Records.Clear();
             Records.Add(new alvaVel.recRecordCODE("01", "здания"));
             Records.Add(new alvaVel.recRecordCODE("02", "помещения"));
             Records.Add(new alvaVel.recRecordCODE("03", "сооружения"));
             Records.Add(new alvaVel.recRecordCODE("04", "объекта незавершенного строительства"));
             Records.Add(new alvaVel.recRecordCODE("05", "машино-места"));
        }

    }
}
