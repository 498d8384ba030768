/*
 * Models colon-separated cadastral numbers as integer parts: eCadNumBlock holds region, area and
 * block, and eCadNumPlot adds a plot number and a text part StrPlot. Both parse text by removing
 * spaces and outer parentheses, splitting on ':' and passing values through range-checked setters.
 * The block parser throws on bad input, while the plot parser falls back to zeros and keeps the
 * text in StrPlot. The two types convert into each other by copying region, area and block. The
 * plot type also offers list parsing, a strict check, and GetDescNum, which expands short project
 * numbers using the block of a previous number.
 */
using System;
using System.Collections.Generic;

namespace xmlTP6
{
    /// <summary>
    /// Equality and hashing use only the three integer parts. NumBlock is a separate text field set
    /// by ParseNum or its own setter; the integer and plot constructors leave it null.
    /// </summary>
    public class eCadNumBlock
    {
        private int _region = 0;
        private int _area = 0;
        private int _block = 0;
        private string _numblock;

        /// <summary>
        /// Goes through the property setters, so a region or area above 99 or a block above 9999999
        /// throws ArgumentException here.
        /// </summary>
        public eCadNumBlock(int region, int area, int block)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
        }

        /// <summary>
        /// Throws ArgumentException unless the text has three to five colon-separated segments
        /// whose first three parse as int.
        /// </summary>
        public eCadNumBlock(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// Copies the fields directly, bypassing the setters' range checks; the plot part is
        /// dropped.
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
        private void ParseNum(string num)
        {
            // Spaces are removed everywhere, but parentheses only at the ends, so
            // "(85:07:0000030)" becomes "85:07:0000030".
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            string[] segs = num.Split(new char[] { ':' });
            // Four- and five-segment plot numbers are accepted too and their extra segments
            // ignored; NumBlock keeps the first three segments as written, e.g. "85:7:30:12" gives
            // NumBlock "85:7:30" while Num gives "85:07:0000030".
            if ((segs.Length == 3) || (segs.Length == 4) || (segs.Length == 5))
            {
                int iSeg1, iSeg2, iSeg3;
                if (int.TryParse(segs[0], out iSeg1) && int.TryParse(segs[1], out iSeg2) && int.TryParse(segs[2], out iSeg3))
                {
                    this.Region = iSeg1;
                    this.Area = iSeg2;
                    this.Block = iSeg3;
                    this.NumBlock = segs[0] + ":" + segs[1] + ":" + segs[2];
                    return;
                }
            };
            // Reached when the segment count is wrong or any of the first three segments fails
            // int.TryParse; out-of-range values throw from the setters instead, with their own
            // message.
            throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }
        public override int GetHashCode()
        {
            // Region sits from bit 24 up, area from bit 17, block in the low bits; e.g. 85, 7, 30
            // gives 1426063360 | 917504 | 30 = 1426980894. Blocks of 131072 or more overlap the
            // area bits, which only adds collisions, since Equals compares every part.
            return (this._region << 24) | (this._area << 17) | _block;
        }
        /// <summary>
        /// NumBlock text is not compared, so parsing "85:7:30" and "85:07:0000030" gives equal
        /// objects.
        /// </summary>
        public override bool Equals(object obj)
        {
            eCadNumBlock target = obj as eCadNumBlock;
            if (target == null)
                return false;
            else
            {
                return (this._region.Equals(target._region) && this._area.Equals(target._area) && this._block.Equals(target._block));
            }
        }
        /// <summary>
        /// Returns the zero-padded form from Num, not the text kept in NumBlock.
        /// </summary>
        public override string ToString()
        {
            return this.Num;
        }
        public string NumBlock
        { get { return this._numblock; } set { this._numblock = value; } }
        #region Свойства
        /// <summary>
        /// Only the upper bound is checked in these setters; negative values are stored as given.
        /// </summary>
        public int Region
        {
            get { return this._region; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..99");
                this._region = value;
            }
        }
        public int Area
        {
            get { return this._area; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая района " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..99");
                this._area = value;
            }
        }
        public int Block
        {
            get { return this._block; }
            set
            {
                if (value > 9999999)
                    throw new ArgumentException("Составляющая квартала " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..9999999");
                this._block = value;
            }
        }


        public string Num
        {
            // Zero-pads each part: 85, 7, 30 becomes "85:07:0000030".
            get { return this._region.ToString("00") + ":" + this._area.ToString("00") + ":" + this._block.ToString("0000000"); }
            // Reparses through ParseNum, so invalid text throws; if a setter fails partway, parts
            // assigned before it keep their new values.
            set { ParseNum(value); }
        }
        #endregion
    }
    /// <summary>
    /// Unlike eCadNumBlock, parsing non-null text never throws: anything unreadable becomes region,
    /// area, block and plot 0, with the cleaned text kept in StrPlot.
    /// </summary>
    public class eCadNumPlot
    {
        private int _region = 0;
        private int _area = 0;
        private int _block = 0;
        private int _plot = 0;
        private string _strPlot;
       
