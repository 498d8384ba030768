/*
 * Names the kind of owner of a position within an object, with distinct values from 1 to 45 and
 * none at 0.
 */
namespace kiCommonType
{
    /// <summary>
    /// Тип владельца местоположения в объекте
    /// </summary>
    public enum ALLTypePositionInObject
    {
        /// <summary>
        /// A default-initialized field holds 0, which matches no member, so code reading it must
        /// handle an unnamed value.
        /// </summary>
        ftObject = 1,   // объект
        ftPart = 2,   // часть
        APUB = 3,
        Building = 4,
        CapitalConstruction = 5,
        CarParkingSpace = 6,
        Child = 7,
        Construct = 8,
        Construction = 9,
        Flat = 10,
        Floor = 11,
        FloorPosition = 12,
        FootingKey = 13,
        InObject = 14,
        KV_KVAR = 15,
        NMP = 16,
        OBJPART = 17,
        OKP = 18,
        /// <summary>
        /// OKS and oks, like OksPart and oksPart, differ only in case and are separate values.
        /// </summary>
        OKS = 19,
        OKS_OTHER = 20,
        Object = 21,
        ObjectOnFloor = 22,
        OksPart = 23,
        PARCEL_SCHEME = 24,
        POS_IN_PART = 25,
        Part = 26,
        PartObject = 27,
        Plan = 28,
        PlanFloor = 29,
        PlanPosition = 30,
        Schema = 31,
        SubFlatPos = 32,
        Text = 33,
        Type_CarParking = 34,
        allPosit = 35,
        icPosition = 36,
        loLevel = 37,
        oTypeZU = 38,
        objVellenixl = 39,
        oks = 40,
        oksFile = 41,
        oksPart = 42,
        tREALESTATE = 43,
        typePositionBuilding = 44,
        Схема_расположения = 45
    }
}
