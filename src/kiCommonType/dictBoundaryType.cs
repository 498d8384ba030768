/*
 * Builds a fixed list of 19 boundary kinds, each a short string code with a Russian name, entirely
 * inside the constructor by clearing the inherited Records and adding the entries one by one.
 */
using alvaVel;
using xmlControl;

namespace kiCommonType
{
  /// <summary>
  /// Boundary kinds keyed by short numeric strings. Codes are strings, so compare against "10", not
  /// the number 10.
  /// </summary>
  public class dictBoundaryType: recArrayCODE
  {
    /// <summary>
    /// Takes no arguments, so every instance holds the same entries in the same order.
    /// </summary>
    public dictBoundaryType()
      : base()
    {
      // Clear before adding so the list holds exactly these entries.
      Records.Clear();

      recRecordCODE newRec = null;

      // Entries are added in ascending code order, and Records keeps that order.
      newRec=new recRecordCODE("1","Государственная граница Российской Федерации");
      Records.Add(newRec);

      newRec=new recRecordCODE("2","Граница между субъектами Российской Федерации");
      Records.Add(newRec);

      newRec=new recRecordCODE("3","Граница муниципального образования");
      Records.Add(newRec);

      newRec=new recRecordCODE("4","Граница населенного пункта");
      Records.Add(newRec);

      newRec=new recRecordCODE("5","Береговая линия (граница водного объекта)");
      Records.Add(newRec);

      newRec=new recRecordCODE("6","Зона с особыми условиями использования территории");
      Records.Add(newRec);

      newRec=new recRecordCODE("7","Территориальная зона");
      Records.Add(newRec);

      newRec=new recRecordCODE("8","Территория объекта культурного наследия");
      Records.Add(newRec);

      newRec=new recRecordCODE("9","Особо охраняемая природная территория");
      Records.Add(newRec);

      // The order is numeric, not textual: an ordinal string sort would put "10" to "19" between
      // "1" and "2", and "20" right after "2".
      newRec=new recRecordCODE("10","Особая экономическая зона");
      Records.Add(newRec);

      newRec=new recRecordCODE("11","Охотничьи угодья");
      Records.Add(newRec);

      newRec=new recRecordCODE("12","Территория опережающего социально-экономического развития");
      Records.Add(newRec);

      newRec=new recRecordCODE("13","Зона территориального развития в Российской Федерации");
      Records.Add(newRec);

      newRec=new recRecordCODE("14","Игорная зона");
      Records.Add(newRec);

      newRec=new recRecordCODE("15","Лесничество");
      Records.Add(newRec);

      // The sequence goes from "15" straight to "17".
      newRec=new recRecordCODE("17","Утвержденный проект межевания территории");
      Records.Add(newRec);

      // After the gap, codes 17 to 20 continue in steps of one.
      newRec=new recRecordCODE("18","Публичный сервитут");
      Records.Add(newRec);

      newRec=new recRecordCODE("19","Байкальская природная территория и ее экологические зоны");
      Records.Add(newRec);

      // Code "20" is the largest, so a new entry added after it keeps ascending order only if its
      // code is above 20.
      newRec=new recRecordCODE("20","Территория, в отношении которой принято решение о резервировании земель для государственных или муниципальных нужд");
      Records.Add(newRec);
 

    }
  }
}
