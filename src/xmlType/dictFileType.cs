/*
 * Two file types keyed by the two-digit codes "01" and "02": a document image, or an electronic
 * document.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictFileType: recArrayCODE
	{
		public dictFileType()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("01", "Образ документа"));
			this.Records.Add(new recRecordCODE("02", "Электронный документ (должен быть представлен одним файлом)"));
		}
	}
}
