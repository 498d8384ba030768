/*
 * Reads tables from Excel workbooks through Office automation into in-memory string matrices, and
 * offers a few sheet-formatting helpers. MSExcel starts an Excel instance and opens or creates a
 * workbook. The static GetMatrix and GetMatrixs methods open a file invisibly, scan cells row by
 * row until an empty cell ends the table, store each row as a MatrixCol in a MatrixValue, then
 * save and close the workbook. GetRange turns column numbers into letters for the Merge helpers,
 * which act on the worksheet held in _ws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace welsaNia
{
    /// <summary>
    /// Строка
    /// </summary>
    public class MatrixCol
    {
        /// <summary>
        /// Each row keeps its own copy of the values, so reusing the source array afterwards does
        /// not change it; the Col getter returns this array itself, so writes through it do change
        /// the row.
        /// </summary>
        string[] _Col;
        /// <summary>
        /// Конструктор производит копирование
        /// входящих в метод данных в локальные переменные
        /// </summary>
        /// <param name="col">Строка в виде массива</param>
        public MatrixCol(string[] col)
        {
            _Col = new string[col.Length];
            col.CopyTo(_Col, 0);
        }
        /// <summary>
        /// Получить колонку в строке
        /// </summary>
        public string[] Col
        {
            get
            {
                return _Col;
            }
        }
    }

    public class MatrixCaption
    {
        /// <summary>
        /// Header values of a sheet, copied the same way as a row.
        /// </summary>
        string[] _Caption;
        public MatrixCaption(string[] col)
        {
            _Caption = new string[col.Length];
            col.CopyTo(_Caption, 0);
        }
        public string[] Caption
        {
            get
            {
                return _Caption;
            }
        }
    }

    /// <summary>
    /// Значения матрицы
    /// </summary>
    public class MatrixValue
    {
        /// <summary>
        /// Rows in the order they were added; Caption stays null until AddCaption is called, and
        /// NameSheet is filled only by GetMatrixs.
        /// </summary>
        List<MatrixCol> _Rows;
        MatrixCaption _Caption;
        public String NameSheet;

        /// <summary>
        /// конструктор очищает матрицу
        /// </summary>
        public MatrixValue()
        {
            _Rows = new List<MatrixCol>();
            Clear();
        }
        /// <summary>
        /// Очистка матрицы
        /// </summary>
        public void Clear()
        {
            _Rows.Clear();
        }
        /// <summary>
        /// Добавление строки в матрицу
        /// </summary>
        /// <param name="col"></param>
        public void AddRow(MatrixCol col)
        {
            _Rows.Add(col);
        }

        public void AddCaption(string[] col)
        {
            _Caption = new MatrixCaption(col);
        }
        /// <summary>
        /// Получить значение ячейки
        /// </summary>
        /// <param name="col">Колонка</param>
        /// <param name="row">Строка</param>
        /// <returns>Значение колонки и строки</returns>
        public string GetValue(int col, int row)
        {
            // The row is looked up first even though col is the first parameter; an index outside
            // a row's length throws, and rows read by the first GetMatrix overload can differ in
            // length.
            return _Rows[row].Col[col];
        }
        /// <summary>
        /// Строки
        /// </summary>
        public MatrixCol[] Rows
        {
            get
            {
                // A new array on every call, so rows added later do not appear in an array already
                // returned.
                return _Rows.ToArray();
            }
        }

        public MatrixCaption Caption
        {
            get
            {
                return _Caption;
            }
        }
        /// <summary>
        /// Число строк в матрице
        /// </summary>
        public int RowCount
        {
            get
            {
                return _Rows.Count;
            }
        }

    }

    public partial class MSExcel
    {
        Excel.Application _app;
        Excel.Workbook _wb;
        Excel.Worksheet _ws;

        /// <summary>
        /// Reads and sets the visibility of the running Excel application directly.
        /// </summary>
        public Boolean Visible
        {
            get
            {
                return _app.Visible;
            }
            set
            {
                _app.Visible = value;
            }
        }
        //Диапазон
        string RangeX = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Конструктор включает или создает новый файл
        /// </summary>
        /// <param name="_name">Имя файла</param>
        /// <param name="_new">Создать новый</param>
        /// <param name="_visible">Показать пользователю</param>
        public MSExcel(string _name, bool _new, bool _visible)
        {
            // Each instance starts its own Excel application, which keeps running until Close is
            // called.
            _app = new Excel.Application();
            if (!_new)
            {
                // The file is opened for editing, not read-only; a path that cannot be opened
                // throws from the constructor.
                _wb = _app.Workbooks.Open(_name, 0, false, 5, "", "", 
                    true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
            }
            else
            {
                // A new workbook gets one more worksheet added next to the ones it starts with.
                _wb = _app.Workbooks.Add(System.Reflection.Missing.Value);
                _wb.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            _app.Visible = _visible;
        }
        /// <summary>
        /// Закрыть файл
        /// </summary>
        public void Close()
        {
            // The workbook is saved before closing, so any change made through this instance is
            // written back to the file; then all workbooks close and Excel quits.
            _wb.Save();
            _app.Workbooks.Close();
            _app.Quit();
        }
        /// <summary>
        /// Сохранить файл
        /// </summary>
        /// <param name="file">Имя сохраняемого файла</param>
        public void Save(string file)
        {
            _wb.SaveAs(file, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value);
        }
        /// <summary>
        /// Проверка установки приложения эксель
        /// </summary>
        /// <returns>"Приложение установлено или отсутствует"</returns>
        public static bool CheckExcel()
        {
            bool Result = false;
            try
            {
                // Creating the automation object throws when Excel cannot be started, and the
                // catch leaves Result false; a successful probe quits the instance at once.
                Excel.Application xlApp = new Excel.Application();
                if (xlApp != null) xlApp.Quit();
                Result = true;
            }
            catch
            {

            }
            finally
            {

            }
            return Result;
        }
        /// <summary>
        /// Получить диапазон в виде буквы на листе 
        /// </summary>
        /// <param name="_x">Стартовый x</param>
        /// <returns>Индекс диапазона</returns>
        private string GetRange(int _x )
        {
            // Turns a 1-based column number into letters. Example: 28 gives mod 1 and rest 1, so
            // "A" and "B" make "AB"; 26 gives mod 0 and rest 25, so "Z". Valid from 1 to 702
            // ("ZZ"); 703 needs a 27th letter and throws.
            string outrange = string.Empty;
            int skoko = _x;
            int mod = ((skoko - 1) / 26);
            int rest = (skoko - 1) % 26;
            if (mod > 0) outrange = RangeX[mod - 1].ToString() + RangeX[rest].ToString(); else outrange = RangeX[rest].ToString();

            return outrange;
        }
        /// <summary>
        /// Получить диапазон в виде буквы на листе 
        /// диапазон ограничен 26 числом
        /// </summary>
        /// <param name="_x">Стартовый x</param>
        /// <returns>Индекс диапазона</returns>
        public string GetRange_(int _x)
        {
            // Handles at most one extra letter: 27 gives "AA" and 52 gives "AZ"; numbers above 52
            // or below 1 throw.
            string outrange = string.Empty;
            if (_x<=26 )
            {
                outrange += RangeX[_x - 1].ToString();
            }
            else
            {
                outrange = "A" + RangeX[_x - 1-26].ToString();
            }
            return outrange;
        }

        /// <summary>
        /// Получить количество листов в документе
        /// </summary>
        /// <returns>Количество листов</returns>
        public int GetSheetsCount()
        {
            // Sheet indexes used by GetMatrixs run from 1 to this count.
            return _wb.Worksheets.Count;
        }
        /// <summary>
        /// Проверить количество листов
        /// </summary>
        /// <param name="value">Количество необходимых листов</param>
        public void SetCountSheet(int value)
        {
            while (_wb.Worksheets.Count < value) _wb.Worksheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            
        }
        /// <summary>
        /// Установить колонку в группу
        /// </summary>
        /// <param name="_x">Колонка</param>
        /// <param name="_y">отсчтный Y</param>
        /// <param name="_y2">конечный Y</param>
        public void Merge(int _x, int _y, int _y2)
        {
            // Builds an address such as "C2:C5" for column 3 and rows 2 to 5, merges it into one
            // cell and draws continuous borders.
            _ws.Range[GetRange(_x) + _y.ToString() + ":" + GetRange(_x) + _y2.ToString(), Type.Missing].Merge(Type.Missing);
            _ws.Range[GetRange(_x) + _y.ToString() + ":" + GetRange(_x) + _y2.ToString(), Type.Missing].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
        }
        /// <summary>
        /// установить номера в группу
        /// </summary>
        /// <param name="_x1">Начальная позиция X</param>
        /// <param name="_y">Y</param>
        /// <param name="_x2">Конечная позиция</param>
        /// <param name="bold">Жирный?</param>
        /// <param name="center">По центру?</param>
        public void MergeX(int _x1, int _y, int _x2, Boolean bold, Boolean center)
        {
            if (center)
            {
                // Before merging, only the first cell is set right-aligned; the whole range is
                // centred further down, which sets that cell again.
                _ws.Range[GetRange(_x1) + _y.ToString() + ":" + GetRange(_x1) + _y.ToString(), Type.Missing].HorizontalAlignment =
                    Excel.XlHAlign.xlHAlignRight;
            }
            // Example: _x1 = 2, _y = 4 and _x2 = 5 give "B4:E4".
            _ws.Range[GetRange(_x1) + _y.ToString() + ":" + GetRange(_x2) + _y.ToString(), Type.Missing].Merge(Type.Missing);
            _ws.Range[GetRange(_x1) + _y.ToString() + ":" + GetRange(_x2) + _y.ToString(), Type.Missing].Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            if (bold)
            {
                _ws.Range[GetRange(_x1) + _y.ToString() + ":" + GetRange(_x2) + _y.ToString(), Type.Missing].Font.Bold = true;
            }
            if (center)
            {
                
                _ws.Range[GetRange(_x1) + _y.ToString() + ":" + GetRange(_x2) + _y.ToString(), Type.Missing].HorizontalAlignment = 
                    Excel.XlHAlign.xlHAlignCenter;
            }

        }
        /// <summary>
        /// Получить матрицу из XLS -файла
        /// </summary>
        /// <param name="file">Путь к выбираемому файлу .XLS, .XLSX</param>
        /// <param name="posX">Начальный позиция по X</param>
        /// <param name="posY">Начальная позиция по Y</param>
        /// <returns>Матрица объектов MatrixValue</returns>
        public static MatrixValue GetMatrix(string file, int posX, int posY)
        {
            MSExcel excel = new MSExcel(file, false, false);
            MatrixValue matrix = new MatrixValue();
            int pos1 = posX; int pos2 = posY;
            List<string> row = new List<string>();
            // The outer loop stops at the first row whose posX cell is empty, and the inner loop
            // reads across until an empty cell, so each row's length is set by its own first empty
            // cell and a gap cuts that row short.
            while (excel.GetValue(pos1, pos2)!=string.Empty)
            {
                row.Clear();
                while (excel.GetValue(pos1, pos2) != string.Empty)
                {
                    row.Add(excel.GetValue(pos1, pos2));
                    pos1++;
                }
                // row.ToArray gives a fresh array and MatrixCol copies it again, so clearing row
                // for the next line leaves stored rows intact.
                matrix.AddRow(new MatrixCol(row.ToArray()));
                pos1 = posX; pos2++;
                
            }
            // Close also saves the opened workbook.
            excel.Close();
            return matrix;
        }
        
        /// <summary>
        /// Получить матрицу из XLS -файла
        /// </summary>
        /// <param name="file">Путь к выбираемому файлу .XLS, .XLSX</param>
        /// <param name="label">Строка состояния для вывода хода загрузки</param>
        /// <returns>Матрица объектов MatrixValue</returns>
        public static MatrixValue GetMatrix(string file, ToolStripStatusLabel label)
        {
            MSExcel excel = new MSExcel(file, false, false);
            MatrixValue matrix = new MatrixValue();

            // Reads sheet 1 as a table whose first row is the header: the number of header cells
            // up to the first empty one fixes how many columns every data row gets.
            int _x = 1, _y = 1;
            int pos1 = _x, pos2 = _y; int count = 0;
            List<string> row = new List<string>();
            while (excel.GetValue2(1, pos1, pos2) != string.Empty)
            {
                count++;
                row.Add(excel.GetValue2(1, pos1, pos2));
                pos1++;
            }
            matrix.AddCaption(row.ToArray());
             row.Clear();
            pos2++;
            // Data rows continue while column 1 is not empty; empty cells elsewhere within the
            // header width are still stored in the row.
            while (excel.GetValue2(1, _x, pos2) != string.Empty)
            {
                row.Clear();
                for (int i = 1; i <= count; i++)
                {
                    row.Add(excel.GetValue2(1, i, pos2));
                }
                matrix.AddRow(new MatrixCol(row.ToArray()));
                // pos2 - _y counts the data rows loaded: after the first data row pos2 is 2 and _y
                // is 1, giving "Загружено 1 записей".
                if (label != null) label.Text = "Загружено " + (pos2 - _y).ToString() + " записей";
                // DoEvents lets the form repaint the label during a long read; other queued UI
                // events also run in the middle of loading.
                Application.DoEvents();
                pos2++;

            }
            excel.Close();
            if (label != null) label.Text = "";
            return matrix;
        }
        /// <summary>
        /// Получить матрицы всех листов из XLS -файла
        /// </summary>
        /// <param name="file">Путь к выбираемому файлу .XLS, .XLSX</param>
        /// <param name="label">Строка состояния для вывода хода загрузки</param>
        /// <returns>Список матриц объектов MatrixValue</returns>
        public static List<MatrixValue> GetMatrixs(string file, ToolStripStatusLabel label)
        {
            MSExcel excel = new MSExcel(file, false, false);
            List<MatrixValue> result = new List<MatrixValue>();

            // Excel numbers sheets from 1, so index i is passed as i + 1; each sheet gets its own
            // header, column count and MatrixValue in result.
            for (int i = 0,l=excel.GetSheetsCount();i<l; i++)
            {
                MatrixValue matrix = new MatrixValue();
                matrix.NameSheet = excel.GetSheetsName(i + 1);
                int _x = 1, _y = 1;
                int pos1 = _x, pos2 = _y; int count = 0;
                List<string> row = new List<string>();
                while (excel.GetValue2(i + 1, pos1, pos2) != string.Empty)
                {
                    count++;
                    row.Add(excel.GetValue2(i + 1, pos1, pos2));
                    pos1++;
                }
                matrix.AddCaption(row.ToArray());
                row.Clear();
                pos2++;
                while (excel.GetValue2(i + 1, _x, pos2) != string.Empty)
                {
                    row.Clear();
                    for (int k = 1; k <= count; k++)
                    {
                        row.Add(excel.GetValue2(i + 1, k, pos2));
                    }
                    matrix.AddRow(new MatrixCol(row.ToArray()));
                    // The count restarts at 1 for each sheet because pos2 starts again at row 1.
                    if (label != null) label.Text = "Загружено " + (pos2 - _y).ToString() + " записей";
                    Application.DoEvents();
                    pos2++;
                }
                result.Add(matrix);
            }

            excel.Close();
            if (label != null) label.Text = "";
            return result;
        }
        /// <summary>
        /// Получить матрицу из XLS -файла
        /// </summary>
        /// <param name="file">Путь к выбираемому файлу .XLS, .XLSX</param>
        /// <param name="posX">Начальный позиция по X</param>
        /// <param name="posY">Начальная позиция по Y</param>
        /// <returns>Матрица объектов MatrixValue</returns>
        public static MatrixValue GetMatrix(string file, int posX, int posY, int length, ToolStripStatusLabel label)
        {
            // Reads a fixed-width block: length columns starting at posX, for rows from posY
            // onward while the posX cell is not empty.
            if (label != null) label.Text = string.Empty;
            MSExcel excel = new MSExcel(file, false, false);
            MatrixValue matrix = new MatrixValue();
            int pos1 = posX; int pos2 = posY;
            List<string> row = new List<string>();
            while (excel.GetValue(posX, pos2) != string.Empty)
            {
                row.Clear();
                // Example: posX = 3 and length = 4 read columns 3 to 6 of each row.
                for (int i = posX; i <= posX + length - 1; i++)
                {
                    row.Add(excel.GetValue(i, pos2));
                }
                matrix.AddRow(new MatrixCol(row.ToArray()));
                // pos2 - posY + 1 counts the rows loaded, so the first row gives 1; the label
                // keeps the last count after the method returns.
                if (label != null) label.Text = "Загружено " + (pos2 - posY+1).ToString()+" записей";
                Application.DoEvents();
                pos1 = posX; pos2++;
            }
            excel.Close();
            return matrix;
        }

    }
}
