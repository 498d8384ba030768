/*
 * Agreement state codes for a segment, numbered 0 to 26. Only saNone (0) and saAgreed (1) carry
 * descriptions. Because every value is explicit, each member keeps its number even if the
 * declaration order changes.
 */
namespace kiCommonType
{
    /// <summary>
    /// Согласование отрезка
    /// </summary>
    public enum geomSegmentAgreeInfo
    {
        saNone = 0,   // Не согласована
        saAgreed = 1,   // Согласована
        Agree = 2,
        Failed = 3,
        NONE = 4,
        New = 5,
        No = 6,
        NoAgreement = 7,
        NonDefault = 8,
        None_Seg = 9,
        Segment_Согласован = 10,
        Unagreed = 11,
        Yes = 12,
        cbNone = 13,
        coordinated = 14,
        geomSegmentAgreeInfoYes = 15,
        gsaAgree = 16,
        sagSTRAIGHT = 17,
        saiAgree = 18,
        segAgreeInfo_Changed = 19,
        segYes = 20,
        segaAgree = 21,
        segaAgreeTrue = 22,
        segaiAgree = 23,
        sgaWithAgree = 24,
        withDispute = 25,
        zuNone = 26
    }
}
