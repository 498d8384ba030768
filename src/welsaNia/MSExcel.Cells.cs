using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace welsaNia
{
    public partial class MSExcel
    {
        /// <summary>
        /// Лист по номеру (с 1); недостающие листы добавляются
        /// </summary>
        private Excel.Worksheet Sheet(int sheet)
        {
            SetCountSheet(sheet);
            _ws = _wb.Worksheets[sheet];
            return _ws;
        }

        private Excel.Worksheet Sheet()
        {
            return _ws ?? Sheet(1);
        }

        private Excel.Range Cell(Excel.Worksheet ws, int _x, int _y)
        {
            return ws.Range[GetRange(_x) + _y.ToString(), Type.Missing];
        }

        /// <summary>
        /// Записать значение в ячейку
        /// </summary>
        /// <param name="_x">Колонка</param>
        /// <param name="_y">Строка</param>
        public void SetValue(int _x, int _y, object value)
        {
            Cell(Sheet(), _x, _y).Value2 = value;
        }

        /// <summary>
        /// Записать значения в строку, начиная с колонки _x
        /// </summary>
        /// <param name="count">Число значений</param>
        public void SetValue(int _x, int _y, int count, params object[] values)
        {
            SetRow(Sheet(), _x, _y, count, values, false, false, false);
        }

        /// <summary>
        /// Записать значения в строку и залить ячейки цветом
        /// </summary>
        public void SetValue(int _x, int _y, int count, object[] values, System.Drawing.Color color)
        {
            SetRow(Sheet(), _x, _y, count, values, false, false, false);
            for (int i = 0; i < count; i++)
                Cell(Sheet(), _x + i, _y).Interior.Color = System.Drawing.ColorTranslator.ToOle(color);
        }

        public void SetValue(int _x, int _y, int count, object[] values, bool border)
        {
            SetRow(Sheet(), _x, _y, count, values, false, border, false);
        }

        public void SetValue(int _x, int _y, int count, object[] values, bool bold, bool border)
        {
            SetRow(Sheet(), _x, _y, count, values, bold, border, false);
        }

        /// <summary>
        /// Записать значения в строку листа sheet
        /// </summary>
        public void SetValue(int sheet, int _x, int _y, int count, object[] values, bool bold, bool border)
        {
            SetRow(Sheet(sheet), _x, _y, count, values, bold, border, false);
        }

        /// <summary>
        /// Записать значения в строку листа sheet в текстовом формате
        /// </summary>
        public void SetValueText(int sheet, int _x, int _y, int count, object[] values, bool bold, bool border)
        {
            SetRow(Sheet(sheet), _x, _y, count, values, bold, border, true);
        }

        private void SetRow(Excel.Worksheet ws, int _x, int _y, int count, object[] values, bool bold, bool border, bool text)
        {
            for (int i = 0; i < count && i < values.Length; i++)
            {
                Excel.Range r = Cell(ws, _x + i, _y);
                if (text) r.NumberFormat = "@";
                r.Value2 = values[i];
                if (bold) r.Font.Bold = true;
                if (border) r.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            }
        }

        /// <summary>
        /// Установить ширину колонки _x
        /// </summary>
        public void SetWidth(int _x, int _y, int width)
        {
            Cell(Sheet(), _x, _y).ColumnWidth = width;
        }

        public void SetWidth(int sheet, int _x, int _y, int width)
        {
            Cell(Sheet(sheet), _x, _y).ColumnWidth = width;
        }

        /// <summary>
        /// Текстовый формат ячейки
        /// </summary>
        public void SetTextFormat(int _x, int _y)
        {
            Cell(Sheet(), _x, _y).NumberFormat = "@";
        }

        /// <summary>
        /// Переименовать лист
        /// </summary>
        public void SetNameWorksheet(int sheet, string name)
        {
            Sheet(sheet).Name = name;
        }

        public string GetSheetsName(int sheet)
        {
            return _wb.Worksheets[sheet].Name;
        }

        /// <summary>
        /// Значение ячейки первого листа в виде строки
        /// </summary>
        public string GetValue(int _x, int _y)
        {
            return GetValue2(1, _x, _y);
        }

        /// <summary>
        /// Значение ячейки листа sheet в виде строки
        /// </summary>
        public string GetValue2(int sheet, int _x, int _y)
        {
            object v = Cell(_wb.Worksheets[sheet], _x, _y).Value2;
            return v == null ? string.Empty : Convert.ToString(v);
        }
    }
}
