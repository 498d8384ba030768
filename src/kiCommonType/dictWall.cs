/*
 * Builds the fixed list of wall material codes, thirty records in all. The groups are stone,
 * wooden, mixed, light local materials, other materials, concrete, reinforced concrete, slag
 * concrete, metal and other. In each group the general record comes first, and its sub-kinds
 * follow with increasing codes.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictWall : xmlControl.recArrayCODE
    {
        public dictWall()
        {
            Clear();

	        // Stone (061001001000) comes before its three sub-kinds, brick, lightweight brick and
	        // natural stone, coded 061001001001 to 061001001003.
	        Records.Add(new	recRecordCODE("061001001000",	"Каменные"));
	        Records.Add(new	recRecordCODE("061001001001",	"Кирпичные"));
	        Records.Add(new	recRecordCODE("061001001002",	"Кирпичные облегченные"));
	        Records.Add(new	recRecordCODE("061001001003",	"Из природного камня"));
	        // Wooden walls have six sub-kinds, 061001002001 to 061001002006, running from log to
	        // frame without cladding.
	        Records.Add(new	recRecordCODE("061001002000",	"Деревянные"));
	        Records.Add(new	recRecordCODE("061001002001",	"Рубленые"));
	        Records.Add(new	recRecordCODE("061001002002",	"Каркасно-засыпные"));
	        Records.Add(new	recRecordCODE("061001002003",	"Каркасно-обшивные"));
	        Records.Add(new	recRecordCODE("061001002004",	"Сборно-щитовые"));
	        Records.Add(new	recRecordCODE("061001002005",	"Дощатые"));
	        Records.Add(new	recRecordCODE("061001002006",	"Деревянный каркас без обшивки"));
	        Records.Add(new	recRecordCODE("061001003000",	"Смешанные"));
	        Records.Add(new	recRecordCODE("061001003001",	"Каменные и деревянные"));
	        Records.Add(new	recRecordCODE("061001003002",	"Каменные и бетонные"));
	        Records.Add(new	recRecordCODE("061001004000",	"Легкие из местных материалов"));
	        Records.Add(new	recRecordCODE("061001005000",	"Из прочих материалов"));
	        Records.Add(new	recRecordCODE("061001006000",	"Бетонные"));
	        // "Монолитные" appears twice: under concrete as 061001006001 and under reinforced
	        // concrete as 061001007003. The label alone does not identify a record, but the code
	        // does.
	        Records.Add(new	recRecordCODE("061001006001",	"Монолитные"));
	        Records.Add(new	recRecordCODE("061001006002",	"Из мелких бетонных блоков"));
	        Records.Add(new	recRecordCODE("061001006003",	"Из легкобетонных панелей"));
	        Records.Add(new	recRecordCODE("061001007000",	"Железобетонные"));
	        Records.Add(new	recRecordCODE("061001007001",	"Крупнопанельные"));
	        Records.Add(new	recRecordCODE("061001007002",	"Каркасно-панельные"));
	        Records.Add(new	recRecordCODE("061001007003",	"Монолитные"));
	        Records.Add(new	recRecordCODE("061001007004",	"Крупноблочные"));
	        Records.Add(new	recRecordCODE("061001007005",	"Из унифицированных железобетонных элементов"));
	        Records.Add(new	recRecordCODE("061001007006",	"Из железобетонных сегментов"));
	        Records.Add(new	recRecordCODE("061001008000",	"Шлакобетонные"));
	        Records.Add(new	recRecordCODE("061001009000",	"Металлические"));
	        // The "other" record 061001999000 is added last.
	        Records.Add(new	recRecordCODE("061001999000",	"Иное"));
        }
    }
}
