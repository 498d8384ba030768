using System;

namespace allCommonTypeObmen
{
  /// <summary>
  /// Vellenixl number of a block: region, area and block. The setters reject values above their
  /// maximum but accept negatives.
  /// </summary>
  public class actCadNumBlock
  {
    int _region;
    int _area;
    int _block;
    public actCadNumBlock(int region, int area, int block)
    {
      Region = region;
      Area = area;
      Block = block;
    }

    public actCadNumBlock(string num)
    {
      // A string without three or four colon-separated integer parts throws ArgumentException. A
      // fourth part (the plot) is accepted and ignored.
      ParseNum(num);
    }

    /// <summary>
    /// Конструктор для построения из кадшестра для ускорения построения
    /// </summary>
    /// <param name="cnp"></param>
    public actCadNumBlock(actCadNumPlot cnp)
    {
      // Copies the fields directly, skipping the range checks. The plot number already passed them
      // when it was set.
      _region = cnp.Region;
      _area = cnp.Area;
      _block = cnp.Block;
    }

    public static actCadNumBlock Parse(string num)
    {
      return new actCadNumBlock(num);
    }

    private void ParseNum(string num)
    {
      // Spaces and enclosing brackets are stripped first, so "(77 : 01 : 0001234)" parses the same
      // as "77:01:0001234".
      num = num.Replace(" ", String.Empty).Trim(new char[]{'(', ')'});
      int region, area, block;
      string[] nums = num.Split(':');
      if ((nums.Length == 3 || nums.Length==4) && int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block))
      {
        Region = region;
        Area = area;
        Block = block;
      }
      else
        throw new System.ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
    }

    public override int GetHashCode()
    {
      // The fields overlap when packed into bits. Block takes up to 24 bits and area is shifted by
      // 17, so different numbers can share a hash. Equals still compares every field.
      return _region << 24 | _area << 17 | _block;
    }

    public override bool Equals(object obj)
    {
      actCadNumBlock cnp = obj as actCadNumBlock; // Cast and null-check in one operation
      if (cnp == null)
        return false;

      return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
    }

    public override string ToString()
    {
      return Num;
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

    public string Num
    {
      // The block is padded to 7 digits here, as in actCadNumPlot.Num, so the two strings
      // match for the same block.
      get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000"); }
      set { ParseNum(value); }
    }

  }
}
