using System;
using System.Collections.Generic;

namespace norviVo
{
    /// <summary>
    /// Для переменной ki, возвращаемой функцией LMBaseInt.GetValue(...).
    /// Переменная типа ki может вернуть двумерный строковый массив (результат работы VarVectorResult), 
    /// если она задана в списковом или табличном варианте.
    /// Списковый вариант задается через "|" 
    ///  Исп|Фио : Фио|Ким q : Вид квалификационного аттестата|...
    /// Табличный вариант записывается с знаком двоеточия (:) после слова ki: 
    ///  Исп::Фио : Фио|Ким q : Вид квалификационного аттестата|....
    /// а основе этих вариантов изменяется форматирование для DocX.
    /// См. LMBaseInt.FillVectorResult(...), где внутри метода рзаполняется этот результат.
    /// </summary>
    public class VarVectorResult
    {
        /// <summary>
        /// Column widths start at zero; the constructor never sets them, so any caller must fill
        /// them in itself.
        /// </summary>
        private double[] _widths;
        private string[] _headers;
        private List<string[]> _rows;
        private bool _table;
        /// <summary>
        /// Создать объект таблицы или списка
        /// </summary>
        /// <param name="cols">число колонок таблицы</param>
        /// <param name="table">true - таблица</param>
        public VarVectorResult(int cols, bool table)
        {
            // A zero-column result is rejected because Columns is read from the headers array and
            // every row must match it.
            if (cols <= 0)
                throw new ArgumentException("cols должен быть >0");
            _widths = new double[cols];
            _headers = new string[cols];
            _rows = new List<string[]>();
            _table = table;
        }
        /// <summary>
        /// Each row must have exactly Columns values. The array is stored by reference, so later
        /// changes made by the caller show up in the result.
        /// </summary>
        public void AddRow(params string[] vals)
        {
            if (Columns != vals.Length)
                throw new ArgumentException("Число добавляемых колонок и число колонок таблицы/списка не совпадают");
            _rows.Add(vals);
        }
        /// <summary>
        /// The new row starts with all cells null. The caller fills it in place through the
        /// returned array.
        /// </summary>
        public string[] AddEmptyRow()
        {
            string[] res = new string[Columns];
            _rows.Add(res);
            return res;
        }
        public double[] Widths { get { return _widths; } }
        public string[] Headers { get { return _headers; } }
        public List<string[]> Rows { get { return _rows; } }
        /// <summary>
        /// The column count comes from the headers array, whose length is fixed at construction.
        /// </summary>
        public int Columns { get { return _headers.Length; } }
        public int RowsData { get { return _rows.Count; } }
        /// <summary>
        /// true - таблица
        /// false - список
        /// </summary>

        public bool IsTable { get { return _table; } }
    }
}
