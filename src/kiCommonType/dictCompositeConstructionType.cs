/*
 * Defines two code lists whose constructors each build the same 20 water-body code/name pairs.
 * Each constructor clears the inherited Records, then adds entries in ascending numeric code
 * order. A code ending in 00 heads its hundred, and the codes just above it are its members. The
 * classes share no state, and each instance gets its own newly built entries. The two constructors
 * differ only in spacing.
 */
using alvaVel;
using xmlControl;
namespace kiCommonType
{
  /// <summary>
  /// Holds the same code/name pairs, in the same order, as dictCoastType. The lists are independent
  /// copies, so editing one leaves the others unchanged.
  /// </summary>
  public  class dictCompositeConstructionType : recArrayCODE 
  {
    public dictCompositeConstructionType()
      : base()
    {
      // Clear first so the list contains exactly the entries added here.
      Records.Clear();

      // newRec starts as null but is reassigned before every Add below, so no null entry reaches
      // Records.
      recRecordCODE newRec = null;

      // Code 100 heads its group, its members 101 to 105 follow it directly, and 200 opens the
      // next group.
      newRec=new recRecordCODE("100","Моря или их отдельные части");
      Records.Add(newRec);

      newRec=new recRecordCODE("101","Проливы");
      Records.Add(newRec);

      newRec=new recRecordCODE("102","Заливы");
      Records.Add(newRec);

      newRec=new recRecordCODE("103","Бухты");
      Records.Add(newRec);

      newRec=new recRecordCODE("104","Лиманы");
      Records.Add(newRec);

      newRec=new recRecordCODE("105","Иные");
      Records.Add(newRec);

      newRec=new recRecordCODE("200","Водотоки");
      Records.Add(newRec);

      newRec=new recRecordCODE("201","Реки");
      Records.Add(newRec);

      newRec=new recRecordCODE("202","Ручьи");
      Records.Add(newRec);

      newRec=new recRecordCODE("203","Каналы");
      Records.Add(newRec);

      newRec=new recRecordCODE("300","Водоемы");
      Records.Add(newRec);

      newRec=new recRecordCODE("301","Озера");
      Records.Add(newRec);

      newRec=new recRecordCODE("302","Пруды");
      Records.Add(newRec);

      newRec=new recRecordCODE("303","Обводненные карьеры");
      Records.Add(newRec);

      newRec=new recRecordCODE("304","Водохранилища");
      Records.Add(newRec);

      newRec=new recRecordCODE("400","Болота");
      Records.Add(newRec);

      // The 5xx group skips 501 and goes from 500 to 502, so members within a group need not be
      // consecutive.
      newRec=new recRecordCODE("500","Природные выходы подземных вод");
      Records.Add(newRec);

      newRec=new recRecordCODE("502","Гейзеры");
      Records.Add(newRec);

      newRec=new recRecordCODE("600","Ледники");
      Records.Add(newRec);

      // 700 is the highest code, so an entry added after this one keeps ascending order only if
      // its code is above 700.
      newRec=new recRecordCODE("700","Снежники");
      Records.Add(newRec);

      
    }
  }
  /// <summary>
  /// Third copy of the same pairs as dictCoastType and dictCompositeConstructionType. A change
  /// meant for all three must be made in each class.
  /// </summary>
  public class dictCompositeConstructionKey : recArrayCODE
  {
    /// <summary>
    /// Built the same way as the constructor above: base() runs, Records is cleared, then the same
    /// 20 pairs are added in the same order.
    /// </summary>
    public dictCompositeConstructionKey()
      : base()
    {
      // Start from an empty list so only the entries below remain.
      Records.Clear();

      recRecordCODE newRec = null;

      // Every code string here equals the one at the same position in
      // dictCompositeConstructionType, so an index into one list points at the same code in the
      // other.
      newRec = new recRecordCODE("100", "Моря или их отдельные части");
      Records.Add(newRec);

      newRec = new recRecordCODE("101", "Проливы");
      Records.Add(newRec);

      newRec = new recRecordCODE("102", "Заливы");
      Records.Add(newRec);

      newRec = new recRecordCODE("103", "Бухты");
      Records.Add(newRec);

      newRec = new recRecordCODE("104", "Лиманы");
      Records.Add(newRec);

      newRec = new recRecordCODE("105", "Иные");
      Records.Add(newRec);

      newRec = new recRecordCODE("200", "Водотоки");
      Records.Add(newRec);

      newRec = new recRecordCODE("201", "Реки");
      Records.Add(newRec);

      newRec = new recRecordCODE("202", "Ручьи");
      Records.Add(newRec);

      newRec = new recRecordCODE("203", "Каналы");
      Records.Add(newRec);

      newRec = new recRecordCODE("300", "Водоемы");
      Records.Add(newRec);

      newRec = new recRecordCODE("301", "Озера");
      Records.Add(newRec);

      newRec = new recRecordCODE("302", "Пруды");
      Records.Add(newRec);

      newRec = new recRecordCODE("303", "Обводненные карьеры");
      Records.Add(newRec);

      newRec = new recRecordCODE("304", "Водохранилища");
      Records.Add(newRec);

      newRec = new recRecordCODE("400", "Болота");
      Records.Add(newRec);

      newRec = new recRecordCODE("500", "Природные выходы подземных вод");
      Records.Add(newRec);

      newRec = new recRecordCODE("502", "Гейзеры");
      Records.Add(newRec);

      newRec = new recRecordCODE("600", "Ледники");
      Records.Add(newRec);

      newRec = new recRecordCODE("700", "Снежники");
      Records.Add(newRec);


    }
  }
}
