namespace velriTo
{
    /// <summary>
    /// Boundary part of a map-plan: agreement and description, no adjacent parcels.
    /// </summary>
    public class _frmEditSegmentsPlan : _frmEditSegments
    {
        public _frmEditSegmentsPlan()
        {
            pgSmegZU.Visible = false;
            ClientSize = new System.Drawing.Size(570, 160);
        }
    }
}
