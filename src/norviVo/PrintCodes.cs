namespace norviVo
{
    /// <summary>
    /// Формат листа чертежа (papersize): 0 - A4, 1 - A3, 2 - A2, 3 - A0
    /// </summary>
    public enum PAPERSIZE
    {
        A4 = 0,
        A3 = 1,
        A2 = 2,
        A0 = 3
    }

    /// <summary>
    /// Формат листа чертежа (papersize) в печати технического плана 9: те же номера 0..3
    /// </summary>
    public enum PaperSize
    {
        A3h = 0,
        A2h = 1,
        A1h = 2,
        A0h = 3
    }

    /// <summary>
    /// Номер знака точки измерения в GetTypePointMeasure11: GPS 0, МЗ 1, ОМС 2, ПСО 3, тахеометр 4
    /// (GetTypePointMeasure читает настройки okscbPT_* иначе: тахеометр 1, МЗ 3, ПСО 4)
    /// </summary>
    public enum MsrPointType
    {
        mpUNKNOW = -1,
        mpGPS = 0,
        mpMZ = 1,
        mpOMS = 2,
        mpPSO = 3,
        mpTACHEO = 4
    }

    /// <summary>
    /// Тип объекта карты для точки измерения (как его отдает GetTypePointMeasure)
    /// </summary>
    public enum geomMeasureType
    {
        mtPointMeasureOMS = 4,
        mtPointMeasureMZSPZ = 11,
        mtPoingMeasureGPS = 12,
        mtPointMeasureSK = 13,
        mtPointMeasureTS = 14,
        mtObjectLineMeasure = 15
    }

    /// <summary>
    /// Тип объекта карты: точка (2) и знаки угловых точек разрезов и СЭД, следующие за знаками точек измерений
    /// </summary>
    public enum geomObjType
    {
        otPointInformation = 2,
        otDownRazrez = 16,
        otUpRazrez = 17,
        otSED = 18
    }

    /// <summary>
    /// Тип линии из настроек: 0 - разрыв (1), иначе - перегиб (2)
    /// </summary>
    public enum osnumLineType
    {
        BREAK_LINE = 1,
        BEND_LINE = 2
    }

    /// <summary>
    /// Типы линий исходных границ контуров нижнего и верхнего разрезов, после типов 1 и 2 из настроек
    /// </summary>
    public static class geomLineStyles
    {
        public const int BorderIsxLineBottomLeft = 3;
        public const int BorderIsxLineTopRight = 4;
    }

    /// <summary>
    /// Типы точек исходных границ контуров разрезов, те же номера, что и у знаков geomObjType
    /// </summary>
    public static class geomOtherPointStyles
    {
        public const int BorderIsxPointBottomLeft = 16;
        public const int BorderIsxPointTopRight = 17;
        public const int BorderIsxPoint = 18;
    }

    /// <summary>
    /// Тип заказчика дела (dpFileCustomerType): 1 - физическое лицо
    /// </summary>
    public enum dpCustomerTypes
    {
        Fiz = 1
    }
}
