namespace velriTo
{
    /// <summary>
    /// Contour part of a building: its description only.
    /// </summary>
    public class _frmEditSegmentsBuild : _frmEditSegments
    {
        public _frmEditSegmentsBuild()
        {
            pgSmegZU.Visible = false;
            panAgree.Visible = false;
            ClientSize = new System.Drawing.Size(570, 130);
        }
    }
}
