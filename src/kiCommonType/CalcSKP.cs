namespace kiCommonType
{
    /// <summary>
    /// Параметры расчета средней квадратической погрешности площади: постоянная погрешность Fix
    /// (prFix) или погрешность Val1..Val6 по длине стороны (границы Len1..Len5); prSquare -
    /// заменить площадь вычисленной.
    /// </summary>
    public class CalcSKP
    {
        public bool prFix;
        public double Fix;
        public double Len1, Len2, Len3, Len4, Len5;
        public double Val1, Val2, Val3, Val4, Val5, Val6;
        public bool prSquare;
    }
}
