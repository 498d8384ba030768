/*
 * Builds the band dialog's layout: two radio buttons for the mode, one fixed-value box, five
 * length and value rows plus a sixth value, a checkbox, and Save and Cancel buttons. SetupValueBox
 * gives each of the twelve ucText boxes the same double type and the same handler, so any edit
 * re-runs validation. Save and Cancel close the form through their DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using xmlControl;

namespace velriTo {
	public partial class frmSelectSKP : Form {
		Panel panel1;
		private Panel panel2;
		private Button btnSave;
		private Button btnCancel;
		Label label1;
		RadioButton rbDiap;
		RadioButton rbFix;
		Panel panel3;
		private ucText ucLen5;
		private ucText ucVal5;
		private ucText ucLen4;
		private ucText ucVal4;
		private ucText ucLen3;
		private ucText ucVal3;
		private ucText ucLen2;
		private ucText ucVal2;
		private ucText ucLen1;
		private ucText ucVal1;
		private ucText ucVal6;
		private ucText ucFix;
		private CheckBox cbSquare;
		private IContainer components = null;

		/// <summary>
		/// Only the disposing path releases components; the base call then disposes the form and
		/// its child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Common setup for all twelve value boxes: each holds a double and re-runs CheckData on
		/// every text change.
		/// </summary>
		private void SetupValueBox(ucText box, string name, Point location, Size minimumSize, Size size, int tabIndex, string label, int widthLabel) {
			box.Location = location;
			// The height cap keeps each box to a single 24-pixel row.
			box.MaximumSize = new Size(2000, 24);
			box.MinimumSize = minimumSize;
			box.Name = name;
			box.ParentControl = null;
			box.Size = size;
			box.TabIndex = tabIndex;
			box.ucChanged = true;
			box.ucCheckOK = true;
			box.ucClearButton = false;
			box.ucDataType = euDataType.dtDouble;
			box.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
			box.ucDoubleValue = 0D;
			box.ucIntValue = 0;
			box.ucLabelAlign = ContentAlignment.MiddleLeft;
			box.ucMask = "";
			// Both flags are set again for each mode by SelectChange once the constructor runs.
			box.ucNullable = false;
			box.ucOK = false;
			box.ucPassMask = false;
			box.ucReadOnly = false;
			box.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			box.ucTextLabel = label;
			box.ucTextValue = "";
			box.ucWidthLabel = widthLabel;
			// The handler is attached after the starting values are set, so those assignments
			// cannot call CheckData from here.
			box.TextChangedEvent += new gkoTextChangedEvent(this.ucFix_TextChangedEvent);
		}

		/// <summary>
		/// Boxes start empty here; the constructor fills them from settings right after.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new Panel();
			this.cbSquare = new CheckBox();
			this.ucFix = new ucText();
			this.panel3 = new Panel();
			this.ucVal6 = new ucText();
			this.ucLen5 = new ucText();
			this.ucVal5 = new ucText();
			this.ucLen4 = new ucText();
			this.ucVal4 = new ucText();
			this.ucLen3 = new ucText();
			this.ucVal3 = new ucText();
			this.ucLen2 = new ucText();
			this.ucVal2 = new ucText();
			this.ucLen1 = new ucText();
			this.ucVal1 = new ucText();
			this.label1 = new Label();
			this.rbDiap = new RadioButton();
			this.rbFix = new RadioButton();
			this.panel2 = new Panel();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cbSquare);
			this.panel1.Controls.Add(this.ucFix);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.rbDiap);
			this.panel1.Controls.Add(this.rbFix);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(432, 302);
			this.panel1.TabIndex = 0;
			// 
			// cbSquare
			// 
			this.cbSquare.AutoSize = true;
			this.cbSquare.Checked = true;
			this.cbSquare.CheckState = CheckState.Checked;
			this.cbSquare.Location = new Point(14, 268);
			this.cbSquare.Name = "cbSquare";
			this.cbSquare.Size = new Size(232, 17);
			this.cbSquare.TabIndex = 5;
			this.cbSquare.Text = "Сохранить расчетное значение площади";
			this.cbSquare.UseVisualStyleBackColor = true;
			// 
			// ucFix
			// 
			SetupValueBox(this.ucFix, "ucFix", new Point(279, 35), new Size(50, 24), new Size(132, 24), 4, "Значение, м", 70);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.ucVal6);
			this.panel3.Controls.Add(this.ucLen5);
			this.panel3.Controls.Add(this.ucVal5);
			this.panel3.Controls.Add(this.ucLen4);
			this.panel3.Controls.Add(this.ucVal4);
			this.panel3.Controls.Add(this.ucLen3);
			this.panel3.Controls.Add(this.ucVal3);
			this.panel3.Controls.Add(this.ucLen2);
			this.panel3.Controls.Add(this.ucVal2);
			this.panel3.Controls.Add(this.ucLen1);
			this.panel3.Controls.Add(this.ucVal1);
			this.panel3.Location = new Point(112, 65);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(302, 191);
			this.panel3.TabIndex = 3;
			// 
			// value boxes
			// 
			SetupValueBox(this.ucVal6, "ucVal6", new Point(167, 162), new Size(100, 24), new Size(132, 24), 15, "Значение, м", 70);
			SetupValueBox(this.ucLen5, "ucLen5", new Point(8, 132), new Size(100, 24), new Size(153, 24), 14, "Длина (менее), м", 95);
			SetupValueBox(this.ucVal5, "ucVal5", new Point(167, 132), new Size(100, 24), new Size(132, 24), 13, "Значение, м", 70);
			SetupValueBox(this.ucLen4, "ucLen4", new Point(8, 102), new Size(100, 24), new Size(153, 24), 12, "Длина (менее), м", 95);
			SetupValueBox(this.ucVal4, "ucVal4", new Point(167, 102), new Size(100, 24), new Size(132, 24), 11, "Значение, м", 70);
			SetupValueBox(this.ucLen3, "ucLen3", new Point(8, 72), new Size(100, 24), new Size(153, 24), 10, "Длина (менее), м", 95);
			SetupValueBox(this.ucVal3, "ucVal3", new Point(167, 72), new Size(100, 24), new Size(132, 24), 9, "Значение, м", 70);
			SetupValueBox(this.ucLen2, "ucLen2", new Point(8, 42), new Size(100, 24), new Size(153, 24), 8, "Длина (менее), м", 95);
			SetupValueBox(this.ucVal2, "ucVal2", new Point(167, 42), new Size(100, 24), new Size(132, 24), 7, "Значение, м", 70);
			SetupValueBox(this.ucLen1, "ucLen1", new Point(8, 12), new Size(100, 24), new Size(153, 24), 6, "Длина (менее), м", 95);
			SetupValueBox(this.ucVal1, "ucVal1", new Point(167, 12), new Size(100, 24), new Size(132, 24), 5, "Значение, м", 70);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(11, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(403, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Среднея квадратическая погрешность определения линейных измерений, ms";
			// 
			// rbDiap
			// 
			this.rbDiap.AutoSize = true;
			this.rbDiap.Location = new Point(14, 63);
			this.rbDiap.Name = "rbDiap";
			this.rbDiap.Size = new Size(95, 17);
			this.rbDiap.TabIndex = 1;
			this.rbDiap.Text = "Вычисляемая";
			this.rbDiap.UseVisualStyleBackColor = true;
			// 
			// rbFix
			// 
			this.rbFix.AutoSize = true;
			this.rbFix.Checked = true;
			this.rbFix.Location = new Point(14, 40);
			this.rbFix.Name = "rbFix";
			this.rbFix.Size = new Size(108, 17);
			this.rbFix.TabIndex = 0;
			this.rbFix.TabStop = true;
			this.rbFix.Text = "Фиксированная";
			this.rbFix.UseVisualStyleBackColor = true;
			this.rbFix.CheckedChanged += new EventHandler(this.rbFix_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnSave);
			this.panel2.Controls.Add(this.btnCancel);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 302);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(432, 26);
			this.panel2.TabIndex = 43;
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = DialogResult.OK;
			this.btnSave.Dock = DockStyle.Right;
			this.btnSave.Location = new Point(232, 0);
			this.btnSave.Margin = new Padding(0, 3, 3, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(100, 26);
			this.btnSave.TabIndex = 18;
			this.btnSave.Text = "Сохранить";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Dock = DockStyle.Right;
			this.btnCancel.Location = new Point(332, 0);
			this.btnCancel.Margin = new Padding(0, 3, 3, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(100, 26);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "Отменить";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmSelectSKP
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(432, 328);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "frmSelectSKP";
			this.Text = "Расчет СКП";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
