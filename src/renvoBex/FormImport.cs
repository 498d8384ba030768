/*
 * A modal dialog that collects a coordinate file path, a field separator and an X/Y swap flag for
 * import or export. TypeOperation (1 is import with an open dialog, 0 is export with a save
 * dialog) and MIFFormat set the title, file filters and which controls are visible. The caller
 * sets these before showing the form, because Load reads TypeOperation. Each edit of the path or
 * separator reruns EnableOk. OK closes the form only when both fields are filled and, for import,
 * the file exists; the caller then reads DescFile, Div and ChangeXY.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

namespace renvoBex
{
	/// <summary>
	/// Диалоговое окно импорта и экспорта координат
	/// </summary>
	public class FormImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOMSDesc;
		private System.Windows.Forms.TextBox tbOMSDesc;
		private System.Windows.Forms.Label lbOMSDesc;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.TextBox tbDiv;
		private Label lbDiv;
		private SaveFileDialog dlgSaveFile;
		private int _typeoperation = 0;
		private bool _mifformat = false;
		private CheckBox cbXY;
		/// <summary>
		/// Требуемые переменные конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор формы.
		/// </summary>
		public FormImport()
		{
			//
			// Требуется для поддержки конструктора форм Windows
			//
			InitializeComponent();
		}
		/// <summary>
		/// Marks each empty field's label red and enables OK only when both are filled; text is
		/// trimmed first, so a single-space separator counts as empty.
		/// </summary>
		private void EnableOk()
		{
			bool bok = true;
			if (tbOMSDesc.Text.Trim().Length>0)
				lbOMSDesc.ForeColor = SystemColors.ControlText;
			else
				{
				lbOMSDesc.ForeColor = Color.Red;
				bok=false;
			}

			if (tbDiv.Text.Trim().Length>0)
				lbDiv.ForeColor = SystemColors.ControlText;
			else
			{	
				lbDiv.ForeColor = Color.Red;
				bok=false;
			}

			btnOk.Enabled = bok;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only import checks that the file exists, because export may name a new file.
			if (TypeOperation==1)
			{
				if (!File.Exists(tbOMSDesc.Text))
				{
					MessageBox.Show("Файл "+tbOMSDesc.Text+" не сущесвует. Выберите другой файл.","Проверка",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					return;
				}
			}

			// Setting DialogResult closes the modal form; the earlier return keeps it open.
			DialogResult = DialogResult.OK;
		}


		private void btnOMSDesc_Click(object sender, System.EventArgs e)
		{
			if (TypeOperation==1)
			{
				dlgOpenFile.Title="Файл с описанием объекта";
				dlgOpenFile.FileName = String.Empty;
				if (dlgOpenFile.ShowDialog()==DialogResult.OK)
					tbOMSDesc.Text = dlgOpenFile.FileName;
			}
			
			// Values other than 0 or 1 open no file dialog.
			if (TypeOperation==0)
			{
				dlgSaveFile.Title="Файл с описанием объекта";
				dlgSaveFile.FileName = String.Empty;
				if (dlgSaveFile.ShowDialog()==DialogResult.OK)
					tbOMSDesc.Text = dlgSaveFile.FileName;
			}
		}

		private void ImportOMSDlg_Load(object sender, System.EventArgs e)
		{
			if (TypeOperation==1)
			{
				this.Text = "Импорт координат";
			}
			if (TypeOperation==0)
			{
				this.Text = "Экспорт координат";
			}
			EnableOk();
		}

		private void tb_TextChanged(object sender, System.EventArgs e)
		{
			EnableOk();
		}

		public string DescFile
		{			
			get {return tbOMSDesc.Text;}
		}

		public char Div
		{			
			// Falls back to ';' when the box is empty; MaxLength 1 limits typed input to one
			// character.
			get {return ((tbDiv.Text.Length>0)? tbDiv.Text[0]:';');}
		}
		
        public bool MIFFormat
		{			
			get {return _mifformat;}
			set
			{
				_mifformat=value;
				if (_mifformat)
				{
					dlgOpenFile.Filter="MID/MIF|*.mif";
					dlgSaveFile.Filter="MID/MIF|*.mif";
					lbDiv.Visible=false;
					tbDiv.Visible=false;
				}
				else
				{
					dlgOpenFile.Filter="CSV files|*.csv|TXT files|*.txt";
					dlgSaveFile.Filter="CSV files|*.csv|TXT files|*.txt";
					lbDiv.Visible=true;
					tbDiv.Visible=true;
				}
				// The swap checkbox is shown only for MIF import; both setters recompute it, so
				// either property may be set first.
				cbXY.Visible = (_typeoperation ==  1) & _mifformat;
			}
		}

		public int TypeOperation
		{			
			get {return _typeoperation;}
			set
			{
				_typeoperation=value;
				cbXY.Visible = (_typeoperation ==  1) & _mifformat;
			}
		}

		public bool ChangeXY
		{			
			get {return cbXY.Checked;}
		}

		/// <summary>
		/// Очистка всех используемых ресурсов.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOMSDesc = new System.Windows.Forms.Button();
			this.tbOMSDesc = new System.Windows.Forms.TextBox();
			this.lbOMSDesc = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.tbDiv = new System.Windows.Forms.TextBox();
			this.lbDiv = new System.Windows.Forms.Label();
			this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.cbXY = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnOMSDesc
			// 
			this.btnOMSDesc.Location = new System.Drawing.Point(372, 20);
			this.btnOMSDesc.Name = "btnOMSDesc";
			this.btnOMSDesc.Size = new System.Drawing.Size(75, 23);
			this.btnOMSDesc.TabIndex = 3;
			this.btnOMSDesc.Text = "...";
			this.btnOMSDesc.UseVisualStyleBackColor = true;
			this.btnOMSDesc.Click += new System.EventHandler(this.btnOMSDesc_Click);
			// 
			// tbOMSDesc
			// 
			this.tbOMSDesc.Location = new System.Drawing.Point(8, 24);
			this.tbOMSDesc.Name = "tbOMSDesc";
			this.tbOMSDesc.Size = new System.Drawing.Size(352, 20);
			this.tbOMSDesc.TabIndex = 2;
			this.tbOMSDesc.TextChanged += new System.EventHandler(this.tb_TextChanged);
			// 
			// lbOMSDesc
			// 
			this.lbOMSDesc.AutoSize = true;
			this.lbOMSDesc.Location = new System.Drawing.Point(8, 8);
			this.lbOMSDesc.Name = "lbOMSDesc";
			this.lbOMSDesc.Size = new System.Drawing.Size(143, 13);
			this.lbOMSDesc.TabIndex = 1;
			this.lbOMSDesc.Text = "Файл описания координат";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(372, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(296, 72);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.Filter = "txt files|*.txt|All files|*.*";
			// 
			// tbDiv
			// 
			this.tbDiv.Location = new System.Drawing.Point(8, 68);
			this.tbDiv.MaxLength = 1;
			this.tbDiv.Name = "tbDiv";
			this.tbDiv.Size = new System.Drawing.Size(28, 20);
			this.tbDiv.TabIndex = 5;
			this.tbDiv.Text = ";";
			this.tbDiv.TextChanged += new System.EventHandler(this.tb_TextChanged);
			// 
			// lbDiv
			// 
			this.lbDiv.AutoSize = true;
			this.lbDiv.Location = new System.Drawing.Point(8, 52);
			this.lbDiv.Name = "lbDiv";
			this.lbDiv.Size = new System.Drawing.Size(137, 13);
			this.lbDiv.TabIndex = 4;
			this.lbDiv.Text = "Разделитель параметров";
			// 
			// dlgSaveFile
			// 
			this.dlgSaveFile.Filter = "txt files|*.txt|All files|*.*";
			// 
			// cbXY
			// 
			this.cbXY.AutoSize = true;
			this.cbXY.Location = new System.Drawing.Point(11, 52);
			this.cbXY.Name = "cbXY";
			this.cbXY.Size = new System.Drawing.Size(115, 17);
			this.cbXY.TabIndex = 8;
			this.cbXY.Text = "Поменять Х <-> Y";
			this.cbXY.UseVisualStyleBackColor = true;
			// 
			// FormImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(454, 102);
			this.Controls.Add(this.cbXY);
			this.Controls.Add(this.tbDiv);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnOMSDesc);
			this.Controls.Add(this.tbOMSDesc);
			this.Controls.Add(this.lbDiv);
			this.Controls.Add(this.lbOMSDesc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Импорт пунктов ОМС";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ImportOMSDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
	}
}
