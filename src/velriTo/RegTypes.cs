namespace velriTo
{
    /// <summary>
    /// Id value passed for a document that is absent.
    /// </summary>
    public static class CodeValue
    {
        public const long Absent = long.MinValue;
    }

    /// <summary>
    /// Point limit of a contour in the demo state; the case lists show _dlgDemo while a limit
    /// stands at it.
    /// </summary>
    public enum _ObjectPoint
    {
        ftSost = 4
    }

    /// <summary>
    /// Kind of subject picked for a parcel's agreement (SelSubjectDlg.SubjType): 1 persons,
    /// 2 organizations, any other value lists every subject.
    /// </summary>
    public enum euTypeSubjectZU
    {
        Agent_usch = 1,
        Owner_usch = 7
    }

    /// <summary>
    /// Kind of subject picked for a part of a parcel (SelSubjectDlg.SubjType).
    /// </summary>
    public enum SubjectTypes
    {
        CZU = 7
    }
}
