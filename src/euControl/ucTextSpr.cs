namespace euControl
{
    /// <summary>
    /// The picker as the euControl family has it: ucReadOnly only makes the text read-only, as in
    /// its ucText; the buttons follow ucBtnEnabled alone.
    /// </summary>
    public class ucTextSpr : alvaVel.ucTextSpr
    {
        public override bool ucReadOnly
        {
            get { return tbText.ReadOnly; }
            set { tbText.ReadOnly = value; }
        }
    }
}
