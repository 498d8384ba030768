/*
 * Shows the declarants of one request in a two-column grid, declarant name and agent name, and
 * lets the user edit, add and delete them. The grid is built empty in the constructor, and
 * InitData must run next to set RequestId and load the rows. After that, the grid's action event
 * drives every change through a frmEditDeclarant dialog. Each row is keyed by Id_Declarant, and
 * its Tag holds the reqDeclarantItem that the handlers read back.
 */
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Список заявителей
  /// </summary>
  public class ucListDeclarant : UserControl
  {
    /// <summary>
    /// Stays -1 until InitData runs, and is passed to the edit form for both editing and adding.
    /// </summary>
    long RequestId = -1;
    reqDeclarantItem[] curStraxArr = null;

    public ucTextGrid lstStrax;
    private System.ComponentModel.IContainer components = null;

    public ucListDeclarant()
    {
      // InitializeComponent creates lstStrax, so it has to run before the button and column setup
      // below touches the grid.
      InitializeComponent();
      // Кнопки грида
      lstStrax.btnSave.Visible = false;
      lstStrax.btnUndo.Visible = false;
      lstStrax.btnEdit.Visible = true;
      lstStrax.btnView.Visible = false;
      lstStrax.btnSort.Visible = false;
      lstStrax.btnRefresh.Visible = false;
      lstStrax.btnDel.Visible = true;
      lstStrax.btnAdd.Visible = true;

      lstStrax.ucDockMenu = DockStyle.Right;
      lstStrax.ucViewMenu = true;

      // Загрузка грида
      lstStrax.FillData(new recArray(), -1, new string[] { "Заявитель", "Доверенное лицо" }, new string[] { "name1", "name2" }, false);
    }

    /// <summary>
    /// Загрузка данных
    /// </summary>
    public void InitData(long requestId, long currentId, bool viewbutton)
    {
      RequestId = requestId;
      // Rows are rebuilt from the items returned for requestId, with the key Id_Declarant, the two
      // name columns as text, and the item itself as the Tag.
      curStraxArr = reqDeclarantItem.DeclarantGetItems(requestId);

      recArray ar = new recArray();
      foreach (reqDeclarantItem z in curStraxArr)
      {
        ar.Add(z.Id_Declarant, new string[] { z.GetDeclarantName(), z.GetAgentName() }, z);
      }
                                   
      lstStrax.FillData(ar,currentId);
      // One flag controls both the view button and double-click selection.
      lstStrax.ucViewButton = viewbutton;
      lstStrax.ucDblClickSelect = viewbutton;

    }
        
    /// <summary>
    /// The three checks are independent and each handles one action; other actions do nothing here.
    /// </summary>
    private void lstStrax_SprActionEvent(euActionType action)
    {
      // КОМАНДА - Редактировать
      if (action == euActionType.atEdit)
      {
          if (lstStrax.Current != null)
          {
            frmEditDeclarant frmEdit = new frmEditDeclarant();

            // The Tag was set in InitData or by an earlier add or edit, so it holds a
            // reqDeclarantItem.
            reqDeclarantItem OB = lstStrax.Current.Tag as reqDeclarantItem;

            // Редактирование
            frmEdit.InitData(OB, RequestId);
            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
              // The row is rebuilt from the item the form returns, so the key, the text and the
              // Tag all follow frmEdit.Current.
              OB = frmEdit.Current;

              // Модификация записи
              lstStrax.EditData(new recRecord(OB.Id_Declarant, new string[] { OB.GetDeclarantName(), OB.GetAgentName() }, OB));
            }
          }
      }
      // КОМАНДА - Добавить
      if (action == euActionType.atAdd)
      {
        frmEditDeclarant frmEdit = new frmEditDeclarant();

        // Adding hands the form a null item together with RequestId, and the new row comes
        // entirely from frmEdit.Current.
        reqDeclarantItem OB = null;

        // Редактирование
        frmEdit.InitData(OB,RequestId);
        if (frmEdit.ShowDialog() == DialogResult.OK)
        {
          OB = frmEdit.Current;

          // Модификация записи
          lstStrax.AddData(new recRecord(OB.Id_Declarant, new string[] { OB.GetDeclarantName(), OB.GetAgentName() }, OB));
        }
      }
      // КОМАНДА - Удалить
      if (action == euActionType.atDel)
      {
        if (lstStrax.Current != null)
        {
          reqDeclarantItem OB = lstStrax.Current.Tag as reqDeclarantItem;

          // Предупреждение
          if (MessageBox.Show("Вы действительно хотите удалить запись?", 
            "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // The item's own delete runs first, and then the grid row with the same Id_Declarant
            // is removed.
            OB.DeclarantDelete();
            lstStrax.DeleteData(OB.Id_Declarant);
          }
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lstStrax = new ucTextGrid();
      this.SuspendLayout();
      // 
      // lstStrax
      // 
      this.lstStrax.Current = null;
      this.lstStrax.Dock = DockStyle.Fill;
      this.lstStrax.Location = new System.Drawing.Point(0, 0);
      this.lstStrax.Name = "lstStrax";
      this.lstStrax.Size = new System.Drawing.Size(523, 323);
      this.lstStrax.TabIndex = 0;
      this.lstStrax.ucDblClickSelect = true;
      this.lstStrax.ucDockMenu = DockStyle.Right;
      this.lstStrax.ucViewButton = true;
      this.lstStrax.ucViewHeader = true;
      this.lstStrax.ucViewMenu = true;
      this.lstStrax.SprActionEvent += new gkoSprActionEvent(this.lstStrax_SprActionEvent);
      // 
      // ucListDeclarant
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lstStrax);
      this.Name = "ucListPerson";
      this.Size = new System.Drawing.Size(523, 323);
      this.ResumeLayout(false);
    }
  }
}
