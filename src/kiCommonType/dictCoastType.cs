/*
 * Builds a fixed list that pairs codes with names of water body kinds. The constructor clears the
 * inherited Records and adds code and Russian name pairs in ascending code order. Each
 * round-hundred code names a broad kind, and the codes after it with the same first digit refine
 * that kind; for example 201, Rivers, follows 200, Watercourses.
 */
using alvaVel;
using xmlControl;
namespace kiCommonType
{
  public class dictCoastType : recArrayCODE
  {
    public dictCoastType()
      : base()
    {
      // Clearing first means the list holds exactly the twenty entries below, whatever the base
      // constructor put in it.
      Records.Clear();

      // One variable is reused for every record, but each Add gets a new instance, so no two
      // entries share an object.
      recRecordCODE newRec = null;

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

      newRec=new recRecordCODE("500","Природные выходы подземных вод");
      Records.Add(newRec);

      newRec=new recRecordCODE("502","Гейзеры");
      Records.Add(newRec);

      newRec=new recRecordCODE("600","Ледники");
      Records.Add(newRec);

      newRec=new recRecordCODE("700","Снежники");
      Records.Add(newRec);


    }
  }
}
