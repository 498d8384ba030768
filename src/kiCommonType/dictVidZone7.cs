/*
 * Builds a fixed three-level list of zone kinds keyed by twelve-digit string codes that share the
 * prefix 218. The constructor clears the inherited Records and adds every code and Russian name
 * pair in ascending code order, so each parent comes directly before its children. Digits four and
 * five pick the top group, digits six to eight a subgroup, and the last four digits a leaf, with
 * zeros marking an unused level. For example, 218020010003, Water protection zone, sits under
 * 218020010000, Natural object protection zones, which sits under 218020000000, Zones with special
 * conditions of territory use.
 */
using alvaVel;
using xmlControl;
namespace kiCommonType
{
  public class dictVidZone7 : recArrayCODE 
  {
    public dictVidZone7()
      : base()
    {

      // Clearing ensures the list holds only the entries added below, whatever the base
      // constructor put there.
      Records.Clear();

      // One variable is reused, but each Add receives a fresh record instance.
      recRecordCODE newRec = null;

      // Top group 01, territorial zones, uses only two levels: its nine children, 218010010000 to
      // 218010090000, all have zero leaf digits.
      newRec=new recRecordCODE("218010000000","Территориальные зоны");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010010000","Жилая зона");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010020000","Общественно-деловая зона");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010030000","Производственная зона, зона инженерной и транспортной инфраструктур");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010040000","Зона сельскохозяйственного использования");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010050000","Зона рекреационного назначения");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010060000","Зона особо охраняемых территорий");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010070000","Зона специального назначения");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010080000","Зона размещения военных объектов");
      Records.Add(newRec);

      newRec=new recRecordCODE("218010090000","Иная зона");
      Records.Add(newRec);

      // Top group 02 uses all three levels. Each subgroup entry, such as 218020010000, is followed
      // by its numbered leaves 0001, 0002 and so on.
      newRec = new recRecordCODE("218020000000", "Зоны с особыми условиями использования территории");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010000", "Зоны охраны природных объектов");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010001", "Территория особо охраняемого природного объекта");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010002", "Охранная зона особо охраняемого природного объекта");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010003", "Водоохранная зона");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010004", "Прибрежная защитная полоса");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010005", "Зона санитарной охраны источников водоснабжения и водопроводов питьевого назначения");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020010006", "Особо ценные земли");
      Records.Add(newRec);

      // Subgroup 002 covers protection around man-made objects such as cultural heritage sites,
      // geodetic points, transport, utilities and communication lines, with eight leaves.
      newRec = new recRecordCODE("218020020000", "Зоны охраны искусственных объектов");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020001", "Территория объекта культурного наследия");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020002", "Зона охраны объекта культурного наследия");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020003", "Охранная зона геодезического пункта");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020004", "Охранная зона стационарного пункта наблюдений за состоянием окружающей природной среды");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020005", "Охранная зона транспорта");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020006", "Охранная зона инженерных коммуникаций");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020007", "Охранная зона линий и сооружений связи и линий и сооружений радиофикации");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020020008", "Придорожная полоса");
      Records.Add(newRec);

      // Subgroup 003, population protection zones, holds eight leaves, running from zones at
      // military stores to areas where separated rocket parts fall.
      newRec = new recRecordCODE("218020030000", "Зоны защиты населения");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030001", "Запретная зона при военном складе");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030002", "Запретный район при военном складе");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030003", "Загрязненные земли");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030004", "Охранная зона загрязненных земель");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030005", "Санитарно-защитная зона предприятий, сооружений и иных объектов");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030006", "Санитарный разрыв (санитарная полоса отчуждения)");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030007", "Зона ограничения от передающего радиотехнического объекта");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020030008", "Район падения отделяющихся частей ракет");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040000", "Прочие  зоны с особыми условиями использования территории");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040001", "Зона публичного сервитута");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040002", "Зона резервирования земель");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040003", "Горный отвод");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040004", "Пригородная зона");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040005", "Зеленая зона");
      Records.Add(newRec);

      // This leaf has the same label as the top entry 218040000000, so only the code tells the two
      // apart.
      newRec = new recRecordCODE("218020040006", "Особая экономическая зона");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040007", "Пограничная зона");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020040008", "Территория традиционного природопользования");
      Records.Add(newRec);

      // Subgroup 005 holds a single catch-all leaf, 218020050001.
      newRec = new recRecordCODE("218020050000", "Иные зоны с особыми условиями использования территории");
      Records.Add(newRec);

      newRec = new recRecordCODE("218020050001", "Иная зона с особыми условиями использования территории");
      Records.Add(newRec);

      // Top group 03 is a single entry with no children.
      newRec = new recRecordCODE("218030000000", "Территория объекта культурного наследия (памятников истории и культуры) народов Российской Федерации");
      Records.Add(newRec);

      // Top group 04 has four children, 218040010000 to 218040040000, each with zero leaf digits.
      newRec = new recRecordCODE("218040000000", "Особая экономическая зона");
      Records.Add(newRec);

      newRec = new recRecordCODE("218040010000", "Промышленно-производственные особые экономические зоны");
      Records.Add(newRec);

      newRec = new recRecordCODE("218040020000", "Технико-внедренческие особые экономические зоны");
      Records.Add(newRec);

      newRec = new recRecordCODE("218040030000", "Туристско-рекреационные особые экономические зоны");
      Records.Add(newRec);

      newRec = new recRecordCODE("218040040000", "Портовые особые экономические зоны");
      Records.Add(newRec);

      
    }
  }

}
