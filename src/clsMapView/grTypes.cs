namespace clsMapView
{
    /// <summary>
    /// Типы линий плана; порядок первых одиннадцати совпадает со списком cbLineType в frmLineStyle.
    /// </summary>
    public enum grLineType
    {
        ltSolid,
        ltDot,
        ltLabel,
        ltOuter,
        ltInner,
        ltOuterWindow,
        ltOuterDoor,
        ltInnerWindow,
        ltInnerDoor,
        ltBalkon,
        ltOuterDoorWindow,
        ltTemp,
        ltThin,
        ltLestnicaLeft,
        ltLestnicaRight,
        ltLestnicaDouble
    }
}