        /// <summary>
        /// Range-checked through the setters; StrPlot stays null.
        /// </summary>
        public eCadNumPlot(int region, int area, int block, int plot)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
            this.Plot = plot;
        }

        public eCadNumPlot(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// Block parts are copied without range checks; only the plot goes through its setter, so a
        /// plot above 9999 throws.
        /// </summary>
        public eCadNumPlot(eCadNumBlock cnb, int plot)
        {
            this._region = cnb.Region; this._area = cnb.Area; this._block = cnb.Block;
            this.Plot = plot;
        }
        public static eCadNumPlot Parse(string num)
        {
            return new eCadNumPlot(num);
        }
        /// <summary>
        /// Each comma-separated item is parsed on its own, so an empty item, such as the one after
        /// a trailing comma, yields an all-zero plot with an empty StrPlot instead of being
        /// skipped.
        /// </summary>
        public static eCadNumPlot[] ParseList(string nums)
        {
            //Разберем список кадастровых номеров разделенных запятыми
            if (nums == null) return new eCadNumPlot[] { };
            if (nums.Length == 0) return new eCadNumPlot[] { };
            // Trims only the ends of the whole list; parentheses around single items are removed
            // later by ParseNum.
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            string[] strs = nums.Split(new char[] { ',' });
            eCadNumPlot[] cns = new eCadNumPlot[strs.Length];
            for (int i = 0; i < strs.Length; i++)
                cns[i] = new eCadNumPlot(strs[i]);
            return cns;
        }
        /// <summary>
        /// Null text throws before the try block. Any other failure, including a setter's range
        /// error caught below, ends with all four numbers 0 and StrPlot holding the cleaned text.
        /// </summary>
        private void ParseNum(string num)
        {
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            string[] segs = num.Split(new char[] { ':' });
            //если длина 4 то это 4 составляющая    -  ЗУ
            //если длина 5 то это 5 составляющая    -  ЗУ обособленный
            //если длина 3 то это 3 составляющая    -  Квартал
            try
            {
                // E.g. "85:07:0000030:12" gives block 30, plot 12 and StrPlot "12".
                if (segs.Length == 4)
                {
                    int iSeg1, iSeg2, iSeg3, iSeg4;
                    if (int.TryParse(segs[0], out iSeg1) && int.TryParse(segs[1], out iSeg2) && int.TryParse(segs[2], out iSeg3) && int.TryParse(segs[3], out iSeg4))
                    {
                        this.Region = iSeg1;
                        this.Area = iSeg2;
                        this.Block = iSeg3;
                        this.Plot = iSeg4;
                        this.StrPlot = segs[3];
                    }
                    else
                    {
                        this.Region = 0;
                        this.Area = 0;
                        this.Block = 0;
                        this.Plot = 0;
                        this.StrPlot = num;
                    };
                    return;
                }
                // E.g. "85:07:030000:8:108" gives block 30000, plot 0 and StrPlot "8:108"; the
                // last two segments stay text and are not checked as numbers.
                if (segs.Length == 5)
                {
                    int iSeg1, iSeg2, iSeg3;
                    if (int.TryParse(segs[0], out iSeg1) && int.TryParse(segs[1], out iSeg2) && int.TryParse(segs[2], out iSeg3))
                    {
                        this.Region = iSeg1;
                        this.Area = iSeg2;
                        this.Block = iSeg3;
                        this.Plot = 0;
                        this.StrPlot = segs[3] + ":" + segs[4];
                    }
                    else
                    {
                        this.Region = 0;
                        this.Area = 0;
                        this.Block = 0;
                        this.Plot = 0;
                        this.StrPlot = num;
                    };
                    return;
                }
                // A block number alone: plot is 0 and StrPlot holds the whole cleaned text.
                if (segs.Length == 3)
                {
                    int iSeg1, iSeg2, iSeg3;
                    if (int.TryParse(segs[0], out iSeg1) && int.TryParse(segs[1], out iSeg2) && int.TryParse(segs[2], out iSeg3))
                    {
                        this.Region = iSeg1;
                        this.Area = iSeg2;
                        this.Block = iSeg3;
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
                    };
                    return;
                };
                // Any other segment count, including one segment from text with no colon.
                this.Region = 0;
                this.Area = 0;
                this.Block = 0;
                this.Plot = 0;
                this.StrPlot = num;
                return;
            }
            catch
            {
                // Reached when a setter rejects a value, e.g. a plot of 12345; parts already set
                // before the failing one are reset to 0 here.
                this.Region = 0;
                this.Area = 0;
                this.Block = 0;
                this.Plot = 0;
                this.StrPlot = num;
            }
        }
        /// <summary>
        /// Stricter than ParseNum: true only for exactly four segments that all parse as int, so
        /// block-only and five-segment numbers give false. Ranges are not checked, so a plot of
        /// 12345 still passes, and a null argument is caught and gives false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool ret = false;
            try
            {
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
                string[] segs = num.Split(new char[] { ':' });
                //если длина 4 то это 4 составляющая    -  ЗУ
                //если длина 5 то это 5 составляющая    -  ЗУ обособленный
                //если длина 3 то это 3 составляющая    -  Квартал
                if (segs.Length == 4)
                {
                    int iSeg1, iSeg2, iSeg3, iSeg4;
                    if (int.TryParse(segs[0], out iSeg1) && int.TryParse(segs[1], out iSeg2) && int.TryParse(segs[2], out iSeg3) && int.TryParse(segs[3], out iSeg4))
                    {
                        ret = true;
                    };
                };
            }
            catch
            {
                ret = false;
            };
            return ret;

        }
        #region Сравнение

