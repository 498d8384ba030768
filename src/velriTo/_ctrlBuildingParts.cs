namespace velriTo
{
    /// <summary>
    /// Parts of a building (its list of parts with their characteristic and encumbrance); a
    /// part's points open with the part header.
    /// </summary>
    public class _ctrlBuildingParts : _ctrlBuildingBParts
    {
        protected override string PartTopButtons { get { return "ObjectPartTopButtons"; } }
    }
}
