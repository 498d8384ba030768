using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// The main window that hosts ucMain, as the register's pages reach it through TopLevelControl.
    /// </summary>
    public interface IALLMainForm
    {
        string GetVersion();
        long GetIDDongle();
        void ShowPropPages(ALLFileInfoItem fii);
        void SelectProjectTab(ALLFileType filetype);
        void SetTopTip(string text);
    }
}