        /// <summary>
        /// Plot stays at or below 9999, which fits in the low 14 bits under the shifted block; e.g.
        /// block 30, plot 5 gives 491520 | 5 = 491525. Region and area are left out, and equal
        /// objects share block and plot, so they always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (this._block << 14) | (this._plot);
        }
        /// <summary>
        /// Two five-segment numbers in one block, such as "...:8:108" and "...:8:109", both have
        /// plot 0 and are told apart only by StrPlot.
        /// </summary>
        public override bool Equals(object obj)
        {
            eCadNumPlot target = obj as eCadNumPlot;
            if (target == null)
                return false;
            else
            {
                // StrPlot is compared as text only where no plot number is set.
                return (this._region.Equals(target._region) && this._area.Equals(target._area) && 
                    this._block.Equals(target._block) && this._plot.Equals(target._plot)
                    && (this._plot != 0 || string.Equals(this._strPlot, target._strPlot)));
            }
        }
        /// <summary>
        /// Ignores plot and StrPlot; true when both numbers lie in the same block.
        /// </summary>
        public bool EqualsBlock(eCadNumPlot cnp)
        {
            if (cnp == null)
                return false;
            else
                return (this._region.Equals(cnp._region) && this._area.Equals(cnp._area) &&
                    this._block.Equals(cnp._block));
        }
        #endregion
        #region ToString
        public override string ToString()
        {
            return this.Num;
        }
        #endregion
        /// <summary>
        /// Builds full numbers from the region, area and block text of the first previous number,
        /// e.g. prevnums "85:07:0000030:12,85:07:0000030:13" and prjnum "1,:2" give
        /// "85:07:0000030:1, 85:07:0000030:2". Segments are copied as written, not reformatted.
        /// </summary>
        public static string GetDescNum(string prjnum,string prevnums)
        {
            //Если предыдущие номера не определены, то вернем проектный номер
            if (prevnums == null || prjnum == null) return prjnum;
            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            // A previous-number list made only of spaces also counts as absent here.
            if (prevnums.Length == 0) return prjnum;
            //первый символ из 2-х локальные номера
            if (prjnum.Length > 1)
                if (prjnum[0] == '(' && prjnum[prjnum.Length - 1] == ')') return prjnum;
            //выделим предыдущие номера
            string[] spr = prevnums.Split(new char[] { ',' });
            string[] sbs = spr[0].Split(new char[] { ':' });
            // Only the first previous number is checked and it must have exactly four segments, so
            // a block-only or five-segment previous number throws.
            if (sbs.Length != 4)
            {
                //предыдущий номер не определен верно, остальную работу нет смысла делать.
                throw new System.ArgumentException("Неверный предыдущий номер " + prevnums);
            }
            string[] sprj = prjnum.Split(new char[] { ',' });
            string separator = string.Empty;
            string strnums = string.Empty;
            foreach (var s in sprj)
            {
                string nss = s.Trim();
                // A part already starting with ':' keeps it. An empty part, e.g. after a trailing
                // comma, yields just the prefix "85:07:0000030".
                if (nss.Length > 0)
                    if (nss[0] != ':') nss = ":" + nss;
                strnums += separator + sbs[0] + ":" + sbs[1] + ":" + sbs[2] + nss;
                // The separator is empty only before the first item, so the result has no leading
                // comma.
                separator = ", ";
            }
            return strnums;
        }
        #region Свойства
        /// <summary>
        /// Составляющая региона ЗУ
        /// </summary>
        public int Region
        {
            get { return this._region; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..99");
                this._region = value;
            }
        }
        /// <summary>
        /// Составляющая кадастрового района ЗУ
        /// </summary>
        public int Area
        {
            get { return this._area; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая района " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..99");
                this._area = value;
            }
        }
        /// <summary>
        /// Составляющая квартала ЗУ
        /// </summary>
        public int Block
        {
            get { return this._block; }
            set
            {
                if (value > 9999999)
                    throw new ArgumentException("Составляющая квартала " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..9999999");
                this._block = value;
            }
        }
        /// <summary>
        /// Составляющая номера кадастрового ЗУ
        /// </summary>
        public int Plot
        {
            get { return this._plot; }
            set
            {
                // At most four digits, matching the "0000" format in Num and NumPlot; negative
                // values are not rejected.
                if (value > 9999)
                    throw new ArgumentException("Составляющая ЗУ " + value.ToString() +
                        " кадастрового номера выходит за допустимый дипазон 0..9999");
                this._plot = value;
            }
        }
        /// <summary>
        /// Составляющая номера обособленного ЗУ в составе ЕЗ
        /// Если StrPlot = 8:108, то это "0000",8,108 - для ЕЗ = 85; 7; 30  номер = 85:07:030000:8:108
        /// </summary>
        public string StrPlot
        {
            get
            {
                // Strips a leading ':' from the stored field itself, not just the returned value,
                // so the change persists after the first read.
                if (!string.IsNullOrEmpty(this._strPlot) && this._strPlot[0] == ':') this._strPlot = this._strPlot.Remove(0, 1);
                return this._strPlot;
            }
            set
            {
                this._strPlot = value;
            }
        }
        /// <summary>
        /// Полный номер ЗУ
        /// </summary>
        public string Num
        {
            // Built from the four integers alone; StrPlot is left out, so a number parsed from
            // five segments prints with plot "0000", and text that failed to parse prints
            // "00:00:0000000:0000".
            get { return this._region.ToString("00") + ":" + this._area.ToString("00") + ":" +
                this._block.ToString("0000000") + ":" + this._plot.ToString("0000"); }
            // Delegates to ParseNum, so assigning unreadable text zeroes the parts instead of
            // throwing.
            set { ParseNum(value); }
        }
        /// <summary>
        /// Номер ЗУ
        /// </summary>
        public string NumPlot
        {
            // Plot 12 gives "0012".
            get { return this._plot.ToString("0000"); }
        }
        /// <summary>
        /// Номер квартала в котором расположено ЗУ
        /// </summary>
        public eCadNumBlock  NumBlock
        {
            // Builds a new eCadNumBlock on every read, with its NumBlock text unset; compare
            // results with Equals rather than by reference.
            get { return new eCadNumBlock(this); }
        }
        #endregion
    }
}
