/*
 * Fills a code list of property information sections with fixed twelve-digit codes and their
 * labels, clearing Records first so only these ten entries remain. The three codes 284010001000 to
 * 284010003000 follow 284010000000, the entry for parts of a property, and cover creating,
 * changing and ending such a part.
 */
namespace xmlType
{
	public class dictCur_Change : xmlControl.recArrayCODE
	{
		public dictCur_Change()
		{
			this.Records.Clear();
			this.Records.Add(new alvaVel.recRecordCODE("284001000000", "Общие сведения (площадь)"));
			this.Records.Add(new alvaVel.recRecordCODE("284002000000", "Общие сведения (категория)"));
			this.Records.Add(new alvaVel.recRecordCODE("284003000000", "Общие сведения (разрешенное использование)"));
			this.Records.Add(new alvaVel.recRecordCODE("284004000000", "Общие сведения (адрес, при отсутствии адреса - описание местоположения)"));
			this.Records.Add(new alvaVel.recRecordCODE("284006000000", "Общие сведения (иное)"));
			this.Records.Add(new alvaVel.recRecordCODE("284007000000", "Сведения о местоположении границ земельного участка"));
			this.Records.Add(new alvaVel.recRecordCODE("284010000000", "Сведения о частях объекта недвижимости"));
			this.Records.Add(new alvaVel.recRecordCODE("284010001000", "Образование (создание) части объекта недвижимости"));
			this.Records.Add(new alvaVel.recRecordCODE("284010002000", "Изменение части объекта недвижимости"));
			this.Records.Add(new alvaVel.recRecordCODE("284010003000", "Прекращение существования части объекта недвижимости"));
		}
	}
}
