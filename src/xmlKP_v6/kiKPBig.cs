namespace xmlKP_v6 {
	using System;


	using kiCommonType;

	using xmlMP;
	using xmlMP9;
	using xmlMP9Old;


	
	// восстановление блоков
	public class eCadNumBlock {
		// класс предоставляет доступ к информации кадастровых номеров участков, не существующих на данный момент
		// поэтому класс во многом дублирует возможности item-таблиц, исключая проверку на принадлежность к существующим записям 
		// порядок проверки нумерации при такой организации отличается от базового варианта
		//тем не менее, равенство при работе с объектами также определяется числами, а не строками
		// объекты eCadNumBlock сосредоточены исключительно на дескриптированных строковых номерав
		
		private int		_region;
		private int		_area;
		private int		_block;
		private string  _numblock;

		/// <summary>
		/// Each setter checks only the upper bound, so values above 99 or 9999999 throw and
		/// negative values are accepted.
		/// </summary>
		public eCadNumBlock(int region, int area, int block) {
			Region = region;
			Area = area;
			Block = block;
		}

		public eCadNumBlock(string num) {
			ParseNum(num);
		}

		/// <summary>
		/// The fields are copied directly, bypassing the setter checks, and NumBlock stays null.
		/// </summary>
		public eCadNumBlock(eCadNumPlot cnp) {
			_region = cnp.Region;
			_area = cnp.Area;
			_block = cnp.Block;
		}

		public static eCadNumBlock Parse(string num) {
			return new eCadNumBlock(num);
		}

		private void ParseNum(string num) {
			// метод создающий на основе строкового представления кадастрового номера три целочисленных составляющих
			// в ведущие нули и ломающиеся скобки не принимаем во внимание
			num = num.Replace(" ",string.Empty).Trim(new char[] {'(',')'});

			int region, area, block;
			string[] parts = num.Split(':');
			// A block is accepted from three, four or five parts, so a plot number yields its
			// block; only the first three parts are read.
			if ((parts.Length == 3 || parts.Length == 4) || parts.Length == 5)
				if (int.TryParse(parts[0], out region) && int.TryParse(parts[1], out area) && int.TryParse(parts[2], out block)) {
					Region = region;
					Area = area;
					Block = block;
					// NumBlock keeps the digits as typed, while Num is zero-padded: "2:7:123"
					// gives NumBlock "2:7:123" and Num "02:07:0000123".
					NumBlock = parts[0] + ":" + parts[1] + ":" + parts[2];
					return;
				}
			throw new System.ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
		}
		
		public override int GetHashCode() {
			// Region goes into the high bits and area from bit 17; a block above 131071 overlaps
			// the area bits, which only affects hash spread, not equality.
			return (_region << 24) | (_area << 17) |  _block;
		}

		public override bool Equals(object obj) {
			eCadNumBlock item = obj as eCadNumBlock;
			if (item == null) return false;
			else return _region.Equals(item._region) && _area.Equals(item._area) && _block.Equals(item._block);
		}

		public override string ToString() {
			return Num;
		}
		public string NumBlock {
			get { return _numblock; }
			set { _numblock = value; }
		}
		// доступ к целочисленным агрегатам номера
		public int Region {
			get { return _region; }
			set {
				if (value > 99)
					throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_region = value;
			}
		}

		public int Area {
			get { return _area; }
			set {
				if (value > 99)
					throw new System.ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_area = value;
			}
		}

		public int Block {
			get { return _block; }
			set {
				if (value > 9999999)
					throw new System.ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
				_block = value;
			}
		}

		public string Num {
			get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000"); }
			set {ParseNum(value);}
		}
	}
	
	
	// кадастровый номер приобъектный
	public class eCadNumPlot {
		// класс предоставляет доступ к информации кадастровых номеров участков, не существующих на данный момент
		// поэтому класс во многом дублирует возможности item-таблиц, исключая проверку на принадлежность к существующим записям 
		// порядок проверки нумерации при такой организации отличается от базового варианта
		//тем не менее, равенство при работе с объектами также определяется числами, а не строками
		// объекты eCadNumPlot сосредоточены исключительно на дескриптированных строковых номерав

		private int		_region;
		private int		_area;
		private int		_block;
		private int		_plot;
		private string  _strPlot;

		
		public eCadNumPlot(int region, int area, int block, int plot) {
			Region = region;
			Area = area;
			Block = block;
			Plot = plot;
		}

		public eCadNumPlot(string num) {
			ParseNum(num);
		}

		public eCadNumPlot(eCadNumBlock cnb,int plot) {
			_region = cnb.Region;
			_area	= cnb.Area;
			_block	= cnb.Block;
			Plot	= plot;
		}

		public static eCadNumPlot Parse(string num) {
			return new eCadNumPlot(num);
		}
		
		/// <summary>
		/// Null or empty input gives an empty array; each comma-separated item is parsed
		/// separately, and a bad item becomes a zeroed number rather than an exception.
		/// </summary>
		public static eCadNumPlot[] ParseList(string nums){
			if (nums == null) return new eCadNumPlot[0];
			if (nums.Length == 0) return new eCadNumPlot[0];
			// каждый раз приходится перераспарсивать
			// было бы лучше реализовать свой массив кадастровых номеров, либо заменить ParseList на статический параметр-конструктор
			nums =   nums.Trim(new char[] {' ','(',')'});
			string[] s = nums.Split(',');
			eCadNumPlot[] a = new eCadNumPlot[s.Length];
			for(int i=0; i<s.Length; i++)
				a[i] = new eCadNumPlot(s[i]);
			return a;
		}
		
		/// <summary>
		/// This parse never throws: any unreadable or out-of-range input leaves all numbers at zero
		/// and keeps the text in StrPlot.
		/// </summary>
		private void ParseNum(string num) {
			// метод создающий на основе строкового представления кадастрового номера три целочисленных составляющих
			// в ведущие нули и ломающиеся скобки не принимаем во внимание
			num = num.Replace(" ",string.Empty).Trim(new char[] {'(',')'});

			int region, area, block, plot;
			string[] parts = num.Split(':');
			try {
				if (parts.Length == 4) {
					if (int.TryParse(parts[0], out region) && int.TryParse(parts[1], out area) && int.TryParse(parts[2], out block) && int.TryParse(parts[3], out plot)) {
						Region = region;
						Area = area;
						Block = block;
						Plot = plot;
						// StrPlot keeps the plot part as written, so "02:07:0000123:045" keeps
						// "045" while Plot is 45.
						StrPlot = parts[3];
					} else {
						Region = 0;
						Area = 0;
						Block = 0;
						Plot = 0;
						StrPlot = num;
					}
				} else if (parts.Length == 5) {
					if (int.TryParse(parts[0], out region) && int.TryParse(parts[1], out area) && int.TryParse(parts[2], out block)) {
						Region = region;
						Area = area;
						Block = block;
						Plot = 0;
						// A five-part number is a descriptive form: Plot stays 0 and StrPlot joins
						// the last two parts, e.g. "12:3" for "02:07:0000123:12:3".
						StrPlot = parts[3] + ":" + parts[4];
					} else {
						Region = 0;
						Area = 0;
						Block = 0;
						Plot = 0;
						StrPlot = num;
					}
				} else if (parts.Length == 3) {
							if (int.TryParse(parts[0], out region) && int.TryParse(parts[1], out area) && int.TryParse(parts[2], out block)) {
									Region = region;
									Area = area;
									Block = block;
									Plot = 0;
									// With only three parts, StrPlot holds the whole cleaned
									// number, not a plot part.
									StrPlot = num;
							} else {
								Region = 0;
								Area = 0;
								Block = 0;
								Plot = 0;
								StrPlot = num;
							}
				} else {
					Region = 0;
					Area = 0;
					Block = 0;
					Plot = 0;
					StrPlot = num;
				}
			} catch {
				Region = 0;
				Area = 0;
				Block = 0;
				Plot = 0;
				StrPlot = num;
			}
		}

		/// <summary>
		/// True only for exactly four integer parts; ranges are not checked, and null input returns
		/// false through the catch.
		/// </summary>
		public static bool CheckNum(string num) {
			bool bRes = false;
			try {
				// метод создающий на основе строкового представления кадастрового номера три целочисленных составляющих
				// в ведущие нули и ломающиеся скобки не принимаем во внимание
				num = num.Replace(" ",string.Empty).Trim(new char[] {'(',')'});

				int region, area, block, plot;
				string[] parts = num.Split(':');

				if (parts.Length == 4) 
					if (int.TryParse(parts[0], out region) && int.TryParse(parts[1], out area) && int.TryParse(parts[2], out block) && int.TryParse(parts[3], out plot)) {
						bRes = true;
					}

			} catch {
				bRes = false;
			}
			return bRes;
		}

		public override int GetHashCode() {
			// Region and area are left out of the hash; this stays consistent with Equals, because
			// equal objects always share block and plot.
			return (_block << 14) | _plot;
		}

		/// <summary>
		/// Two numbers with the same integers but different written plot text, such as "45" and
		/// "045", are equal; the text counts only where no plot number is set.
		/// </summary>
		public override bool Equals(object obj) {
			// Реализован для оператора Distinct в MP9
			eCadNumPlot item = obj as eCadNumPlot;
			
			if (item == null) return false;
			else return	_region.Equals(item._region) && 
			               _area.Equals(item._area) && 
			               _block.Equals(item._block) &&
			               _plot.Equals(item._plot) &&
			               (_plot != 0 || string.Equals(_strPlot, item._strPlot));
		}

		public bool EqualsBlock(eCadNumPlot cnp) {
			if (cnp == null) return false;
			else return _region.Equals(cnp._region) && _area.Equals(cnp._area) &&  _block.Equals(cnp._block);
		}

		public override string ToString() {
			return Num;
		}
		
		/// <summary>
		/// Only the block prefix of the first previous number is used. With prevnums
		/// "02:07:0000123:45" and prjnum "3,:4", the result is "02:07:0000123:3, 02:07:0000123:4".
		/// </summary>
		public static string GetDescNum( string prjnum, string prevnums) {
		// Статический метод заменяющий обычный кадастровый номер пригодный для проекта и присутствующий в схеме
		// на дескриптированный вариант
			if ( prevnums == null || prjnum == null) return prjnum;
			
            prevnums = prevnums.Replace(" ", string.Empty);
			prjnum = prjnum.Replace(" ", string.Empty);
			
			if (prevnums.Length == 0) return prjnum;
			// A fully bracketed project number is returned unchanged.
			if (prjnum.Length>1)
				if (prjnum[0] == '(' && prjnum[prjnum.Length-1] == ')')
                    return prjnum; // планы-схемы могут появиться в любое время

			// в план проекта из схемы попадают только масивы начинающиеся на TAB, поэтому предшествующие префиксы исключены
			// проверки и вставки скобок исключены
			// необходимо просто заменить NumBlock на prevnums до двоеточия

			// выделяем префикс для проекта
			string[] prevParts = prevnums.Split(',');
			string[] nums = prevParts[0].Split(':');
			// The first previous number must have exactly four parts, otherwise ArgumentException
			// is thrown.
			if (nums.Length != 4)
				throw new System.ArgumentException ("Неверный предыдущий номер " + prevnums);

			// выделяем номера, записанные в проект
			string[] cnums = prjnum.Split(',');
			string	numsVoid = string.Empty;
			string numsStr   = string.Empty;
			foreach(string str in cnums) {
				string sVal = str.Trim();
				// A leading colon is added only when missing, so ":4" and "4" give the same
				// suffix; an empty item yields the bare block prefix.
				if (sVal.Length > 0)
					if (sVal[0] != ':') 
						sVal = ':' + sVal;
				numsStr  = numsStr + numsVoid + nums[0] + ":" + nums[1] + ":" + nums[2] + sVal;  
				numsVoid = ", ";
			}
			
			
			return numsStr;
		}
		
		
		
		
		// доступ к целочисленным агрегатам номера
		public int Region {
			get { return _region; }
			set {
				if (value > 99)
					throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_region = value;
			}
		}

		public int Area {
			get { return _area; }
			set {
				if (value > 99)
					throw new System.ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
				_area = value;
			}
		}

		public int Block {
			get { return _block; }
			set {
				if (value > 9999999)
					throw new System.ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
				_block = value;
			}
		}

		public int Plot {
			get { return _plot; }
			set {
				if (value > 9999)
					throw new System.ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
				_plot = value;
			}
		}

		public string StrPlot {
			get { 
				// One leading colon is removed and the trimmed value is stored back; an empty or
				// null value throws here.
				if (_strPlot[0] == ':')  _strPlot = _strPlot.Remove(0,1); 
				return _strPlot; 
			}
			set {_strPlot = value;}

		}

		public string Num {
			// For example, 2, 7, 123, 45 format as "02:07:0000123:45"; the descriptive text in
			// StrPlot does not appear here.
			get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000"); }
			set {ParseNum(value);}
		}

		public string NumPlot {
			get { return _plot.ToString("0000"); }
		}

		public eCadNumBlock NumBlock {
			// A new block object is built on each access, so changes to it do not reach this plot.
			get { return new eCadNumBlock(this); }
		}
		
	}
}
