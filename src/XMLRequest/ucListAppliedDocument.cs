/*
 * Grid of the documents submitted with one request. Each row shows the item's ToString and its
 * AppliedFileName, is keyed by Id_AppliedDocument, and keeps the item itself as its tag. InitData
 * loads the items for a request id and remembers that id for the edit dialog. The grid's Add, Edit
 * and Del buttons raise SprActionEvent, which opens frmEditAppliedDocument or deletes after
 * confirmation, and then patches only the affected row instead of reloading the list.
 */
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Список представленных документов
  /// </summary>
  public class ucListAppliedDocument : UserControl
  {
    /// <summary>
    /// Request the list belongs to; it is -1 until InitData runs, and it is handed to
    /// frmEditAppliedDocument on both add and edit.
    /// </summary>
    long RequestId = -1;
    /// <summary>
    /// Items as last loaded by InitData; later adds, edits and deletes change the grid but not this
    /// array.
    /// </summary>
    reqAppliedDocumentItem[] curStraxArr = null;

    public ucTextGrid lstStrax;
    private System.ComponentModel.IContainer components = null;

    public ucListAppliedDocument()
    {
      // InitializeComponent must run first because lstStrax is created there. Only Add, Edit and
      // Delete stay visible, which are the three actions the SprActionEvent handler answers.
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
      lstStrax.FillData(new recArray(), -1, new string[] { "Документ", "Файл" }, new string[] { "name1", "name2" }, false);
    }

    /// <summary>
    /// Загрузка данных
    /// </summary>
    public void InitData(long requestId, long currentId, bool viewbutton)
    {
      RequestId = requestId;
      curStraxArr = reqAppliedDocumentItem.AppliedDocumentGetItems(requestId);

      recArray ar = new recArray();
      foreach (reqAppliedDocumentItem z in curStraxArr)
      {
        ar.Add(z.Id_AppliedDocument, new string[] { z.ToString(), z.AppliedFileName }, z);
      }
                                   
      lstStrax.FillData(ar,currentId);
      // viewbutton drives both the view button and double-click selection, so the grid gets either
      // both or neither.
      lstStrax.ucViewButton = viewbutton;
      lstStrax.ucDblClickSelect = viewbutton;

    }
        
    private void lstStrax_SprActionEvent(euActionType action)
    {
      // КОМАНДА - Редактировать
      if (action == euActionType.atEdit)
      {
          if (lstStrax.Current != null)
          {
            frmEditAppliedDocument frmEdit = new frmEditAppliedDocument();

            // The tag holds the reqAppliedDocumentItem stored when its row was last filled, so the
            // dialog receives that object itself.
            reqAppliedDocumentItem OB = lstStrax.Current.Tag as reqAppliedDocumentItem;

            // Редактирование
            frmEdit.InitData(OB, RequestId);
            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
              // The row is rebuilt from the dialog's Current object, under that object's
              // Id_AppliedDocument.
              OB = frmEdit.Current;

              // Модификация записи
              lstStrax.EditData(new recRecord(OB.Id_AppliedDocument, new string[] { OB.ToString(), OB.AppliedFileName }, OB));
            }
          }
      }
      // КОМАНДА - Добавить
      if (action == euActionType.atAdd)
      {
        frmEditAppliedDocument frmEdit = new frmEditAppliedDocument();

        // Passing null instead of an item is what separates adding from editing here, and a row is
        // added only when the dialog returns OK.
        reqAppliedDocumentItem OB = null;

        // Редактирование
        frmEdit.InitData(OB,RequestId);
        if (frmEdit.ShowDialog() == DialogResult.OK)
        {
          OB = frmEdit.Current;

          // Модификация записи
          lstStrax.AddData(new recRecord(OB.Id_AppliedDocument, new string[] { OB.ToString(), OB.AppliedFileName }, OB));
        }
      }
      // КОМАНДА - Удалить
      if (action == euActionType.atDel)
      {
        if (lstStrax.Current != null)
        {
          reqAppliedDocumentItem OB = lstStrax.Current.Tag as reqAppliedDocumentItem;

          // Предупреждение
          if (MessageBox.Show("Вы действительно хотите удалить запись?", 
            "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // The item is deleted through its own method first, and only then is its row removed
            // from the grid by the same id.
            OB.AppliedDocumentDelete();
            lstStrax.DeleteData(OB.Id_AppliedDocument);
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
      // ucListAppliedDocument
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lstStrax);
      this.Name = "ucListAppliedDocument";
      this.Size = new System.Drawing.Size(523, 323);
      this.ResumeLayout(false);
    }
  }
}
