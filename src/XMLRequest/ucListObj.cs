/*
 * Lists the objects of one request in a grid with columns for object kind and location, and
 * supports editing, adding and deleting them. After the constructor sets up the empty grid,
 * InitData must run to set RequestId and load the rows. The grid's action event routes each change
 * through a frmEditObj dialog. Rows are keyed by Id_Object with the reqObjectItem in Tag. A single
 * dictObjKind turns Obj_Kind codes into the kind text on loading, editing and adding.
 */
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Список объектов (товарных знаков)
  /// </summary>
  public class ucListObj : UserControl
  {
    long RequestId = -1;
    reqObjectItem[] curStraxArr = null;
    /// <summary>
    /// Used for every kind lookup, so the kind column always comes from GetRecByCode(...).Value.
    /// </summary>
    dictObjKind dict = new dictObjKind();

    public ucTextGrid lstStrax;
    private System.ComponentModel.IContainer components = null;

    public ucListObj()
    {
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
      lstStrax.FillData(new recArray(), -1, new string[] { "Тип объекта", "Местоположение" }, new string[] { "name1", "name2" }, false);
    }

    /// <summary>
    /// Загрузка данных
    /// </summary>
    public void InitData(long requestId, long currentId, bool viewbutton)
    {
      RequestId = requestId;
      // Each returned item becomes a row keyed by Id_Object, showing the dictionary text for
      // Obj_Kind and Location.ToString(), with the item as the Tag.
      curStraxArr = reqObjectItem.ObjectGetItems(requestId);

      recArray ar = new recArray();
      foreach (reqObjectItem z in curStraxArr)
      {
        ar.Add(z.Id_Object, new string[] { dict.GetRecByCode(z.Obj_Kind).Value, z.Location.ToString() }, z);
      }
                                   
      lstStrax.FillData(ar,currentId);
      lstStrax.ucViewButton = viewbutton;
      // The view button and double-click selection are switched together by one flag.
      lstStrax.ucDblClickSelect = viewbutton;

    }
        
    private void lstStrax_SprActionEvent(euActionType action)
    {
      // КОМАНДА - Редактировать
      if (action == euActionType.atEdit && lstStrax.Current != null)
      {
        frmEditObj frmEdit = new frmEditObj();

        // The Tag comes from InitData or an earlier add or edit, so it holds a reqObjectItem.
        reqObjectItem OB = lstStrax.Current.Tag as reqObjectItem;

        // Редактирование
        frmEdit.InitData(OB, RequestId);
        if (frmEdit.ShowDialog() == DialogResult.OK)
        {
          // The row is rebuilt from the item the form returns, with the kind text looked up again
          // in case Obj_Kind changed.
          OB = frmEdit.Current;

          // Модификация записи
          lstStrax.EditData(new recRecord(OB.Id_Object, new string[] { dict.GetRecByCode(OB.Obj_Kind).Value, OB.Location.ToString() }, OB));
        }
      }
      // КОМАНДА - Добавить
      if (action == euActionType.atAdd)
      {
        frmEditObj frmEdit = new frmEditObj();

        // The form gets a null item together with RequestId, and the new row is built from
        // frmEdit.Current.
        reqObjectItem OB = null;

        // Редактирование
        frmEdit.InitData(OB,RequestId);
        if (frmEdit.ShowDialog() == DialogResult.OK)
        {
          OB = frmEdit.Current;

          // Модификация записи
          lstStrax.AddData(new recRecord(OB.Id_Object, new string[] { dict.GetRecByCode(OB.Obj_Kind).Value, OB.Location.ToString() }, OB));
        }
      }
      // КОМАНДА - Удалить
      if (action == euActionType.atDel)
      {
        if (lstStrax.Current != null)
        {
          reqObjectItem OB = lstStrax.Current.Tag as reqObjectItem;

          // Предупреждение
          if (MessageBox.Show("Вы действительно хотите удалить запись?", 
            "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // The item's own delete runs before the grid row with the same Id_Object is removed.
            OB.ObjectDelete();
            lstStrax.DeleteData(OB.Id_Object);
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
      // ucListObj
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
