using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using allCommonTypeObmen;

namespace kiCommonType
{
	/// <summary>
	/// Класс адапотер для работы с пунктами ОМС
	/// </summary>
	public class OMSNet
	{
		#region Private Members		

		/// <summary>
		/// The list is handed out by reference through OMSList, and refOMS clears and fills it
		/// directly.
		/// </summary>
		private List<itOMSItem> listOMS;
		/// <summary>
		/// This starts as null and is only ever appended to, so callers must assign Errors before
		/// reading its Length.
		/// </summary>
		private string strErrors;
	
		#endregion
		
		#region Constructors

		/// <summary>
		/// Конструктор класса
		/// </summary>
		public OMSNet()
		{
			listOMS = new List<itOMSItem>();
		}
		
		#endregion

		#region Methods
		
		/// <summary>
		/// Читает файл с описаниями пунктов ОМС
		/// </summary>
		/// <param name="fileOMS">путь к файлу описания</param>
		/// <param name="div">разделитель</param>
		/// <param name="noms">Возвращает кол-во считанных пунктов ОМС</param>
		/// <returns>true - если операция завершена успешно; в противном случае - false</returns>
		public bool ReadFromFile(string fileOMS, char div, out int noms)
		{
		  StreamReader sr = null;
			noms = 0;
			allWaitForm wf = new allWaitForm();
			wf.WaitValue = 0;
			wf.WaitMax = 0;
			wf.WaitInfo = @"Чтение описаний пунктов ОМС...";			
			// The first open form is disabled while reading; the finally block re-enables it on
			// every exit, including exceptions and cancellation.
			Application.OpenForms[0].Enabled = false;
			
			wf.Show();
			try
			{
				FileInfo fi = new FileInfo(fileOMS);
				// Progress is counted in bytes, and each accepted line adds its length plus 2 for
				// the line break. For example, a 40-character line advances the bar by 42.
				// Rejected lines do not move it.
				wf.WaitMax += (int)fi.Length + 2;
				// The file is always decoded as code page 1251, and byte order marks are not
				// detected.
				sr = new System.IO.StreamReader(fileOMS, System.Text.Encoding.GetEncoding(1251), false);
				while (!sr.EndOfStream)
				{
					string _str = sr.ReadLine();
					string[] _items = ParseLine(_str, div);
					// A line needs at least six fields: number, description, X, Y, class and type.
					// Extra fields are ignored, and an empty line yields one field, which is
					// reported as an error.
					if (_items.Length < 6)
						strErrors += @"   *** Неверное число параметров в описании ОМС: " + _str + Environment.NewLine;
					else
					{
						bool found = false;
						// The duplicate check covers every point in the list, including those
						// loaded from the database before the import.
						foreach (itOMSItem _o in listOMS)
							if (_o.Num == _items[0])
							{
								strErrors += @"   *** ОМС с номером " + _o.Num + @" уже существует " + Environment.NewLine;
								found = true;
								break;
							}
						if (found)
							continue;
						double _dx, _dy;
						// Coordinates are parsed with the invariant culture, so '.' is the decimal
						// separator; an unparsable value silently becomes 0.
						if (!double.TryParse(_items[2], System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out _dx))
							_dx = 0;
						if (!double.TryParse(_items[3], System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out _dy))
							_dy = 0;
						// This constructor inserts the point into the database at once, with an
						// empty type and coordinate system and status 0.
						var oi = new itOMSItem(_items[0], _items[1],string.Empty, string.Empty, _dx, _dy, _items[4], _items[5],0, false);
						noms++;
						listOMS.Add(oi);
						wf.WaitValue += _str.Length + 2;
						Application.DoEvents();
						// Closing the wait form counts as cancellation, and points already read
						// stay in both the list and the database.
						if (!wf.Visible)
						{
							strErrors += @"   *** Импорт прерван пользователем." + Environment.NewLine;
							return false;
						}
					}
				}
				return true;
			}
			catch (OutOfMemoryException e)
			{
				strErrors += @"   *** Недостаточно памяти для импорта ОМС:" + Environment.NewLine + e.Message + Environment.NewLine;
				return false;
			}
			catch (IOException e)
			{
				strErrors += @"   *** Ошибка при чтении файла описания пунктов ОМС:" + Environment.NewLine + e.Message +
									Environment.NewLine;
				return false;
			}
			finally
			{
				Application.OpenForms[0].Enabled = true;
				wf.Close();
			 if (sr != null) sr.Close();
			}
		}
		/// <summary>
		/// Освобождает список и заполняет его информацией о ОМС из БД
		/// </summary>
		public void ReadFromDB()
		{
			listOMS.Clear();
			itOMSItem[] oms = itOMSItem.GetList(true);
			if (oms != null)
				listOMS.AddRange(oms);
		}

		/// <summary>
		/// Записывает ОМС в карту
		/// </summary>
		public void WriteToMap()
		{
			GeoMapWrapper mw = GeoMapWrapper.Wrapper;
			// With no map wrapper available, nothing is written and no error is reported.
			if (mw == null)
				return;
			mw.SetOMS(listOMS.ToArray(), @"ОМС");
		}
		private string[] ParseLine(string line, char div)
		{
			// Quotes are trimmed only at field ends, so a delimiter inside quotes still splits the
			// field.
			string[] _return = line.Split(div);
			for (int i = 0; i < _return.Length; i++)
				_return[i] = _return[i].Trim(' ', '\"');
			return _return;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Возвращает список импортированных пунктов ОМС
		/// </summary>
		public List<itOMSItem> OMSList
		{
			get { return listOMS; }
		}
		/// <summary>
		/// Возвращает строку с сообщениями о возникших при импортировании пунктов ОМС ошибках
		/// </summary>
		public string Errors
		{
			get { return strErrors; }
			set { strErrors = value; }
		}
		#endregion
	}
}
