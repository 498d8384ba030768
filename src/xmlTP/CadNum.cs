using System;
using System.Collections.Generic;

namespace xmlTP
{
	/// <summary>
	/// Кадастровый номер квартала
	/// </summary>
	public class eCadNumBlock
	{
		#region fields
		/// <summary>
		/// Кадастровый номер квартала состоящий из региона, района и номера квартала
		/// </summary>
		/// <param name="region">Регион</param>
		/// <param name="area">Район</param>
		/// <param name="block">Квартал</param>
		public eCadNumBlock(int region, int area, int block)
		{
			Region = region;
			Area = area;
			Block = block;
		}

		/// <summary>
		/// Кадастровый номер квартала состоящий из региона, района и номера квартала
		/// </summary>
		/// <param name="num">Строка с номером ЗУ или UL в формате n1:n2:n3</param>
		public eCadNumBlock(string num)
		{
			// Accepts a block, plot or longer number; only the first three segments are kept, so
			// "78:12:0012345:6345" yields the block 78:12:0012345.
			ParseNum(num);
		}

		/// <summary>
		/// Кадастровый номер квартала на основе кадастрового номера ЗУ
		/// </summary>
		/// <param name="cnp">Кадастровый номер ЗУ</param>
		public eCadNumBlock(eCadNumPlot cnp)
		{
			_region = cnp.Region;
			_area = cnp.Area;
			_block = cnp.Block;
		}

		/// <summary>
		/// Кадастровый номер квартала состоящий из региона, района и номера квартала
		/// </summary>
		/// <param name="num">Строка с номером квартала</param>
		public static eCadNumBlock Parse(string num)
		{
			return new eCadNumBlock(num);
		}

		private string _numblock;
		private int _region = 0;
		private int _area = 0;
		private int _block = 0;
		#endregion

		#region methods
		private void ParseNum(string num)
		{
			// Spaces are removed and surrounding parentheses stripped before splitting, so "(78:
			// 12:0012345)" parses the same as "78:12:0012345".
			num = num.Replace(" ", string.Empty).Trim('(', ')');
			int region, area, block;
			string[] tmpnum;
			tmpnum = num.Split(':');
			// Three, four or five segments are accepted; any other count, or a non-numeric first
			// three segments, throws ArgumentException.
			bool ok = ((tmpnum.Length == 3 || tmpnum.Length == 4) ||
				tmpnum.Length == 5);
			if (ok && int.TryParse(tmpnum[0], out region) && int.TryParse(tmpnum[1], out area) && int.TryParse(tmpnum[2], out block))
			{
				Region = region;
				Area = area;
				Block = block;
				// NumBlock keeps the segments as written, e.g. "78:12:12345", while Num pads them
				// to "78:12:0012345".
				NumBlock = tmpnum[0] + ":" + tmpnum[1] + ":" + tmpnum[2];
				return;
			}
			throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
		}

		/// <summary>
		/// Хэш кадастрового номера
		/// </summary>
		public override int GetHashCode()
		{
			// Region is shifted by 24 and area by 17 bits, so a block above 131071 overlaps the
			// area bits; equal numbers still hash equally.
			return _region << 24 | _area << 17 | _block;
		}

		/// <summary>
		/// Сравнение кадастровых номеров
		/// </summary>
		public override bool Equals(object obj)
		{
			eCadNumBlock cn = obj as eCadNumBlock;
			if (cn == null)
				return false;
			return (this._region.Equals(cn._region) &&
				this._area.Equals(cn._area) &&
				this._block.Equals(cn._block)
				);
		}

		/// <summary>
		/// Виде строки
		/// </summary>
		public override string ToString()
		{
			return this.Num;
		}
		#endregion

		#region property
		/// <summary>
		/// Номер квартала из строки n1:n2:n3
		/// </summary>
		public string NumBlock
		{
			set { _numblock = value; }
			get { return _numblock; }
		}

		/// <summary>
		/// Регион образования квартала
		/// </summary>
		public int Region
		{
			set
			{
				// Only the upper limit is checked; a negative value is accepted.
				if (value > 99)
					throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_region = value;
			}
			get { return _region; }
		}

