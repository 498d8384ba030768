/*
 * Shows a modal dialog for picking one item. The caller fills the list through Objects, shows the
 * form and, when it closes with OK, reads SelectedObject. Select is enabled only while a row is
 * selected, and this is rechecked on load and on every selection change. Enter and Esc map to
 * Select and Cancel.
 */
using System;
using System.Windows.Forms;

namespace kiCommonType
{
	/// <summary>
	/// Диалог для выбора ЕЗП
	/// </summary>
	public class SelContainerDlg : Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
        private ListView lvEZP;
        private ColumnHeader chCadNum;
        private ColumnHeader chSquare;
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
		private System.ComponentModel.Container components = null;

		public SelContainerDlg()
		{
			//
			// Для поддержки конструктора Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelContainerDlg));
            this.lvEZP = new System.Windows.Forms.ListView();
            this.chCadNum = new System.Windows.Forms.ColumnHeader();
            this.chSquare = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvEZP
            // 
            this.lvEZP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCadNum,
            this.chSquare});
            this.lvEZP.FullRowSelect = true;
            this.lvEZP.GridLines = true;
            this.lvEZP.Location = new System.Drawing.Point(12, 12);
            this.lvEZP.MultiSelect = false;
            this.lvEZP.Name = "lvEZP";
            this.lvEZP.Size = new System.Drawing.Size(370, 165);
            this.lvEZP.TabIndex = 1;
            this.lvEZP.UseCompatibleStateImageBehavior = false;
            this.lvEZP.View = System.Windows.Forms.View.Details;
            this.lvEZP.SelectedIndexChanged += new System.EventHandler(this.lvEZP_SelectedIndexChanged);
            // 
            // chCadNum
            // 
            this.chCadNum.Text = "Номер";
            this.chCadNum.Width = 240;
            // 
            // chSquare
            // 
            this.chSquare.Text = "Площадь";
            this.chSquare.Width = 100;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(282, 183);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(176, 183);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Выбрать";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // SelContainerDlg
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(394, 213);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvEZP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelEZPContainerDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор входящего в ЕЗП ЗУ для редактируемого ЧЗУ";
            this.Load += new System.EventHandler(this.SelEZPContainerDlg_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void SelEZPContainerDlg_Load(object sender, System.EventArgs e)
		{
			CheckData();
            lvEZP.Select();
		}

		private void CheckData()
		{
			// This keeps OK from closing the dialog with nothing chosen, and with an empty list
			// the button stays disabled.
			btnOk.Enabled = lvEZP.SelectedIndices.Count > 0;
		}

		private void lvEZP_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckData();
		}

		/// <summary>
		/// Объекты для отображения
		/// </summary>
		public ALLObjectInfoItem[] Objects
		{
			set
			{
				// The list is cleared first, so setting Objects a second time replaces the rows
				// rather than appending to them.
				lvEZP.Items.Clear();
				foreach (ALLObjectInfoItem i in value)
				{
					ListViewItem li = new ListViewItem(new string[] { i.zuVellenixlNumber, i.zuDeclaredSquareStr });
					// The item itself is kept in Tag so that SelectedObject can return the same
					// instance rather than the displayed text.
					li.Tag = i;
					lvEZP.Items.Add(li);
				}
			}
		}

		/// <summary>
		/// Выбранный объект
		/// </summary>
		public ALLObjectInfoItem SelectedObject
		{
			get
			{
				// MultiSelect is off, so index 0 is the one chosen row, and null is returned when
				// nothing is selected.
				if (lvEZP.SelectedIndices.Count > 0)
					return (ALLObjectInfoItem) lvEZP.Items[lvEZP.SelectedIndices[0]].Tag;
				return null;
			}
		}
	}
}
