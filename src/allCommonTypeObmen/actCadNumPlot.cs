/*
 * Holds a four-part region:area:block:plot number as integers, plus the raw text of its last part.
 * It parses colon-separated strings and formats them back with fixed zero padding. ParseNum is
 * lenient: text that does not give three or four integer parts within range leaves every part at 0
 * and keeps the input in StrPlot, instead of throwing. Equals works on the integer parts and uses
 * StrPlot to tell zeroed numbers apart. NumBlock and the block constructor convert to and from
 * actCadNumBlock by copying the first three parts.
 */
using System;

namespace allCommonTypeObmen
{

  /// <summary>
  /// Vellenixl number of a plot. StrPlot keeps the raw text when the number does not parse as four
  /// integers.
  /// </summary>
  public class actCadNumPlot
  {
    int _region;
    int _area;
    int _block;
    int _plot;
    /// <summary>
    /// After a four-part parse this holds the text of the last part, and after any other parse the
    /// whole stripped input. The integer constructors leave it null.
    /// </summary>
    string _strPlot;
    public actCadNumPlot(int region, int area, int block, int plot)
    {
      Region = region;
      Area = area;
      Block = block;
      Plot = plot;
    }

    public actCadNumPlot(string num)
    {
      ParseNum(num);
    }

    /// <summary>
    /// Region, area and block are copied straight into the fields, so they are not rechecked. The
    /// plot still goes through its range check, and StrPlot stays null.
    /// </summary>
    public actCadNumPlot(actCadNumBlock cnb, int plot)
    {
      _region = cnb.Region; 
      _area = cnb.Area; 
      _block = cnb.Block;
      Plot = plot;
    }

    public static actCadNumPlot Parse(string num)
    {
      return new actCadNumPlot(num);
    }

    /// <summary>
    /// Null or empty input gives an empty array. Only the outer spaces and parentheses are trimmed,
    /// then each comma-separated piece is parsed on its own. For example, "(66:01:0101001:12,
    /// 66:01:0101001:13)" gives two numbers. A piece that fails to parse becomes a zeroed number,
    /// not an error.
    /// </summary>
    public static actCadNumPlot[] ParseList(string nums)
    {
      if (nums == null)
        return new actCadNumPlot[0];
      if (nums.Length == 0)
        return new actCadNumPlot[0];

      nums = nums.Trim(new char[] {' ', '(', ')'});
      string[] strs = nums.Split(',');
      actCadNumPlot[] cnps = new actCadNumPlot[strs.Length];
      for (int i = 0; i < strs.Length; i++)
        cnps[i] = new actCadNumPlot(strs[i]);
      return cnps;
    }

    private void ParseNum(string num)
    {
      // Spaces are removed everywhere but parentheses only at the ends. A null input throws here,
      // before the try block is entered.
      num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
      int region, area, block, plot;
      string[] nums = num.Split(':');
      try
      {
        if (nums.Length==4)
        {
          if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block) && int.TryParse(nums[3], out plot))
          {
            Region = region;
            Area = area;
            Block = block;
            Plot = plot;
            // Only the last part's own text is kept, so "0012" from "66:01:0101001:0012" keeps its
            // leading zeros while Plot is 12.
            StrPlot = nums[3];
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
        else if (nums.Length == 3)
        {
          // A three-part number is read as a block: Plot becomes 0 and StrPlot keeps the whole
          // text.
          if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block))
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
        // Reached when a setter rejects a part above its maximum, such as region 150. The number
        // is then zeroed like any other unparsable text.
        Region = 0;
        Area = 0;
        Block = 0;
        Plot = 0;
        StrPlot = num;

      }
    }