		/// <summary>
		/// Район квартала
		/// </summary>
		public int Area
		{
			set
			{
				if (value > 99)
					throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_area = value;
			}
			get { return _area; }
		}

		/// <summary>
		/// Номер квартала
		/// </summary>
		public int Block
		{
			set
			{
				if (value > 9999999)
					throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
				_block = value;
			}
			get {	return _block; }
		}

		/// <summary>
		/// Кадастровый номер квартала в формате n1:n2:n3
		/// </summary>
		public string Num
		{
			get
			{
				// Fixed widths 2, 2 and 7 digits: region 5, area 3, block 42 gives
				// "05:03:0000042".
				return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000");
			}
			set
			{
				ParseNum(value);
			}
		}
		#endregion
	}



	/// <summary>
	/// Кадастровый номер ЗУ
	/// </summary>
	public class eCadNumPlot
	{
		#region fields
		/// <summary>
		/// Кадастровый номер ЗУ, состоящий из региона, района, номера квартала и ЗУ
		/// </summary>
		/// <param name="region">Регион</param>
		/// <param name="area">Район</param>
		/// <param name="block">Квартал</param>
		/// <param name="plot">ЗУ</param>
		public eCadNumPlot(int region, int area, int block, int plot)
		{
			Region = region;
			Area = area;
			Block = block;
			Plot = plot;
		}

		/// <summary>
		/// Кадастровый номер ЗУ, состоящий из региона, района, номера квартала и ЗУ
		/// </summary>
		/// <param name="num">Строка с номером ЗУ в формате n1:n2:n3:n4</param>
		public eCadNumPlot(string num)
		{
			ParseNum(num);
		}

		/// <summary>
		/// Кадастровый номер ЗУ, состоящий из региона, района, номера квартала и ЗУ
		/// </summary>
		/// <param name="cnb">Кадастровый номер квартала</param>
		/// <param name="plot">ЗУ</param>
		public eCadNumPlot(eCadNumBlock cnb, int plot)
		{
			_region = cnb.Region;
			_area = cnb.Area;
			_block = cnb.Block;
			Plot = plot;
		}

		/// <summary>
		/// Кадастровый номер ЗУ, состоящий из региона, района, номера квартала и ЗУ
		/// </summary>
		/// <param name="num">Строка с номером ЗУ в формате n1:n2:n3:n4</param>
		public static eCadNumPlot Parse(string num)
		{
			return new eCadNumPlot(num);
		}

		/// <summary>
		/// Ссылочный массив кадастровых номеров
		/// </summary>
		/// <param name="nums">Номера ЗУ в формате String(Num1, Num2, Num3) или (n1:n2:n3), например 78:12:0012345, 6345</param>
		public static eCadNumPlot[] ParseList(string nums)
		{
			// Null or empty input gives an empty array rather than throwing.
			if (nums == null || nums.Length == 0)
				return new eCadNumPlot[0];
			nums = nums.Trim(' ', '(', ')');
			// Entries are split on commas only; each must parse on its own, since the parser gives
			// bare plot numbers no block prefix.
			string[] strnums = nums.Split(',');
			eCadNumPlot[] result = new eCadNumPlot[strnums.Length];
			for (int i = 0; i < strnums.Length; i++)
				result[i] = new eCadNumPlot(strnums[i]);
			return result;
		}

		private string _strPlot;
		private int _region = 0;
		private int _area = 0;
		private int _block = 0;
		private int _plot = 0;
		#endregion

