/*
 * A WinForms control for editing a line style: a line-type list, a width spinner and a colour
 * swatch that opens a colour dialog. LineType, LineWidth and LineColor read and write those
 * controls directly. User edits raise StyleChanged, and picking a type first raises ChangedEvent
 * with the new grLineType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace clsMapView
{
    /// <summary>
    /// Стиль линии для рисования и для выбранной линии: тип, толщина, цвет. Список типов идет в
    /// порядке grLineType, как cbLineType в frmLineStyle.
    /// </summary>
    public class ucLine : UserControl
    {
        public delegate void StyleChangedEvent(object sender, grLineType lineType);

        // смена типа линии
        public event StyleChangedEvent ChangedEvent;
        // смена любого параметра стиля
        public event EventHandler StyleChanged;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbLine;
        private Label label1;
        private ComboBox cbLineType;
        private Label label2;
        private NumericUpDown nuWidth;
        private Label label3;
        private Panel pColor;
        private ColorDialog dlgColor;

        public ucLine()
        {
            InitializeComponent();
            // Selecting index 0 here means the LineType getter never casts -1. This already raises
            // both events, but no handler can be attached yet.
            cbLineType.SelectedIndex = 0;
        }

        public override string Text
        {
            get { return gbLine.Text; }
            set { gbLine.Text = value; }
        }

        public grLineType LineType
        {
            get { return (grLineType)cbLineType.SelectedIndex; }
            // Values past the last item are ignored and the current type stays. A set that changes
            // the index raises ChangedEvent and StyleChanged, just as a user pick does.
            set { if ((int)value < cbLineType.Items.Count) cbLineType.SelectedIndex = (int)value; }
        }

        public float LineWidth
        {
            get { return Convert.ToSingle(nuWidth.Value); }
            // The spinner has Minimum 1, so a width below 1 or above its Maximum makes
            // NumericUpDown throw. A width that changes the value raises StyleChanged.
            set { nuWidth.Value = Convert.ToDecimal(value); }
        }

        public Color LineColor
        {
            get { return pColor.BackColor; }
            // Unlike the other setters this raises no event, because only pColor_Click calls
            // OnStyleChanged.
            set { pColor.BackColor = value; }
        }

        private void OnStyleChanged()
        {
            if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
        }

        private void cbLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangedEvent != null) ChangedEvent(this, LineType);
            OnStyleChanged();
        }

        private void nuWidth_ValueChanged(object sender, EventArgs e)
        {
            OnStyleChanged();
        }

        private void pColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour. On Cancel the colour stays and no event is
            // raised.
            dlgColor.Color = pColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                pColor.BackColor = dlgColor.Color;
                OnStyleChanged();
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
            this.gbLine = new GroupBox();
            this.label1 = new Label();
            this.cbLineType = new ComboBox();
            this.label2 = new Label();
            this.nuWidth = new NumericUpDown();
            this.label3 = new Label();
            this.pColor = new Panel();
            this.dlgColor = new ColorDialog();
            this.gbLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // gbLine
            // 
            this.gbLine.Controls.Add(this.label1);
            this.gbLine.Controls.Add(this.cbLineType);
            this.gbLine.Controls.Add(this.label2);
            this.gbLine.Controls.Add(this.nuWidth);
            this.gbLine.Controls.Add(this.label3);
            this.gbLine.Controls.Add(this.pColor);
            this.gbLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbLine.Location = new Point(0, 0);
            this.gbLine.Size = new Size(226, 73);
            this.gbLine.Name = "gbLine";
            this.gbLine.TabStop = false;
            this.gbLine.Text = "Новый объект";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Text = "Тип";
            // 
            // cbLineType
            // 
            this.cbLineType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLineType.Items.AddRange(new object[] { "Сплошная", "Пунктирная", "Подпись", "Капитальная стена", "Перегородка", "Окно в капитальной стене", "Дверь в капитальной стене", "Окно в перегородке", "Дверь в перегородке", "Линия балкона/лоджии", "Застекленная дверь" });
            this.cbLineType.Location = new Point(40, 16);
            this.cbLineType.Name = "cbLineType";
            this.cbLineType.Size = new Size(180, 21);
            this.cbLineType.TabIndex = 0;
            this.cbLineType.SelectedIndexChanged += new EventHandler(this.cbLineType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Толщина";
            // 
            // nuWidth
            // 
            this.nuWidth.DecimalPlaces = 1;
            this.nuWidth.Location = new Point(66, 45);
            this.nuWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nuWidth.Name = "nuWidth";
            this.nuWidth.Size = new Size(50, 20);
            this.nuWidth.TabIndex = 1;
            this.nuWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nuWidth.ValueChanged += new EventHandler(this.nuWidth_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(124, 47);
            this.label3.Name = "label3";
            this.label3.Text = "Цвет";
            // 
            // pColor
            // 
            this.pColor.BackColor = Color.Black;
            this.pColor.BorderStyle = BorderStyle.FixedSingle;
            this.pColor.Location = new Point(160, 45);
            this.pColor.Name = "pColor";
            this.pColor.Size = new Size(50, 18);
            this.pColor.Click += new EventHandler(this.pColor_Click);
            // 
            // ucLine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbLine);
            this.Name = "ucLine";
            this.Size = new Size(226, 73);
            this.gbLine.ResumeLayout(false);
            this.gbLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuWidth)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
