using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using kiCommonType;
using aldeLia;

namespace velriTo
{
  /// <summary>
  /// Пояснения
  /// </summary>
  public class _ctrlExplanation : UserControl, IALLPropPage<ALLObjectInfoItem>
  {
    /// <summary>
    /// Текущий объект
    /// </summary>
    private ALLObjectInfoItem curObject;


    /// <summary>
    /// конструктор класса
    /// </summary>
    public _ctrlExplanation()
    {
      // This must run before SetupEZP, because pgEZP is created here and SetupEZP configures it.
      InitializeComponent();
      // признак автоматического изменения размера контрола
      this.Dock = DockStyle.Fill;
      this.AutoScroll = false;
      // объект, с которым работает форма
      this.curObject = null;
      // настроим контрол отображения
      SetupEZP();
    }


    /// <summary>
    /// Текущий объект
    /// </summary>
    ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
    {
      // This is null until the first RefreshPage call.
      get { return this.curObject; }
    }


    /// <summary>
    /// Обновление страницы
    /// </summary>
    void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
    {
      // запомним объекта
      this.curObject = oii;
      // обновим список пояснения
      FillEZPDB();
      // обновим состояния элементов управления в соответствии с режимом
      RefreshControlMode();
    }


    /// <summary>
    /// настроим таблицу отображения спиcка пояснения
    /// </summary>
    private void SetupEZP()
    {
      // настроим контрол отображения пояснений, как необходим
      pgEZP.EnableFunctions(true, false);
      // зададим заголовок контрола отображения
      string[] hdrEZP = { "Пояснения" };
      // зададим ширину столбца
      int[] widthEZP = { -100 };
      pgEZP.SetupHeader(hdrEZP, widthEZP, -1, false);
      // This overrides the MultiSelect = true set in InitializeComponent, so it only works because
      // SetupEZP runs after it.
      pgEZP.MultiSelect = false;
      // перепишем сообщения в свяи с работой с таблицей
      pgEZP.AddActionText = "Добавление";
      pgEZP.EditActionText = "Редактирование";
      pgEZP.DelActionText = "Удаление";
    }


    /// <summary>
    /// Заполним таблицу пояснений
    /// </summary>
    private void FillEZPDB()
    {
      // очистим пояснения
      pgEZP.ClearProp();
      // загрузили список
      List<ALLExplanation> cZUD = ALLExplanation.GetList(this.curObject);
      // If GetList returns null, the table stays empty after ClearProp.
      if( cZUD != null )
      {
        // добавим в таблицу 
        foreach(ALLExplanation item in cZUD)
          pgEZP.AddRow(-1, GetEZPRowValue(item), item);
      }
    }


    /// <summary>
    /// Заполнение строки таблицы пояснения по объекту
    /// </summary>
    /// <param name="oii">объект</param>
    /// <returns>значения ячеек</returns>
    private object[] GetEZPRowValue(ALLExplanation oii)
    {
      // There is one value per column, and it must match the single header defined in SetupEZP.
      return new object[] { oii.TXT };
    }


    /// <summary>
    /// Пользователь выполнил операцию с пояснением
    /// </summary>
    private void pgEZP_PropEvent(object sender, ZUDPropControlEventsArg e)
    {
      // получим тэг 
      ALLExplanation oii = (ALLExplanation)e.Tag;
      // определим действия с таблицей
      switch (e.Action)
      {
          // добавление строки в таблицу
        case ZUDPropActions.ADD:
          {
            // окно ввода комментария
            alvaVel.frmEditMemo frm = new alvaVel.frmEditMemo();
            frm.ucTextValue = string.Empty;
            frm.ucTextMemo1.ucTextLabel = "Пояснение";
            // A row is added only on OK. The new note takes this.curObject.Id, so RefreshPage must
            // have set a non-null object before the user adds a note.
            if( frm.ShowDialog() == DialogResult.OK )
            {
              // сформируем пояснение
              ALLExplanation item = new ALLExplanation(this.curObject.Id, frm.ucTextValue);
              // добавим строку в таблицу
              int row = this.pgEZP.AddRow(-1, GetEZPRowValue(item), item);
              // Clear the selection first so the new row ends up as the only selected one.
              this.pgEZP.UnSelectAll();
              this.pgEZP.SelectRow(row);
              this.pgEZP.FocusedSelectRow(row-1);
            }
          }
          break;
        // редактирование строки таблицы
        case ZUDPropActions.EDIT:
        // EDIT and CHANGE are handled the same way. Without edit rights the action is silently
        // ignored, even if the grid lets it through.
        case ZUDPropActions.CHANGE:
          {
            // есть права на редактирование ?
            if( this.curObject.CanEdit() == true )
            {
              // окно ввода комментария
              alvaVel.frmEditMemo frm = new alvaVel.frmEditMemo();
              // Put the current text in the dialog so the user edits it rather than retyping it.
              frm.ucTextValue = oii.TXT;
              frm.ucTextMemo1.ucTextLabel = "Пояснение";
              if( frm.ShowDialog() == DialogResult.OK )
              {
                // обновление объекта
                oii.Update(frm.ucTextValue);
                // обновление ячейки
                this.pgEZP.UpdateRow(e.Row, GetEZPRowValue(oii));
                this.pgEZP.SetTag(e.Row, oii);
              }
            }
          }
          break;
        // удаление строки из таблицы
        case ZUDPropActions.DEL:
          {
            // вопрос на удаление
            if( MessageBox.Show("Вы действительно хотите удалить пояснение?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
              // удалим пояснение
              if( oii.Del() == true )
              this.pgEZP.RemRow(e.Row);
          }
          // The row leaves the table only after the user confirms and Del returns true. Otherwise
          // the table still shows the note.
          break;
      }
    }


    /// <summary>
    /// Обновление режимов работы элементов управления
    /// </summary>
    private void RefreshControlMode()
    {
      // установим режим контрола отображения пояснений
      this.pgEZP.EnableEditMode(((ALLBaseInfoItem)this.curObject).CanEdit(), false);
    }


    private void btnDel_Click(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// очистка ресурсов
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Метод поддержки конструктора - не изменяйте
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
		{
		      this.pgEZP = new aldeLia.ZUDPropGrid();
      this.SuspendLayout();
      // 
      // pgEZP
      // 
      this.pgEZP.AutoHeight = false;
      this.pgEZP.AutoSizeRow = true;
      this.pgEZP.DataRowsCount = 0;
      this.pgEZP.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pgEZP.Location = new System.Drawing.Point(0, 0);
      this.pgEZP.MultiSelect = true;
      this.pgEZP.Name = "pgEZP";
      this.pgEZP.Size = new System.Drawing.Size(500, 112);
      this.pgEZP.TabIndex = 0;
      this.pgEZP.TitleColor = System.Drawing.SystemColors.ControlText;
      this.pgEZP.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pgEZP.TitleHeight = 16;
      this.pgEZP.TitleText = "Пояснения";
      this.pgEZP.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgEZP_PropEvent);
      // 
      // _ctrlExplanation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pgEZP);
      this.Name = "_ctrlExplanation";
      this.Size = new System.Drawing.Size(500, 112);
      this.ResumeLayout(false);

		}


    #region Компоненты

    /// <summary>
    /// Требуется переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ZUDPropGrid pgEZP;
    #endregion

  }
}
