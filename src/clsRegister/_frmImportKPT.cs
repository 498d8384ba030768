/*
 * A modal dialog that lets the user choose which cadastral numbers to take from an import, in six
 * categories, and which graphics file each category's geometry should go into. The caller fills
 * the six checkbox lists and file pickers through InitData, shows the form, and after the OK
 * button closes it reads the checked numbers through the Get methods and the file choices through
 * the Import properties. Each tab pairs a list with select-all and clear-all buttons and a file
 * picker. A search box above the tabs moves the selection to the first matching number in
 * whichever list is on the current tab. All state lives in the controls themselves; the form keeps
 * no separate copy.
 */
namespace clsRegister
{
    using alvaVel;
    using kiCommonType;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class _frmImportKPT : Form
    {
        private Button btnBoundClear;
        private Button btnBoundSelect;
        private Button btnKvartalClear;
        private Button btnKvartalSelect;
        private Button btnOKSClear;
        private Button btnOKSSelect;
        private Button btnOMSClear;
        private Button btnOMSSelect;
        private Button btnParcelClear;
        private Button btnParcelSelect;
        private Button btnZoneClear;
        private Button btnZoneSelect;
        private Button button1;
        private Button button2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        /// <summary>
        /// Designer container, released in Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private ListView listBound;
        private ListView listKvartal;
        private ListView listOKS;
        private ListView listOMS;
        private ListView listParcel;
        private ListView listZone;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private TabControl tbZU;
        private TabPage tbBound;
        private TabPage tbKvartal;
        private TabPage tbOKC;
        private TabPage tbOMC;
        private TabPage tbParcel;
        private TabPage tbZone;
        /// <summary>
        /// Search text read by button2_Click_1; the search does nothing while it is empty.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// One file picker per tab. Its ucTextValue holds the target path and its ucSelect decides,
        /// together with a non-empty path, whether the matching Import property reports true.
        /// </summary>
        private ucTextFileCheck ucImportBound;
        private ucTextFileCheck ucImportKvartal;
        private ucTextFileCheck ucImportOKS;
        private ucTextFileCheck ucImportOMS;
        private ucTextFileCheck ucImportParcel;
        private ucTextFileCheck ucImportZone;

        public _frmImportKPT()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each clear or select handler touches only its own tab's list and sets Checked, not
        /// Selected. The Get methods read Checked, so these handlers change what the caller
        /// receives.
        /// </summary>
        private void btnBoundClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listBound.Items)
            {
                item.Checked = false;
            }
        }

        private void btnBoundSelect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listBound.Items)
            {
                item.Checked = true;
            }
        }

        private void btnKvartalClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listKvartal.Items)
            {
                item.Checked = false;
            }
        }

        private void btnKvartalSelect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listKvartal.Items)
            {
                item.Checked = true;
            }
        }

        private void btnOKSClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listOKS.Items)
            {
                item.Checked = false;
            }
        }

        private void btnOKSSelect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listOKS.Items)
            {
                item.Checked = true;
            }
        }

        private void btnOMSClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listOMS.Items)
            {
                item.Checked = false;
            }
        }

        private void btnOMSSelect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listOMS.Items)
            {
                item.Checked = true;
            }
        }

        private void btnZoneClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listZone.Items)
            {
                item.Checked = false;
            }
        }

        private void btnZoneSelect_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listZone.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Wired to btnParcelSelect in InitializeComponent, so it is the parcel tab's select-all
        /// despite the name.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listParcel.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Search handler for button2. It picks the list on the current tab, walks it in order and
        /// compares upper-cased text as a substring. For example, "0101" matches "50:01:0101001:5".
        /// The first hit is selected and scrolled to the top, and the list gets focus; items before
        /// it are deselected.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (this.textBox1.Text != string.Empty)
            {
                ListView listView = null;
                // Only one page can be selected, so at most one branch assigns; listView stays
                // null only if no tab is selected.
                if (this.tbZU.SelectedTab == this.tbParcel)
                {
                    listView = this.listParcel;
                }
                if (this.tbZU.SelectedTab == this.tbOKC)
                {
                    listView = this.listOKS;
                }
                if (this.tbZU.SelectedTab == this.tbKvartal)
                {
                    listView = this.listKvartal;
                }
                if (this.tbZU.SelectedTab == this.tbZone)
                {
                    listView = this.listZone;
                }
                if (this.tbZU.SelectedTab == this.tbBound)
                {
                    listView = this.listBound;
                }
                if (this.tbZU.SelectedTab == this.tbOMC)
                {
                    listView = this.listOMS;
                }
                if (listView != null)
                {
                    foreach (ListViewItem item in listView.Items)
                    {
                        // Upper-casing both sides makes the match case-insensitive under the
                        // current culture.
                        if (item.Text.ToUpper().Contains(this.textBox1.Text.ToUpper()))
                        {
                            item.Selected = true;
                            // TopItem scrolls the list so the match is the first visible row.
                            listView.TopItem = item;
                            listView.Focus();
                            // Returning stops the walk at the first hit, so later matches are
                            // never reached by a single click.
                            return;
                        }
                        item.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to btnParcelClear, so it is the parcel tab's clear-all.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listParcel.Items)
            {
                item.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Docking is resolved from the last-added control backwards, so each
        /// Fill control is added before its docked siblings. In every bottom panel the select
        /// button, added last, docks first at x=0, clear docks next at x=90, and the picker fills
        /// from x=180. On the form, panel1 (bottom, holding the OK button) and panel8 (top, search)
        /// dock before the tab control fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.btnParcelClear = new Button();
            this.btnParcelSelect = new Button();
            this.listParcel = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.tbZU = new TabControl();
            this.tbParcel = new TabPage();
            this.panel3 = new Panel();
            this.ucImportParcel = new ucTextFileCheck();
            this.tbOKC = new TabPage();
            this.listOKS = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.panel2 = new Panel();
            this.ucImportOKS = new ucTextFileCheck();
            this.btnOKSClear = new Button();
            this.btnOKSSelect = new Button();
            this.tbKvartal = new TabPage();
            this.listKvartal = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.panel4 = new Panel();
            this.ucImportKvartal = new ucTextFileCheck();
            this.btnKvartalClear = new Button();
            this.btnKvartalSelect = new Button();
            this.tbZone = new TabPage();
            this.listZone = new ListView();
            this.columnHeader4 = new ColumnHeader();
            this.panel5 = new Panel();
            this.ucImportZone = new ucTextFileCheck();
            this.btnZoneClear = new Button();
            this.btnZoneSelect = new Button();
            this.tbBound = new TabPage();
            this.listBound = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.panel6 = new Panel();
            this.ucImportBound = new ucTextFileCheck();
            this.btnBoundClear = new Button();
            this.btnBoundSelect = new Button();
            this.tbOMC = new TabPage();
            this.listOMS = new ListView();
            this.columnHeader6 = new ColumnHeader();
            this.panel7 = new Panel();
            this.ucImportOMS = new ucTextFileCheck();
            this.btnOMSClear = new Button();
            this.btnOMSSelect = new Button();
            this.panel8 = new Panel();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.panel1.SuspendLayout();
            this.tbZU.SuspendLayout();
            this.tbParcel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tbOKC.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tbKvartal.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tbZone.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tbBound.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tbOMC.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x1a3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x317, 0x23);
            this.panel1.TabIndex = 0;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(0x2c9, 6);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = "Выбрать";
            this.button1.UseVisualStyleBackColor = true;
            this.btnParcelClear.Dock = DockStyle.Left;
            this.btnParcelClear.Location = new Point(90, 0);
            this.btnParcelClear.Name = "btnParcelClear";
            this.btnParcelClear.Size = new Size(90, 0x16);
            this.btnParcelClear.TabIndex = 2;
            this.btnParcelClear.Text = "Очистить все";
            this.btnParcelClear.UseVisualStyleBackColor = true;
            this.btnParcelClear.Click += new EventHandler(this.button3_Click);
            this.btnParcelSelect.Dock = DockStyle.Left;
            this.btnParcelSelect.Location = new Point(0, 0);
            this.btnParcelSelect.Name = "btnParcelSelect";
            this.btnParcelSelect.Size = new Size(90, 0x16);
            this.btnParcelSelect.TabIndex = 1;
            this.btnParcelSelect.Text = "Выделить все";
            this.btnParcelSelect.UseVisualStyleBackColor = true;
            this.btnParcelSelect.Click += new EventHandler(this.button2_Click);
            this.listParcel.CheckBoxes = true;
            this.listParcel.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listParcel.Dock = DockStyle.Fill;
            this.listParcel.FullRowSelect = true;
            this.listParcel.HideSelection = false;
            this.listParcel.Location = new Point(3, 3);
            this.listParcel.Name = "listParcel";
            this.listParcel.Size = new Size(0x309, 0x154);
            this.listParcel.TabIndex = 2;
            this.listParcel.UseCompatibleStateImageBehavior = false;
            this.listParcel.View = View.Details;
            this.columnHeader1.Text = "Кадастровый номер";
            this.columnHeader1.Width = 0x2e9;
            this.tbZU.Controls.Add(this.tbParcel);
            this.tbZU.Controls.Add(this.tbOKC);
            this.tbZU.Controls.Add(this.tbKvartal);
            this.tbZU.Controls.Add(this.tbZone);
            this.tbZU.Controls.Add(this.tbBound);
            this.tbZU.Controls.Add(this.tbOMC);
            this.tbZU.Dock = DockStyle.Fill;
            this.tbZU.Location = new Point(0, 0x19);
            this.tbZU.Name = "tbZU";
            this.tbZU.SelectedIndex = 0;
            this.tbZU.Size = new Size(0x317, 0x18a);
            this.tbZU.TabIndex = 3;
            this.tbParcel.BackColor = SystemColors.ButtonFace;
            this.tbParcel.Controls.Add(this.listParcel);
            this.tbParcel.Controls.Add(this.panel3);
            this.tbParcel.Location = new Point(4, 0x16);
            this.tbParcel.Name = "tbParcel";
            this.tbParcel.Padding = new Padding(3);
            this.tbParcel.Size = new Size(0x30f, 360);
            this.tbParcel.TabIndex = 0;
            this.tbParcel.Text = "Земельные участки";
            this.panel3.Controls.Add(this.ucImportParcel);
            this.panel3.Controls.Add(this.btnParcelClear);
            this.panel3.Controls.Add(this.btnParcelSelect);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(3, 0x157);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x309, 0x16);
            this.panel3.TabIndex = 3;
            this.ucImportParcel.ucChanged = false;
            this.ucImportParcel.ucNullable = true;
            this.ucImportParcel.ucOK = false;
            this.ucImportParcel.ucSelect = false;
            this.ucImportParcel.ucTextLabel = "Импорт графики в слой";
            this.ucImportParcel.ucTextOnly = false;
            this.ucImportParcel.ucTextValue = "";
            this.ucImportParcel.ucValue = -1L;
            this.ucImportParcel.ucWidthLabel = 0x93;
            this.ucImportParcel.Dock = DockStyle.Fill;
            this.ucImportParcel.Location = new Point(180, 0);
            this.ucImportParcel.MaximumSize = new Size(0x7d0, 0x18);
            this.ucImportParcel.MinimumSize = new Size(150, 0x18);
            this.ucImportParcel.Name = "ucImportParcel";
            this.ucImportParcel.Padding = new Padding(5, 0, 0, 0);
            this.ucImportParcel.Size = new Size(0x255, 0x18);
            this.ucImportParcel.TabIndex = 3;
            this.tbOKC.BackColor = SystemColors.ButtonFace;
            this.tbOKC.Controls.Add(this.listOKS);
            this.tbOKC.Controls.Add(this.panel2);
            this.tbOKC.Location = new Point(4, 0x16);
            this.tbOKC.Name = "tbOKC";
            this.tbOKC.Padding = new Padding(3);
            this.tbOKC.Size = new Size(0x30f, 360);
            this.tbOKC.TabIndex = 1;
            this.tbOKC.Text = "ОКС";
            this.listOKS.CheckBoxes = true;
            this.listOKS.Columns.AddRange(new ColumnHeader[] { this.columnHeader2 });
            this.listOKS.Dock = DockStyle.Fill;
            this.listOKS.FullRowSelect = true;
            this.listOKS.HideSelection = false;
            this.listOKS.Location = new Point(3, 3);
            this.listOKS.Name = "listOKS";
            this.listOKS.Size = new Size(0x309, 0x154);
            this.listOKS.TabIndex = 5;
            this.listOKS.UseCompatibleStateImageBehavior = false;
            this.listOKS.View = View.Details;
            this.columnHeader2.Text = "Кадастровый номер";
            this.columnHeader2.Width = 0x2e9;
            this.panel2.Controls.Add(this.ucImportOKS);
            this.panel2.Controls.Add(this.btnOKSClear);
            this.panel2.Controls.Add(this.btnOKSSelect);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(3, 0x157);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x309, 0x16);
            this.panel2.TabIndex = 4;
            this.ucImportOKS.ucChanged = false;
            this.ucImportOKS.ucNullable = true;
            this.ucImportOKS.ucOK = false;
            this.ucImportOKS.ucSelect = false;
            this.ucImportOKS.ucTextLabel = "Импорт графики в слой";
            this.ucImportOKS.ucTextOnly = false;
            this.ucImportOKS.ucTextValue = "";
            this.ucImportOKS.ucValue = -1L;
            this.ucImportOKS.ucWidthLabel = 0x93;
            this.ucImportOKS.Dock = DockStyle.Fill;
            this.ucImportOKS.Location = new Point(180, 0);
            this.ucImportOKS.MaximumSize = new Size(0x7d0, 0x18);
            this.ucImportOKS.MinimumSize = new Size(150, 0x18);
            this.ucImportOKS.Name = "ucImportOKS";
            this.ucImportOKS.Padding = new Padding(5, 0, 0, 0);
            this.ucImportOKS.Size = new Size(0x255, 0x18);
            this.ucImportOKS.TabIndex = 4;
            this.btnOKSClear.Dock = DockStyle.Left;
            this.btnOKSClear.Location = new Point(90, 0);
            this.btnOKSClear.Name = "btnOKSClear";
            this.btnOKSClear.Size = new Size(90, 0x16);
            this.btnOKSClear.TabIndex = 2;
            this.btnOKSClear.Text = "Очистить все";
            this.btnOKSClear.UseVisualStyleBackColor = true;
            this.btnOKSClear.Click += new EventHandler(this.btnOKSClear_Click);
            this.btnOKSSelect.Dock = DockStyle.Left;
            this.btnOKSSelect.Location = new Point(0, 0);
            this.btnOKSSelect.Name = "btnOKSSelect";
            this.btnOKSSelect.Size = new Size(90, 0x16);
            this.btnOKSSelect.TabIndex = 1;
            this.btnOKSSelect.Text = "Выделить все";
            this.btnOKSSelect.UseVisualStyleBackColor = true;
            this.btnOKSSelect.Click += new EventHandler(this.btnOKSSelect_Click);
            this.tbKvartal.BackColor = SystemColors.ButtonFace;
            this.tbKvartal.Controls.Add(this.listKvartal);
            this.tbKvartal.Controls.Add(this.panel4);
            this.tbKvartal.Location = new Point(4, 0x16);
            this.tbKvartal.Name = "tbKvartal";
            this.tbKvartal.Padding = new Padding(3);
            this.tbKvartal.Size = new Size(0x30f, 360);
            this.tbKvartal.TabIndex = 2;
            this.tbKvartal.Text = "Кадастровые кварталы";
            this.listKvartal.CheckBoxes = true;
            this.listKvartal.Columns.AddRange(new ColumnHeader[] { this.columnHeader3 });
            this.listKvartal.Dock = DockStyle.Fill;
            this.listKvartal.FullRowSelect = true;
            this.listKvartal.HideSelection = false;
            this.listKvartal.Location = new Point(3, 3);
            this.listKvartal.Name = "listKvartal";
            this.listKvartal.Size = new Size(0x309, 0x154);
            this.listKvartal.TabIndex = 5;
            this.listKvartal.UseCompatibleStateImageBehavior = false;
            this.listKvartal.View = View.Details;
            this.columnHeader3.Text = "Кадастровый номер";
            this.columnHeader3.Width = 0x2e9;
            this.panel4.Controls.Add(this.ucImportKvartal);
            this.panel4.Controls.Add(this.btnKvartalClear);
            this.panel4.Controls.Add(this.btnKvartalSelect);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(3, 0x157);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x309, 0x16);
            this.panel4.TabIndex = 4;
            this.ucImportKvartal.ucChanged = false;
            this.ucImportKvartal.ucNullable = true;
            this.ucImportKvartal.ucOK = false;
            this.ucImportKvartal.ucSelect = false;
            this.ucImportKvartal.ucTextLabel = "Импорт графики в слой";
            this.ucImportKvartal.ucTextOnly = false;
            this.ucImportKvartal.ucTextValue = "";
            this.ucImportKvartal.ucValue = -1L;
            this.ucImportKvartal.ucWidthLabel = 0x93;
            this.ucImportKvartal.Dock = DockStyle.Fill;
            this.ucImportKvartal.Location = new Point(180, 0);
            this.ucImportKvartal.MaximumSize = new Size(0x7d0, 0x18);
            this.ucImportKvartal.MinimumSize = new Size(150, 0x18);
            this.ucImportKvartal.Name = "ucImportKvartal";
            this.ucImportKvartal.Padding = new Padding(5, 0, 0, 0);
            this.ucImportKvartal.Size = new Size(0x255, 0x18);
            this.ucImportKvartal.TabIndex = 4;
            this.btnKvartalClear.Dock = DockStyle.Left;
            this.btnKvartalClear.Location = new Point(90, 0);
            this.btnKvartalClear.Name = "btnKvartalClear";
            this.btnKvartalClear.Size = new Size(90, 0x16);
            this.btnKvartalClear.TabIndex = 2;
            this.btnKvartalClear.Text = "Очистить все";
            this.btnKvartalClear.UseVisualStyleBackColor = true;
            this.btnKvartalClear.Click += new EventHandler(this.btnKvartalClear_Click);
            this.btnKvartalSelect.Dock = DockStyle.Left;
            this.btnKvartalSelect.Location = new Point(0, 0);
            this.btnKvartalSelect.Name = "btnKvartalSelect";
            this.btnKvartalSelect.Size = new Size(90, 0x16);
            this.btnKvartalSelect.TabIndex = 1;
            this.btnKvartalSelect.Text = "Выделить все";
            this.btnKvartalSelect.UseVisualStyleBackColor = true;
            this.btnKvartalSelect.Click += new EventHandler(this.btnKvartalSelect_Click);
            this.tbZone.BackColor = SystemColors.ButtonFace;
            this.tbZone.Controls.Add(this.listZone);
            this.tbZone.Controls.Add(this.panel5);
            this.tbZone.Location = new Point(4, 0x16);
            this.tbZone.Name = "tbZone";
            this.tbZone.Padding = new Padding(3);
            this.tbZone.Size = new Size(0x30f, 360);
            this.tbZone.TabIndex = 3;
            this.tbZone.Text = "Территориальные зоны";
            this.listZone.CheckBoxes = true;
            this.listZone.Columns.AddRange(new ColumnHeader[] { this.columnHeader4 });
            this.listZone.Dock = DockStyle.Fill;
            this.listZone.FullRowSelect = true;
            this.listZone.HideSelection = false;
            this.listZone.Location = new Point(3, 3);
            this.listZone.Name = "listZone";
            this.listZone.Size = new Size(0x309, 0x154);
            this.listZone.TabIndex = 5;
            this.listZone.UseCompatibleStateImageBehavior = false;
            this.listZone.View = View.Details;
            this.columnHeader4.Text = "Кадастровый номер";
            this.columnHeader4.Width = 0x2e9;
            this.panel5.Controls.Add(this.ucImportZone);
            this.panel5.Controls.Add(this.btnZoneClear);
            this.panel5.Controls.Add(this.btnZoneSelect);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(3, 0x157);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x309, 0x16);
            this.panel5.TabIndex = 4;
            this.ucImportZone.ucChanged = false;
            this.ucImportZone.ucNullable = true;
            this.ucImportZone.ucOK = false;
            this.ucImportZone.ucSelect = false;
            this.ucImportZone.ucTextLabel = "Импорт графики в слой";
            this.ucImportZone.ucTextOnly = false;
            this.ucImportZone.ucTextValue = "";
            this.ucImportZone.ucValue = -1L;
            this.ucImportZone.ucWidthLabel = 0x93;
            this.ucImportZone.Dock = DockStyle.Fill;
            this.ucImportZone.Location = new Point(180, 0);
            this.ucImportZone.MaximumSize = new Size(0x7d0, 0x18);
            this.ucImportZone.MinimumSize = new Size(150, 0x18);
            this.ucImportZone.Name = "ucImportZone";
            this.ucImportZone.Padding = new Padding(5, 0, 0, 0);
            this.ucImportZone.Size = new Size(0x255, 0x18);
            this.ucImportZone.TabIndex = 4;
            this.btnZoneClear.Dock = DockStyle.Left;
            this.btnZoneClear.Location = new Point(90, 0);
            this.btnZoneClear.Name = "btnZoneClear";
            this.btnZoneClear.Size = new Size(90, 0x16);
            this.btnZoneClear.TabIndex = 2;
            this.btnZoneClear.Text = "Очистить все";
            this.btnZoneClear.UseVisualStyleBackColor = true;
            this.btnZoneClear.Click += new EventHandler(this.btnZoneClear_Click);
            this.btnZoneSelect.Dock = DockStyle.Left;
            this.btnZoneSelect.Location = new Point(0, 0);
            this.btnZoneSelect.Name = "btnZoneSelect";
            this.btnZoneSelect.Size = new Size(90, 0x16);
            this.btnZoneSelect.TabIndex = 1;
            this.btnZoneSelect.Text = "Выделить все";
            this.btnZoneSelect.UseVisualStyleBackColor = true;
            this.btnZoneSelect.Click += new EventHandler(this.btnZoneSelect_Click);
            this.tbBound.BackColor = SystemColors.ButtonFace;
            this.tbBound.Controls.Add(this.listBound);
            this.tbBound.Controls.Add(this.panel6);
            this.tbBound.Location = new Point(4, 0x16);
            this.tbBound.Name = "tbBound";
            this.tbBound.Padding = new Padding(3);
            this.tbBound.Size = new Size(0x30f, 360);
            this.tbBound.TabIndex = 4;
            this.tbBound.Text = "Границы МО";
            this.listBound.CheckBoxes = true;
            this.listBound.Columns.AddRange(new ColumnHeader[] { this.columnHeader5 });
            this.listBound.Dock = DockStyle.Fill;
            this.listBound.FullRowSelect = true;
            this.listBound.HideSelection = false;
            this.listBound.Location = new Point(3, 3);
            this.listBound.Name = "listBound";
            this.listBound.Size = new Size(0x309, 0x154);
            this.listBound.TabIndex = 5;
            this.listBound.UseCompatibleStateImageBehavior = false;
            this.listBound.View = View.Details;
            this.columnHeader5.Text = "Кадастровый номер";
            this.columnHeader5.Width = 0x2e9;
            this.panel6.Controls.Add(this.ucImportBound);
            this.panel6.Controls.Add(this.btnBoundClear);
            this.panel6.Controls.Add(this.btnBoundSelect);
            this.panel6.Dock = DockStyle.Bottom;
            this.panel6.Location = new Point(3, 0x157);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(0x309, 0x16);
            this.panel6.TabIndex = 4;
            this.ucImportBound.ucChanged = false;
            this.ucImportBound.ucNullable = true;
            this.ucImportBound.ucOK = false;
            this.ucImportBound.ucSelect = false;
            this.ucImportBound.ucTextLabel = "Импорт графики в слой";
            this.ucImportBound.ucTextOnly = false;
            this.ucImportBound.ucTextValue = "";
            this.ucImportBound.ucValue = -1L;
            this.ucImportBound.ucWidthLabel = 0x93;
            this.ucImportBound.Dock = DockStyle.Fill;
            this.ucImportBound.Location = new Point(180, 0);
            this.ucImportBound.MaximumSize = new Size(0x7d0, 0x18);
            this.ucImportBound.MinimumSize = new Size(150, 0x18);
            this.ucImportBound.Name = "ucImportBound";
            this.ucImportBound.Padding = new Padding(5, 0, 0, 0);
            this.ucImportBound.Size = new Size(0x255, 0x18);
            this.ucImportBound.TabIndex = 4;
            this.btnBoundClear.Dock = DockStyle.Left;
            this.btnBoundClear.Location = new Point(90, 0);
            this.btnBoundClear.Name = "btnBoundClear";
            this.btnBoundClear.Size = new Size(90, 0x16);
            this.btnBoundClear.TabIndex = 2;
            this.btnBoundClear.Text = "Очистить все";
            this.btnBoundClear.UseVisualStyleBackColor = true;
            this.btnBoundClear.Click += new EventHandler(this.btnBoundClear_Click);
            this.btnBoundSelect.Dock = DockStyle.Left;
            this.btnBoundSelect.Location = new Point(0, 0);
            this.btnBoundSelect.Name = "btnBoundSelect";
            this.btnBoundSelect.Size = new Size(90, 0x16);
            this.btnBoundSelect.TabIndex = 1;
            this.btnBoundSelect.Text = "Выделить все";
            this.btnBoundSelect.UseVisualStyleBackColor = true;
            this.btnBoundSelect.Click += new EventHandler(this.btnBoundSelect_Click);
            this.tbOMC.BackColor = SystemColors.ButtonFace;
            this.tbOMC.Controls.Add(this.listOMS);
            this.tbOMC.Controls.Add(this.panel7);
            this.tbOMC.Location = new Point(4, 0x16);
            this.tbOMC.Name = "tbOMC";
            this.tbOMC.Padding = new Padding(3);
            this.tbOMC.Size = new Size(0x30f, 360);
            this.tbOMC.TabIndex = 5;
            this.tbOMC.Text = "Пункты ОМС";
            this.listOMS.CheckBoxes = true;
            this.listOMS.Columns.AddRange(new ColumnHeader[] { this.columnHeader6 });
            this.listOMS.Dock = DockStyle.Fill;
            this.listOMS.FullRowSelect = true;
            this.listOMS.HideSelection = false;
            this.listOMS.Location = new Point(3, 3);
            this.listOMS.Name = "listOMS";
            this.listOMS.Size = new Size(0x309, 0x154);
            this.listOMS.TabIndex = 5;
            this.listOMS.UseCompatibleStateImageBehavior = false;
            this.listOMS.View = View.Details;
            this.columnHeader6.Text = "Кадастровый номер";
            this.columnHeader6.Width = 0x2e9;
            this.panel7.Controls.Add(this.ucImportOMS);
            this.panel7.Controls.Add(this.btnOMSClear);
            this.panel7.Controls.Add(this.btnOMSSelect);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(3, 0x157);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(0x309, 0x16);
            this.panel7.TabIndex = 4;
            this.ucImportOMS.ucChanged = false;
            this.ucImportOMS.ucNullable = true;
            this.ucImportOMS.ucOK = false;
            this.ucImportOMS.ucSelect = false;
            this.ucImportOMS.ucTextLabel = "Импорт графики в слой";
            this.ucImportOMS.ucTextOnly = false;
            this.ucImportOMS.ucTextValue = "";
            this.ucImportOMS.ucValue = -1L;
            this.ucImportOMS.ucWidthLabel = 0x93;
            this.ucImportOMS.Dock = DockStyle.Fill;
            this.ucImportOMS.Location = new Point(180, 0);
            this.ucImportOMS.MaximumSize = new Size(0x7d0, 0x18);
            this.ucImportOMS.MinimumSize = new Size(150, 0x18);
            this.ucImportOMS.Name = "ucImportOMS";
            this.ucImportOMS.Padding = new Padding(5, 0, 0, 0);
            this.ucImportOMS.Size = new Size(0x255, 0x18);
            this.ucImportOMS.TabIndex = 4;
            this.btnOMSClear.Dock = DockStyle.Left;
            this.btnOMSClear.Location = new Point(90, 0);
            this.btnOMSClear.Name = "btnOMSClear";
            this.btnOMSClear.Size = new Size(90, 0x16);
            this.btnOMSClear.TabIndex = 2;
            this.btnOMSClear.Text = "Очистить все";
            this.btnOMSClear.UseVisualStyleBackColor = true;
            this.btnOMSClear.Click += new EventHandler(this.btnOMSClear_Click);
            this.btnOMSSelect.Dock = DockStyle.Left;
            this.btnOMSSelect.Location = new Point(0, 0);
            this.btnOMSSelect.Name = "btnOMSSelect";
            this.btnOMSSelect.Size = new Size(90, 0x16);
            this.btnOMSSelect.TabIndex = 1;
            this.btnOMSSelect.Text = "Выделить все";
            this.btnOMSSelect.UseVisualStyleBackColor = true;
            this.btnOMSSelect.Click += new EventHandler(this.btnOMSSelect_Click);
            this.panel8.Controls.Add(this.button2);
            this.panel8.Controls.Add(this.textBox1);
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(0x317, 0x19);
            this.panel8.TabIndex = 4;
            this.button2.Location = new Point(0x135, 1);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4b, 0x17);
            this.button2.TabIndex = 1;
            this.button2.Text = "Найти";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click_1);
            this.textBox1.Location = new Point(3, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x130, 20);
            this.textBox1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x317, 0x1c6);
            base.Controls.Add(this.tbZU);
            base.Controls.Add(this.panel8);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "_frmImportKPT";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Импорт КПТ/выписки";
            this.panel1.ResumeLayout(false);
            this.tbZU.ResumeLayout(false);
            this.tbParcel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tbOKC.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tbKvartal.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tbZone.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tbBound.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tbOMC.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the contents of all six lists and pre-fills the pickers. Every array and file
        /// must be non-null, because foreach over a null array throws. Items start unchecked except
        /// as noted below.
        /// </summary>
        public void InitData(string[] Parcels, string[] OKSs, string[] Zones, string[] Kvartals, string[] OMSs, string[] Bounds, ALLFileInfoItem file)
        {
            this.listParcel.Items.Clear();
            foreach (string str in Parcels)
            {
                this.listParcel.Items.Add(str);
            }
            // Only parcels and OKS are pre-checked, and only for TYPE_HTML_TEXT files; the other
            // four lists always start unchecked.
            if (file.flType == ALLFileType.TYPE_HTML_TEXT)
            {
                foreach (ListViewItem item in this.listParcel.Items)
                {
                    item.Checked = true;
                }
            }
            this.listOKS.Items.Clear();
            foreach (string str2 in OKSs)
            {
                this.listOKS.Items.Add(str2);
            }
            if (file.flType == ALLFileType.TYPE_HTML_TEXT)
            {
                foreach (ListViewItem item2 in this.listOKS.Items)
                {
                    item2.Checked = true;
                }
            }
            this.listZone.Items.Clear();
            foreach (string str3 in Zones)
            {
                this.listZone.Items.Add(str3);
            }
            this.listKvartal.Items.Clear();
            foreach (string str4 in Kvartals)
            {
                this.listKvartal.Items.Add(str4);
            }
            this.listOMS.Items.Clear();
            foreach (string str5 in OMSs)
            {
                this.listOMS.Items.Add(str5);
            }
            this.listBound.Items.Clear();
            foreach (string str6 in Bounds)
            {
                this.listBound.Items.Add(str6);
            }
            // The path is plain concatenation, so flDir must end with a directory separator;
            // "data\" gives "data\ЗУ_учтенные.TAB". When a file is absent, the picker keeps its
            // current value, which is the designer's "" on a fresh form.
            if (File.Exists($"{file.flDir}ЗУ_учтенные.TAB"))
            {
                this.ucImportParcel.ucTextValue = file.flDir + @"ЗУ_учтенные.TAB";
            }
            if (File.Exists($"{file.flDir}ОКС.tab"))
            {
                this.ucImportOKS.ucTextValue = file.flDir + @"ОКС.tab";
            }
            if (File.Exists($"{file.flDir}KK.tab"))
            {
                this.ucImportKvartal.ucTextValue = file.flDir + @"KK.tab";
            }
            if (File.Exists($"{file.flDir}Территориальные_зоны.TAB"))
            {
                this.ucImportZone.ucTextValue = file.flDir + @"Территориальные_зоны.TAB";
            }
            if (File.Exists($"{file.flDir}Границы.tab"))
            {
                this.ucImportBound.ucTextValue = file.flDir + @"Границы.tab";
            }
            if (File.Exists($"{file.flDir}ОМС.TAB"))
            {
                this.ucImportOMS.ucTextValue = file.flDir + @"ОМС.TAB";
            }
            // For TYPE_ENCODE_DATA only the zone and boundary tabs remain. The zone tab is
            // selected before the other pages are removed, and later calls do not add the removed
            // pages back. Their lists are still filled, and the Get methods still read them.
            if (file.flType == ALLFileType.TYPE_ENCODE_DATA)
            {
                this.tbZU.SelectedTab = this.tbZone;
                this.tbZU.TabPages.Remove(this.tbOMC);
                this.tbZU.TabPages.Remove(this.tbKvartal);
                this.tbZU.TabPages.Remove(this.tbOKC);
                this.tbZU.TabPages.Remove(this.tbParcel);
            }
            else if (file.flType == ALLFileType.TYPE_HIST)
            {
                this.tbZU.SelectedTab = this.tbParcel;
            }
            else
            {
                // Every type other than TYPE_ENCODE_DATA and TYPE_HIST opens on the OKS tab.
                this.tbZU.SelectedTab = this.tbOKC;
            }
        }

        /// <summary>
        /// Like the other five Get methods, this returns the text of the checked items in list
        /// order. It returns an empty array when nothing is checked, including when the list is
        /// empty.
        /// </summary>
        public string[] GetBounds()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.listBound.CheckedItems)
            {
                list.Add(item.Text);
            }
            return list.ToArray();
        }

        public string[] GetKvartals()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.listKvartal.CheckedItems)
            {
                list.Add(item.Text);
            }
            return list.ToArray();
        }

        public string[] GetOKSs()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.listOKS.CheckedItems)
            {
                list.Add(item.Text);
            }
            return list.ToArray();
        }

        public string[] GetOMSs()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.listOMS.CheckedItems)
            {
                list.Add(item.Text);
            }
            return list.ToArray();
        }

        public string[] GetParcels()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.listParcel.CheckedItems)
            {
                list.Add(item.Text);
            }
            return list.ToArray();
        }

        public string[] GetZones()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.listZone.CheckedItems)
            {
                list.Add(item.Text);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Each Import property needs both the picker's ucSelect flag and a non-empty path. For
        /// example, ucSelect true with ucTextValue "" gives false, so nothing is imported into a
        /// layer whose file InitData did not find and the user did not enter.
        /// </summary>
        public bool ImportBound =>
            (this.ucImportBound.ucSelect && (this.ImportBoundFile != string.Empty));

        /// <summary>
        /// Returns the picker's current text as is; it is not checked against the file system here.
        /// </summary>
        public string ImportBoundFile =>
            this.ucImportBound.ucTextValue;

        public bool ImportKvartal =>
            (this.ucImportKvartal.ucSelect && (this.ImportKvartalFile != string.Empty));

        public string ImportKvartalFile =>
            this.ucImportKvartal.ucTextValue;

        public bool ImportOKS =>
            (this.ucImportOKS.ucSelect && (this.ImportOKSFile != string.Empty));

        public string ImportOKSFile =>
            this.ucImportOKS.ucTextValue;

        public bool ImportOMS =>
            (this.ucImportOMS.ucSelect && (this.ImportOMSFile != string.Empty));

        public string ImportOMSFile =>
            this.ucImportOMS.ucTextValue;

        public bool ImportParcel =>
            (this.ucImportParcel.ucSelect && (this.ImportParcelFile != string.Empty));

        public string ImportParcelFile =>
            this.ucImportParcel.ucTextValue;

        public bool ImportZone =>
            (this.ucImportZone.ucSelect && (this.ImportZoneFile != string.Empty));

        public string ImportZoneFile =>
            this.ucImportZone.ucTextValue;
    }
}