		#region methods
		private void ParseNum(string num)
		{
			// Unlike the block parser this never throws on bad format: anything unparseable zeroes
			// all numeric parts and keeps the cleaned text in StrPlot.
			num = num.Replace(" ", string.Empty).Trim('(', ')');
			int region, area, block, plot;
			string[] tmpnum = num.Split(':');
			try
			{
				if (tmpnum.Length == 4)
				{
					if (int.TryParse(tmpnum[0], out region) && int.TryParse(tmpnum[1], out area) && int.TryParse(tmpnum[2], out block) && int.TryParse(tmpnum[3], out plot))
					{
						Region = region;
						Area = area;
						Block = block;
						Plot = plot;
						StrPlot = tmpnum[3];
					}
					else
					{
						Region = 0;
						Area = 0;
						Block = 0;
						Plot = 0;
						StrPlot = num;
					}
					return;
				}
				else if (tmpnum.Length == 5)
				{
					// Five segments keep the last two as a text plot number, e.g.
					// "78:12:0012345:6345:2" gives StrPlot "6345:2" with Plot 0.
					if (int.TryParse(tmpnum[0], out region) && int.TryParse(tmpnum[1], out area) && int.TryParse(tmpnum[2], out block))
					{
						Region = region;
						Area = area;
						Block = block;
						Plot = 0;
						StrPlot = tmpnum[3] + ":" + tmpnum[4];
					}
					else
					{
						Region = 0;
						Area = 0;
						Block = 0;
						Plot = 0;
						StrPlot = num;
					}
					return;
				}
				else if (tmpnum.Length == 3)
				{
					// Three segments describe only a block; Plot is 0 and StrPlot holds the whole
					// cleaned number.
					if (int.TryParse(tmpnum[0], out region) && int.TryParse(tmpnum[1], out area) && int.TryParse(tmpnum[2], out block))
					{
						Region = region;
						Area = area;
						Block = block;
						Plot = 0;
						StrPlot = num;
					}
					else
					{
						Region = 0;
						Area = 0;
						Block = 0;
						Plot = 0;
						StrPlot = num;
					}
					return;
				}
				else
				{
					Region = 0;
					Area = 0;
					Block = 0;
					Plot = 0;
					StrPlot = num;
				}
			}
			catch
			{
				Region = 0;
				Area = 0;
				Block = 0;
				Plot = 0;
				StrPlot = num;
			}
		}

		/// <summary>
		/// True only for exactly four numeric segments; range limits are not checked here, so
		/// "78:12:1:99999" passes although Plot would reject it. Null input returns false.
		/// </summary>
		public static bool CheckNum(string num)
		{
			bool tr = false;
			try
			{
				num = num.Replace(" ", string.Empty).Trim('(', ')');
				int region, area, block, plot;
				string[] tmpnum = num.Split(':');
				if (tmpnum.Length == 4)
					if (int.TryParse(tmpnum[0], out region) && int.TryParse(tmpnum[1], out area) && int.TryParse(tmpnum[2], out block) && int.TryParse(tmpnum[3], out plot))
					{
						tr = true;
					}
			}
			catch
			{
				tr = false;
			}
			return tr;
		}

		/// <summary>
		/// Хэш кадастрового номера
		/// </summary>
		public override int GetHashCode()
		{
			// Region and area do not enter the hash, so plots differing only in them collide while
			// Equals still tells them apart.
			return _block << 14 | _plot;
		}

		/// <summary>
		/// Сравнение кадастровых номеров
		/// </summary>
		public override bool Equals(object obj)
		{
			eCadNumPlot cn = obj as eCadNumPlot;
			if (cn == null)
				return false;
			return (
				this._region.Equals(cn._region) &&
				this._area.Equals(cn._area) &&
				this._block.Equals(cn._block) &&
				this._plot.Equals(cn._plot)&&
				(this._plot != 0 || string.Equals(this._strPlot, cn._strPlot))
				);
		}

		/// <summary>
		/// Сравнение номеров кварталов
		/// </summary>
		/// <param name="cnp">Кадастровый номер ЗУ</param>
		public bool EqualsBlock(eCadNumPlot cnp)
		{
			if (cnp == null)
				return false;
			return (
				this._region.Equals(cnp._region) &&
				this._area.Equals(cnp._area) &&
				this._block.Equals(cnp._block)
				);
		}

		/// <summary>
		/// Виде строки
		/// </summary>
		public override string ToString()
		{
			return this.Num;
		}

