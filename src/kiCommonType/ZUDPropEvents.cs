using System;

namespace kiCommonType
{
    /// <summary>
    /// Аргумент события списка свойств: строка, её Tag и операция
    /// </summary>
    public class ZUDPropControlEventsArg : EventArgs
    {
        public ZUDPropControlEventsArg(int row, object tag, ZUDPropActions action)
        {
            Row = row;
            Tag = tag;
            Action = action;
            Col = -1;
        }
        public int Row { get; private set; }
        /// <summary>Колонка ячейки (щелчок по изображению)</summary>
        public int Col { get; set; }
        public object Tag { get; private set; }
        public ZUDPropActions Action { get; private set; }
    }
    public delegate void ZUDPropControlEventHandler(object sender, ZUDPropControlEventsArg e);

    /// <summary>
    /// Изменение данных пользователем; checkdata - требуется ли проверка данных
    /// </summary>
    public delegate void UserDataChangedEventHandler(object sender, bool checkdata, EventArgs e);

    /// <summary>
    /// Изменение корректности введенного значения
    /// </summary>
    public delegate void ValidChangeEventHandle(object sender, EventArgs e);
}
