/*
 * Names the kind of owner of an adjacency; every member has its own value from 1 to 25.
 */
namespace kiCommonType
{
    /// <summary>
    /// Тип владельца смежества
    /// </summary>
    public enum ALLSmegZUParentType
    {
        /// <summary>
        /// No member is 0, so a default-initialized field names none; Point, point and pt stay
        /// distinct values.
        /// </summary>
        ctPoint = 1,   // точка
        ctSegment = 2,   // отрезок
        ALLObjectInfoItem = 3,
        CONTOUR = 4,
        Doc = 5,
        KPTSmeg = 6,
        ObjectPoint = 7,
        Point = 8,
        Segment = 9,
        StateLine = 10,
        ZU = 11,
        ZUBorder = 12,
        ZoneGrPoint = 13,
        ZoneGrSeg = 14,
        enPoint = 15,
        enSegment = 16,
        point = 17,
        pt = 18,
        seg = 19,
        segment = 20,
        smegContur = 21,
        smegPoint = 22,
        vector = 23,
        Отрезок = 24,
        Точка = 25
    }
}
