/*
 * Parses, validates and formats colon-separated numbers made of region, area and block parts, with
 * eCadNumPlot adding a fourth plot part. eCadNumBlock parses strictly and throws ArgumentException
 * on bad text. eCadNumPlot.ParseNum catches failures for non-null input and falls back to zero
 * parts, keeping the raw text in StrPlot. The two types convert into each other through
 * constructors that copy region, area and block fields directly. GetDescNum builds full plot
 * numbers by putting the block of an earlier number in front of plot parts.
 */
using System;
using System.Collections.Generic;

namespace xmlKP_v8
{
  public class eCadNumBlock
  {
    private int _region;
    private int _area;
    private int _block;
    /// <summary>
    /// Set only by ParseNum, from the first three raw parts as written; it stays null when the
    /// object is built from integers or from an eCadNumPlot.
    /// </summary>
    private string _numblock;
    /// <summary>
    /// Goes through the property setters, so the upper range checks apply and can throw.
    /// </summary>
    public eCadNumBlock(int region, int area, int block)
    {
      Region = region;
      Area = area;
      Block = block;
    }
    public eCadNumBlock(string num)
    {
      ParseNum(num);
    }
    /// <summary>
    /// Copies the fields directly, skipping the setter checks; NumBlock stays null.
    /// </summary>
    public eCadNumBlock(eCadNumPlot cnp)
    {
      this._region = cnp.Region;
      this._area = cnp.Area;
      this._block = cnp.Block;
    }
    public static eCadNumBlock Parse(string num)
    {
      return new eCadNumBlock(num);
    }
    /// <summary>
    /// Spaces are removed and outer parentheses trimmed, then three to five parts are accepted but
    /// only the first three are read. For example, "(77:01:0001234:56)" gives Region 77, Area 1,
    /// Block 1234 and NumBlock "77:01:0001234".
    /// </summary>
    private void ParseNum(string num)
    {
      num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' }); 
      int tmpR, tmpA, tmpB;
      string[] arr = num.Split(':');
      if ((arr.Length == 3) || (arr.Length == 4) || (arr.Length == 5))
      {
        if (Int32.TryParse(arr[0], out tmpR) && Int32.TryParse(arr[1], out tmpA) && Int32.TryParse(arr[2], out tmpB))
        {
          // An out-of-range part throws the setter's own message here rather than the general one
          // below.
          this.Region = tmpR;
          this.Area = tmpA;
          this.Block = tmpB;
          this.NumBlock = arr[0] + ":" + arr[1] + ":" + arr[2];
          return;
        }
      }
      throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
    }
    /// <summary>
    /// For 77, 1, 1234 this gives 1291845632 | 131072 | 1234 = 1291977938; blocks above 131071
    /// share bits with the area, so different numbers can collide and Equals decides.
    /// </summary>
    public override int GetHashCode()
    {
      return _region << 24 | _area << 17 | _block;
    }
    /// <summary>
    /// Compares only the three numeric parts, so NumBlock text such as "77:1:1234" versus
    /// "77:01:0001234" does not matter.
    /// </summary>
    public override bool Equals(object obj)
    {
      eCadNumBlock cnb = obj as eCadNumBlock;
      if (cnb == null)
        return false;
      return ((_region == cnb._region) && (_area == cnb._area) && (_block == cnb._block));
    }
    public override string ToString()
    {
      return Num;
    }
    public string NumBlock
    {
      get { return _numblock;}
      set { _numblock = value;}
    }
    public int Region
    {
      get { return _region; }
      set
      {
        if (value > 99)
          throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
        _region = value;
      }
    }
    public int Area
    {
      get { return _area; }
      set
      {
        if (value > 99)
          throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
        _area = value;
      }
    }
    public int Block
    {
      get { return _block; }
      set
      {
        if (value > 9999999)
          throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
       _block = value;
      }
    }
    /// <summary>
    /// The getter zero-pads, so 77, 1, 1234 reads "77:01:0001234"; the setter reparses and throws
    /// like the string constructor.
    /// </summary>
    public string Num
    {
      get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" +
                  _block.ToString("0000000"); }
      set
      {
        ParseNum(value);
      }
    }
  }

  /// <summary>
  /// Предоставляет доступ к компонентам кадастрового номера земельного участка
  /// </summary>
  public class eCadNumPlot
  {
    private int _region;
    private int _area;
    private int _block;
    private int _plot;
    private string _strPlot;
    /// <summary>
    /// Создает новый объект eCadNumPlot
    /// </summary>
    /// <param name="region">Номер субъекта РФ</param>
    /// <param name="area">Номер административного района</param>
    /// <param name="block">Номер кадастрового квартала</param>
    /// <param name="plot">Номер земельного участка</param>
    public eCadNumPlot(int region, int area, int block, int plot)
    {
      Region = region;
      Area = area;
      Block = block;
      Plot = plot;
    }
    /// <summary>
    /// Создает новый объект и разбирает его из строки
    /// </summary>
    /// <param name="num"></param>
    public eCadNumPlot(string num)
    {
      ParseNum(num);
    }
    /// <summary>
    /// Block parts are copied without checks, while the plot goes through its setter; StrPlot stays
    /// null, so its getter throws.
    /// </summary>
    public eCadNumPlot(eCadNumBlock cnb, int plot)
    {
      this._region = cnb.Region;
      this._area = cnb.Area;
      this._block = cnb.Block;
      this.Plot = plot;
    }
    public static eCadNumPlot Parse(string num)
    {
      return new eCadNumPlot(num);
    }
    /// <summary>
    /// Spaces and parentheses are trimmed from the whole string before splitting on commas. For
    /// example, "(77:01:1:2, 77:01:1:3)" gives two numbers, and an empty item between commas gives
    /// an all-zero number.
    /// </summary>
    public static eCadNumPlot[] ParseList(string nums)
    {
      if (nums == null)
        return new eCadNumPlot[0];
      if (nums.Length == 0)
        return new eCadNumPlot[0];
      nums =nums.Trim(' ','(',')');
      string[] arr = nums.Split(',');
      eCadNumPlot[] res = new eCadNumPlot[arr.Length];
      for (int i = 0; i < arr.Length; i++)
        res[i] = new eCadNumPlot(arr[i]);
      return res;
    }
    /// <summary>
    /// Four numeric parts fill every field, and StrPlot keeps the fourth part as written, such as
    /// "0056". Five parts set plot 0 and keep the last two parts joined. Three parts set plot 0 and
    /// keep the whole text. Anything else gives zeros.
    /// </summary>
    private void ParseNum(string num)
    {
      num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
      int tmpR, tmpA, tmpB, tmpP;
      string[] arr = num.Split(':');
      // A setter throwing on a value such as plot 12345 lands in the catch, which resets every
      // part so that no half-filled result remains.
      try
      {
        if (arr.Length == 4)
        {
          if (Int32.TryParse(arr[0], out tmpR) && Int32.TryParse(arr[1], out tmpA) && Int32.TryParse(arr[2], out tmpB) && Int32.TryParse(arr[3], out tmpP))
          {
            this.Region = tmpR;
            this.Area = tmpA;
            this.Block = tmpB;
            this.Plot = tmpP;
            this.StrPlot = arr[3];
          }
          else
          {
            this.Region = 0;
            this.Area = 0;
            this.Block = 0;
            this.Plot = 0;
            this.StrPlot = num;
          }
        }
        else if (arr.Length == 5)
        {
          if (Int32.TryParse(arr[0], out tmpR) && Int32.TryParse(arr[1], out tmpA) && Int32.TryParse(arr[2], out tmpB))
          {
            this.Region = tmpR;
            this.Area = tmpA;
            this.Block = tmpB;
            this.Plot = 0;
            this.StrPlot = arr[3] + ":" + arr[4];
          }
          else
          {
            this.Region = 0;
            this.Area = 0;
            this.Block = 0;
            this.Plot = 0;
            this.StrPlot = num;
          }
        }
        else if (arr.Length == 3)
        {
          if (Int32.TryParse(arr[0], out tmpR) && Int32.TryParse(arr[1], out tmpA) && Int32.TryParse(arr[2], out tmpB))
          {
            this.Region = tmpR;
            this.Area = tmpA;
            this.Block = tmpB;
            this.Plot = 0;
            this.StrPlot = num;
          }
          else
          {
            this.Region = 0;
            this.Area = 0;
            this.Block = 0;
            this.Plot = 0;
            this.StrPlot = num;
          }
        }
        else
        {
          this.Region = 0;
          this.Area = 0;
          this.Block = 0;
          this.Plot = 0;
          this.StrPlot = num;
        }
      }
      catch
      {
        this.Region = 0;
        this.Area = 0;
        this.Block = 0;
        this.Plot = 0;
        this.StrPlot = num;
      }
    }
    /// <summary>
    /// True only for exactly four integer parts. No range check is made, so "77:01:1:12345" passes
    /// here while ParseNum falls back to zeros. Null input throws inside the try and returns false.
    /// </summary>
    public static bool CheckNum(string num)
    {
      bool res = false;
      try
      {
        num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
        int tmpR, tmpA, tmpB, tmpP;
        string[] arr = num.Split(':');
        if (arr.Length == 4)
        {
          if (Int32.TryParse(arr[0], out tmpR) && Int32.TryParse(arr[1], out tmpA) && Int32.TryParse(arr[2], out tmpB) && Int32.TryParse(arr[3], out tmpP))
          {
            res = true;
          }
          else
          {
            res = false;
          }
        }
      }
      catch
      {
        res = false;
      }
      return res;
    }
    /// <summary>
    /// Region and area are left out, so numbers that differ only there share a hash. Plot values up
    /// to 9999 fit below bit 14.
    /// </summary>
    public override int GetHashCode()
    {
      return _block << 14 | _plot;
    }
    public override bool Equals(object obj)
    {
      eCadNumPlot cnp = obj as eCadNumPlot;
      if (cnp == null)
        return false;
      // StrPlot takes part in equality only where no plot number is set, so "77:01:5:7",
      // "77:01:5:0007" and the number built from 77, 1, 5, 7 are equal.
      return ((_region == cnp._region)
        && (_area == cnp._area)
        && (_block == cnp._block)
        && (_plot == cnp._plot)
        && (_plot != 0 || _strPlot == cnp._strPlot));
    }
    /// <summary>
    /// Matches on region, area and block only, ignoring plot and StrPlot.
    /// </summary>
    public bool EqualsBlock(eCadNumPlot cnp)
    {
      if (cnp == null)
        return false;
      return ((_region == cnp._region)
        && (_area == cnp._area)
        && (_block == cnp._block));
    }
    public override string ToString()
    {
      return Num;
    }
    /// <summary>
    /// Поверяет наличие ранее сформированных номеров
    /// и формирует новые обозначенния для вписывания в СтМест
    /// </summary>
    /// <param name="prjnum"></param>
    /// <param name="prevnums"></param>
    public static string GetDescNum(string prjnum, string prevnums)
    {
      // Null input returns prjnum without the space removal that other paths apply.
      if ((prevnums == null) || (prjnum == null))
        return prjnum;
      prevnums = prevnums.Replace(" ", string.Empty);
      prjnum = prjnum.Replace(" ", string.Empty);
      if (prevnums.Length == 0)  //Если нет ранее установленных кад. номеров
        return prjnum;
      // Text already wrapped in parentheses is treated as done and returned unchanged.
      if(prjnum.Length>1)
        if(prjnum[0]=='(' && prjnum[prjnum.Length-1]==')')  //Если номер уже сформирован
          return prjnum;
      string[] prevnumarr = prevnums.Split(',');
      string[] arr = prevnumarr[0].Split(':');
      if (arr.Length != 4)
        throw new ArgumentException("Неверный предыдущий номер "+prevnums);
      string[] prjnumarr = prjnum.Split(','); //Массив сформированных номеров
      string s = string.Empty;
      string res = string.Empty;
      foreach (string p in prjnumarr)
      {
        // A part that already starts with a colon is used as is, while an empty part adds only the
        // block prefix, with no colon.
        string tmp = p.Trim();
        if (tmp.Length > 0)
          if (tmp[0] != ':')
            tmp = ":" + tmp;
        res += s+arr[0] + ":" + arr[1] + ":" + arr[2] + tmp;
        s = ", ";
      }
      return res;
    }
    public int Region
    {
      get { return _region; }
      set 
      {
        if (value > 99)
          throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
        _region = value; 
      }
    }
    public int Area
    {
      get { return _area; }
      set
      {
        if (value > 99)
          throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
        _area = value;
      }
    }
    public int Block
    {
      get { return _block; }
      set 
      {
        if (value >9999999)
          throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
        _block = value; 
      }
    }
    public int Plot
    {
      get { return _plot; }
      set 
      {
        // Only the upper bound is checked; the four-digit limit matches the "0000" padding used by
        // Num and NumPlot.
        if (value > 9999)
          throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
        _plot = value; 
      }
    }
    public string StrPlot
    {
      get 
      {
        // The getter returns the value without one leading colon; the field is left as it is. An
        // empty StrPlot throws here, and a null one throws as well.
        if (_strPlot[0] == ':')
          return _strPlot.Remove(0,1);
        return _strPlot ; 
      }
      set {_strPlot = value; }
    }
    /// <summary>
    /// The plot part always prints as digits, so a five-part or three-part input, whose plot is 0,
    /// comes out with ":0000" and loses the text kept in StrPlot.
    /// </summary>
    public string Num
    {
      get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" +
                  _block.ToString("0000000") + ":" + _plot.ToString("0000"); }
      set 
      { 
        ParseNum(value);
      }
    }
    public string NumPlot
    {
      get { return _plot.ToString("0000"); }
    }
    /// <summary>
    /// Builds a new eCadNumBlock on each call, and its NumBlock text is null.
    /// </summary>
    public eCadNumBlock NumBlock
    {
      get { return new eCadNumBlock(this); }
    }
  }
}
