/*
 * A print-options dialog whose public checkboxes are read by the caller after it closes. Loading
 * clears cbEZP and cbPrintUO, and cbZuOther controls cbAllPage.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace norviVo
{
  public partial class _PrintKPTDlg : Form
  {
    public _PrintKPTDlg()
    {
      InitializeComponent();
    }

    public void SetCheckList(ALLFileType filetype, ALLFileInfoItem file, ALLObjectInfoItem obj)
    {
      ALLObjPartInfoItem[] parts = obj.GetPartList();
      ALLObjectInfoItem[] subobjs = obj.GetChildList(true);

      bool bParts = (parts.Length != 0);
      bool bSubs = (subobjs.Length != 0);
      bool bPloch = obj.Project.prjEnd.Length > 0;

      bool check0 = false;
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
    }

    private void PrintMPDlg_Load(object sender, EventArgs e)
    {
      cbEZP.Checked = false;
      cbPrintUO.Checked = false;
    }

 
    /// <summary>
    /// Enabled follows cbZuOther, but cbAllPage is unchecked on every toggle, so switching
    /// cbZuOther off and on leaves it cleared.
    /// </summary>
    private void cbZuOther_CheckedChanged(object sender, EventArgs e)
    {
      cbAllPage.Enabled = cbZuOther.Checked;
      cbAllPage.Checked = false;
    }

  }
}