    /// <summary>
    /// Tests only the shape: four colon-separated integers once spaces and end parentheses are
    /// removed. Ranges are not checked, so "150:01:1:1" passes although the Region setter would
    /// reject it. A null input throws inside the try, which gives false.
    /// </summary>
    public static bool CheckNum(string num)
    {
      bool prOk = false;
      try
      {
        num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
        int region, area, block, plot;
        string[] nums = num.Split(':');
        if (nums.Length == 4)
        {
          if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block) && int.TryParse(nums[3], out plot))
          {
            prOk = true;
          }

        }
      }
      catch
      {
        prOk = false;
      }
      return prOk;
    }

    public override int GetHashCode()
    {
      // Region and area are left out of the hash, so numbers that differ only there share a hash
      // code and Equals separates them.
      return _block << 14 | _plot;
    }

    public override bool Equals(object obj)
    {
      actCadNumPlot cnp = obj as actCadNumPlot; // Cast and null-check in one operation
      if (cnp == null)
        return false;

      // StrPlot takes part in equality only for zeroed numbers. Two zeroed numbers built from
      // different invalid texts are therefore not equal.
      return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block) && _plot.Equals(cnp._plot)
        && (_region != 0 || _area != 0 || _block != 0 || _plot != 0 || string.Equals(_strPlot, cnp._strPlot));
    }

    /// <summary>
    /// Compares region, area and block only, ignoring the plot and StrPlot.
    /// </summary>
    public bool EqualsBlock(actCadNumPlot cnp)
    {
      if (cnp == null)
        return false;

      return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
    }

    public override string ToString()
    {
      return Num;
    }

    /// <summary>
    /// Expands the short entries of prjnum into full numbers, using the region, area and block text
    /// of the first entry in prevnums. Example: prjnum "12,13" with prevnums "66:01:0101001:5"
    /// gives "66:01:0101001:12, 66:01:0101001:13". A null argument returns prjnum unchanged. An
    /// empty prevnums, or a prjnum wrapped in parentheses, returns prjnum with its spaces removed.
    /// </summary>
    public static string GetDescNum(string prjnum, string prevnums)
    {
      if (prevnums == null || prjnum == null)
        return prjnum;
      prevnums=prevnums.Replace(" ", String.Empty);
      prjnum = prjnum.Replace(" ", String.Empty);
      if (prevnums.Length == 0)
        return prjnum;
      if(prjnum.Length>1)
        if(prjnum[0]=='(' && prjnum[prjnum.Length-1]==')')
          return prjnum;


      string[] strs = prevnums.Split(',');
      string[] strs1 = strs[0].Split(':');
      // Only the first previous number is used, and it must have exactly four parts.
      if(strs1.Length!=4)
        throw new System.ArgumentException("Неверный предыдущий номер " + prevnums);

      string[] strsnums = prjnum.Split(',');
      string strs2 = string.Empty;
      string numdesc = string.Empty;
      foreach (string str in strsnums)
      {
        string strnum = str.Trim();
        // A leading colon is added when it is missing, so "12" and ":12" join the prefix the same
        // way. An empty entry adds the bare prefix.
        if (strnum.Length > 0)
          if (strnum[0] != ':')
            strnum = ":" + strnum;
        // The prefix parts are copied as text, not reformatted, so they keep the padding prevnums
        // had.
        numdesc = numdesc + strs2 + strs1[0] + ":" + strs1[1] + ":" + strs1[2] + strnum;
        strs2 = ", ";
      }
      return numdesc;
    }


    public int Region
    {
      get { return _region; }
      set
      {
        // Only values above the maximum are rejected, so negative values are stored.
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
    public int Plot
    {
      get { return _plot; }
      set
      {
        // The plot may have at most four digits, which matches the 0000 padding in Num and
        // NumPlot.
        if (value > 9999)
          throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
        _plot = value;
      }
    }

    /// <summary>
    /// Строка самой правой составляющей кадастрового номера
    /// </summary>
    public string StrPlot
    {
      get { return _strPlot; } 
      set { _strPlot = value; }
    }

    public string Num
    {
      // Each part is padded to a fixed width: 5, 1, 101001, 12 gives "05:01:0101001:0012". StrPlot
      // is not shown, so every zeroed number prints as "00:00:0000000:0000".
      get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000"); }
      // Setting reparses the text by the same lenient rules, replacing every part and StrPlot.
      set { ParseNum(value); }
    }

    public string NumPlot
    {
      get { return _plot.ToString("0000"); }
    }

    public actCadNumBlock NumBlock
    {
      // Builds a new block object on each call, copying the first three parts without rechecking
      // them.
      get { return new actCadNumBlock(this); } 
    }

  }
}