		/// <summary>
		/// Составной номер ЗУ, первые 3 равны запрашиваемому, после последнего будут добавлены, затем вычеркнуты указанные, потом еще которые необходимо добавить
		/// </summary>
		/// <param name="prjnum">ЗУ, для которых запрашивается разрешение, например 43:23:65, 45, 78, 2(67), 2 или (78, 65, 2)</param>
		/// <param name="prevnums">Предыдущие ЗУ в формате Num1, Num2, Num3 или (n1:n2:n3)</param>
		public static string GetDescNum(string prjnum, string prevnums)
		{
			// Null arguments and an empty previous list return prjnum unchanged; a fully
			// parenthesised prjnum is also returned as is.
			if (prevnums == null || prjnum == null)
				return prjnum;
			prevnums = prevnums.Replace(" ", string.Empty);
			prjnum = prjnum.Replace(" ", string.Empty);
			if (prevnums.Length == 0)
				return prjnum;
			if (prjnum.Length > 1)
				if (prjnum[0] == '(' && prjnum[prjnum.Length-1]==')')
					return prjnum;
			string[] prevnumsArr = prevnums.Split(',');
			string[] tmpnum = prevnumsArr[0].Split(':');
			// Only the first previous number is checked and must have four segments; its region,
			// area and block prefix every project entry.
			if (tmpnum.Length != 4)
				throw new ArgumentException("Неверный предыдущий номер " + prevnums);
			string[] prjnumArr = prjnum.Split(',');
			string ret = string.Empty;
			string coma = string.Empty;
			foreach (string prj in prjnumArr)
			{
				string tmprj = prj.Trim();
				if (tmprj.Length > 0)
					if (tmprj[0] != ':')
						tmprj = ":" + tmprj;
				// Each project entry gets the prefix of the first previous number: prevnums
				// "78:12:0012345:6345", prjnum "45,78" give "78:12:0012345:45, 78:12:0012345:78".
				ret += coma + tmpnum[0] + ":" + tmpnum[1] + ":" + tmpnum[2] + tmprj;
				coma = ", ";
			}
			return ret;
		}
		#endregion

		#region property
		/// <summary>
		/// Регион образования ЗУ
		/// </summary>
		public int Region
		{
			set
			{
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
			}
			get{	return _region;}
		}

		/// <summary>
		/// Район ЗУ
		/// </summary>
		public int Area
		{
			set
			{
				if (value > 99)
					throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_area = value;
			}
			get { return _area; }
		}

		/// <summary>
		/// Квартал ЗУ
		/// </summary>
		public int Block
		{
			set
			{
				if (value > 9999999)
					throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
				_block = value;
			}
			get { return _block; }
		}

		/// <summary>
		/// Номер ЗУ
		/// </summary>
		public int Plot
		{
			set
			{
				if (value > 9999)
					throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
				_plot = value;
			}
			get { return _plot; }
		}
		/// <summary>
		/// Номер ЗУ строкой
		/// </summary>
		public string StrPlot
		{
			set { _strPlot = value; }
			get {
				// The getter strips one leading ':' from the stored value itself, so later reads
				// return the trimmed text.
				if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':')
					_strPlot = _strPlot.Remove(0, 1);
				return _strPlot;
			}
		}
		/// <summary>
		/// Кадастровый номер ЗУ в формате n1:n2:n3:n4
		/// </summary>
		public string Num
		{
			get
			{
				// Plot is padded to four digits: plot 7 in block 42 gives "...:0000042:0007". A
				// text-only plot from StrPlot is not reflected here.
				return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000");
			}
			set
			{
				ParseNum(value);
			}
		}
		/// <summary>
		/// Номер ЗУ в формате n4
		/// </summary>
		public string NumPlot
		{
			get
			{
				return _plot.ToString("0000");
			}
		}
		/// <summary>
		/// Кадастровый номер квартала
		/// </summary>
		public eCadNumBlock NumBlock
		{
			get
			{
				// A new block instance is built on every read from this plot's region, area and
				// block.
				return new eCadNumBlock(this);
			}
		}
		#endregion
	}
}
