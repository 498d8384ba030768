/*
 * A boundary-plan print dialog with a checked list of fifteen sections and several option
 * checkboxes that callers read after it closes. SetCheckList resets every section to checked, then
 * unchecks sections by operation and applies override flags. UseAnalitik, UseZuOther and UseChange
 * compute those flags. SetCheckEZP adjusts cbEZP and section 13 for one object.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace norviVo
{
  public partial class _PrintMP7Dlg : Form
  {
    /// <summary>
    /// Only the caption of item 3 changes. Its index stays the same, so the index-based checks in
    /// SetCheckList still target it.
    /// </summary>
    public _PrintMP7Dlg( bool sxm8)
    {
      InitializeComponent();

      if (sxm8)
      {
        cbDoc.Items[3] = "Сведения о пунктах геодезической сети и средствах измерений";
      }
    }

    /// <summary>
    /// Indices are cbDoc item positions 0 to 14. Flags applied after the switch override it. For
    /// example, Subdiv unchecks 7, but checkzuother checks it again, and Redefine unchecks 5, but
    /// checkchange checks it again.
    /// </summary>
    public void SetCheckList(ALLZUOperation operation, bool checkanalitik, bool checkzuother, bool checkchange)
    {
      for (int i = 0; i < cbDoc.Items.Count; i++)
      {
        cbDoc.SetItemChecked(i, true); 
      }

      cbZuOther.Checked = false;
      cbZuOther.Enabled = false;
      // CheckedChanged fires only on a real change, so cbAllPage is disabled here directly.
      cbAllPage.Enabled = false;

      // Operations with no case, such as Alloc, keep every section checked, like None and
      // PereuchetPloch.
      switch (operation)
      {
        case ALLZUOperation.None:
          break;
        case ALLZUOperation.Conc:
          cbDoc.SetItemChecked(4, false);
          cbDoc.SetItemChecked(5, false);
          break;
        case ALLZUOperation.Correct:
          cbDoc.SetItemChecked(5, false);
          cbDoc.SetItemChecked(7, false);
          cbDoc.SetItemChecked(13, false);
          break;
        case ALLZUOperation.Elim:
          cbDoc.SetItemChecked(5, false);
          cbDoc.SetItemChecked(7, false);
          cbDoc.SetItemChecked(13, false);
          break;
        case ALLZUOperation.NewPart:
          cbDoc.SetItemChecked(7, false);
          cbDoc.SetItemChecked(13, false);
          break;
        case ALLZUOperation.PereuchetPloch:
          break;
        case ALLZUOperation.Redefine:
          cbDoc.SetItemChecked(4, false);
          cbDoc.SetItemChecked(5, false);
          cbDoc.SetItemChecked(6, false);
          cbDoc.SetItemChecked(7, false);
          break;
        case ALLZUOperation.Refine:
          cbDoc.SetItemChecked(5, false);
          cbDoc.SetItemChecked(7, false);
          cbDoc.SetItemChecked(13, false);
          break;
        case ALLZUOperation.Resegr:
          cbDoc.SetItemChecked(4, false);
          cbDoc.SetItemChecked(5, false);
          cbDoc.SetItemChecked(6, false);
          cbDoc.SetItemChecked(13, false);
          break;
        case ALLZUOperation.Subdiv:
          cbDoc.SetItemChecked(3, false);
          cbDoc.SetItemChecked(5, false);
          cbDoc.SetItemChecked(7, false);
          
          cbDoc.SetItemChecked(10, false);
          cbDoc.SetItemChecked(11, false);
          cbDoc.SetItemChecked(13, false);
          cbDoc.SetItemChecked(14, false);
          break;


      }


      if (checkzuother)
      {
        // Setting Checked fires cbZuOther_CheckedChanged, which enables cbAllPage and leaves it
        // unchecked.
        cbZuOther.Checked = true;
        cbZuOther.Enabled = true;
        cbDoc.SetItemChecked(7, true);
      }

      
      // This only removes section 10. Nothing re-adds it once an operation has cleared it.
      if (checkanalitik)
        cbDoc.SetItemChecked(10, false);

      if (checkchange)
        cbDoc.SetItemChecked(5, true);

      cbShortName.Checked = true;
    }

    /// <summary>
    /// Returns true only when every point of every object has one of the two method codes. An empty
    /// array, or objects with no points, also gives true.
    /// </summary>
    public bool UseAnalitik(ALLObjectInfoItem[] objs)
    {
      bool res = true;

      foreach (ALLObjectInfoItem obj in objs)
      {
        geomPointItem[] pnts= geomPointItem.GetObjectPoints(obj.Id, true);
        foreach (geomPointItem p in pnts)
        {
          if (p.pntMethod != "692006000000" & p.pntMethod != "692003000000")
          {
            res = false;
          }
        }
      }

      return res;
    }

    public bool UseZuOther(ALLObjectInfoItem[] objs)
    {
      bool res = false;

      // Scans the whole project's object list, taken from objs[0], so objs must have at least one
      // element. Returns true if any object is Conc.
      ALLObjectInfoItem[] oobjs = objs[0].Project.GetObjectList(true);
      for (int i = 0; i < oobjs.Length; i++)
      {
        if (oobjs[i].zuOperation == ALLZUOperation.Conc)        
          res = true;        
      }

      return res;
    }

    public bool UseChange(ALLObjectInfoItem[] objs)
    {
      bool res = false;

      // Same scan as UseZuOther, but it looks for Alloc.
      ALLObjectInfoItem[] oobjs = objs[0].Project.GetObjectList(true);
      for (int i = 0; i < oobjs.Length; i++)
      {
        if (oobjs[i].zuOperation == ALLZUOperation.Alloc)
          res = true;
      }

      return res;
    }

    public void SetCheckEZP(ALLObjectInfoItem obj)
    {
      cbEZP.Checked = false;
      // cbEZP is usable only for objects whose zuName is ZU.
      cbEZP.Enabled = obj.zuName == ALLZUName.ZU;

      // SetCheckList resets every section, so this forced check of section 13 persists only if it
      // runs after SetCheckList.
      if (obj.FileParent.flTargetCode == "601")
        cbDoc.SetItemChecked(13, true);

    }

    private void btnClear_Click(object sender, EventArgs e)
    {
      // Only the section list is cleared; the option checkboxes keep their state.
      for (int i = 0; i < cbDoc.Items.Count; i++)
      {
        cbDoc.SetItemChecked(i, false);
      }
    }

    private void PrintMPDlg_Load(object sender, EventArgs e)
    {
      // Load runs when the form is first shown, so any earlier Checked value on these two is
      // replaced with false.
      cbEZP.Checked = false;
      cbPrintUO.Checked = false;
    }

 
    private void cbZuOther_CheckedChanged(object sender, EventArgs e)
    {
      cbAllPage.Enabled = cbZuOther.Checked;
      cbAllPage.Checked = false;
    }

    private void button2_Click(object sender, EventArgs e)
    {

    }
  }
}
