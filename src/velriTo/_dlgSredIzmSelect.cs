/*
 * Shows a modal list of measuring instruments so one can be picked for a file. The list comes from
 * itSredIzmItem.GetSredIzmList, with items marked NotUse left out, and the row matching a
 * passed-in record starts selected. The caller sets File and, when editing, Executor before
 * showing the form. On OK, Executor holds either a new ALLSredIzmInfoItem built for File or the
 * same object altered to the chosen instrument. The Ok button, Enter and a double-click all end in
 * OnOk, and each is gated by EnableOk.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;

using kiCommonType;
using alvaVel;
using aldeLia;

namespace velriTo
{
	/// <summary>
	/// Выбор средства измерения
	/// </summary>
	public class _dlgSredIzmSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// The file passed to the new record's constructor in OnOk when no record was given.
		/// </summary>
		private kiCommonType.ALLFileInfoItem	    fii = null;
		/// <summary>
		/// The instrument record being edited, or null to add one. After OK it is the resulting
		/// record.
		/// </summary>
		private kiCommonType.ALLSredIzmInfoItem	eii = null;
		private System.Windows.Forms.ListView lvSredIzm;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
        private ColumnHeader chName;
        private ColumnHeader chSvidetelstvo;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public _dlgSredIzmSelect()
		{
			//
			// Требуемый для поддержки конструктора класса
			//
			InitializeComponent();
			eii = null;
		}


		private void EditFileExecDlg_Load(object sender, System.EventArgs e)
		{
			RefreshSredIzmList();
			if (eii != null)
			{
				// Only the title depends on edit mode; the preselection was already made by
				// RefreshSredIzmList.
				this.Text = "Изменение средства измерения";
			}
			else
			{
				this.Text = "Добавление средства измерения";
			}
			btnOk.Enabled = false;
			EnableOk();
			lvSredIzm.Select();
		}


		private void RefreshSredIzmList()
		{
			itSredIzmItem[] рi = itSredIzmItem.GetSredIzmList();
            // When no list comes back, the view keeps its designer state with no rows, so Ok
            // cannot enable.
            if (рi == null) return;
			lvSredIzm.BeginUpdate();
			lvSredIzm.Items.Clear();
			foreach (itSredIzmItem p in рi)
			{
                // Four cells in header order: name, register number, end term and verification
                // certificate. The Tag keeps the instrument for OnOk.
                ListViewItem item = new ListViewItem(new string[]{p.Name, p.Number, p.Duration, p.Svidetelstvo });
                item.Tag = p;
                // Instruments marked NotUse are not listed. An attached instrument marked so is
                // therefore not preselected either.
                if (!p.NotUse)
                {
                    lvSredIzm.Items.Add(item);
                    // The row whose Id matches the attached instrument starts selected.
                    if (eii != null) item.Selected = (eii.SredIzmId == p.Id);
                }
			}
			lvSredIzm.EndUpdate();
		}
		

		/// <summary>
		/// Called by btnOk_Click and by the double-click handler, and both rely on a selected row
		/// being present.
		/// </summary>
		public void OnOk()
		{
            // With no instrument passed in, a new one is created for File. Otherwise the existing
            // object is altered in place, so the caller's reference sees the new instrument.
            if (eii == null) eii = new ALLSredIzmInfoItem(fii, (itSredIzmItem)(lvSredIzm.SelectedItems[0].Tag));
            else eii.Alter((itSredIzmItem)(lvSredIzm.SelectedItems[0].Tag));
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}


		public void EnableOk()
		{
			bool bSuccess = true;
            if (lvSredIzm.SelectedItems.Count > 0)
            {
            }
			else
			{
				bSuccess = false;
			}
			// Ok is enabled only with a selected row, which OnOk relies on for SelectedItems[0].
			btnOk.Enabled = bSuccess;
		}

		/// <summary>
		/// Bound to lvSredIzm.SelectedIndexChanged, despite its name.
		/// </summary>
		private void lvUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableOk();
		}
		

		private void tbWork_ModifiedChanged(object sender, System.EventArgs e)
		{
			EnableOk();
		}

        private void tbDate_ValidChange(object sender, EventArgs e)
        {

        }

        private void tbDate_TextChanged(object sender, EventArgs e)
        {
            EnableOk();
        }




		/////////////////////////////01.02.2012////////////////////////////////////
		#region Properties



		public kiCommonType.ALLSredIzmInfoItem Executor
		{
			get
			{
				// Returns the object given to the setter until OnOk runs, and after that the new
				// or altered record.
				return eii;
			}
			set
			{
				eii = value;
			}
		}

		#endregion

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Метод необходим для поддержки конструктора; не используйте редактор кода для изменения
		/// его содержимого.
		/// </summary>
		private void InitializeComponent()
		{
            this.lvSredIzm = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chSvidetelstvo = new System.Windows.Forms.ColumnHeader();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvSredIzm
            // 
            this.lvSredIzm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.columnHeader1,
            this.columnHeader2,
            this.chSvidetelstvo});
            this.lvSredIzm.FullRowSelect = true;
            this.lvSredIzm.GridLines = true;
            this.lvSredIzm.HideSelection = false;
            this.lvSredIzm.Location = new System.Drawing.Point(4, 4);
            this.lvSredIzm.MultiSelect = false;
            this.lvSredIzm.Name = "lvSredIzm";
            this.lvSredIzm.Size = new System.Drawing.Size(742, 165);
            this.lvSredIzm.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvSredIzm.TabIndex = 1;
            this.lvSredIzm.UseCompatibleStateImageBehavior = false;
            this.lvSredIzm.View = System.Windows.Forms.View.Details;
            this.lvSredIzm.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSredIzm_ColumnClick);
            this.lvSredIzm.SelectedIndexChanged += new System.EventHandler(this.lvUser_SelectedIndexChanged);
            this.lvSredIzm.DoubleClick += new System.EventHandler(this.lvSredIzm_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Наименование";
            this.chName.Width = 250;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Номер в реестре";
            this.columnHeader1.Width = 181;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Срок окончания";
            this.columnHeader2.Width = 112;
            // 
            // chSvidetelstvo
            // 
            this.chSvidetelstvo.Text = "Свидетельство о поверке";
            this.chSvidetelstvo.Width = 176;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(540, 179);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Выбрать";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(646, 179);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // _dlgSredIzmSelect
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(750, 214);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvSredIzm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_dlgSredIzmSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.EditFileExecDlg_Load);
            this.ResumeLayout(false);

		}
		#endregion

        public kiCommonType.ALLFileInfoItem File
        {
            get
            {
                return fii;
            }
            set
            {
                fii = value;
            }
        }




        private void btnOk_Click(object sender, EventArgs e)
        {
            OnOk();
        }

        private void lvSredIzm_DoubleClick(object sender, EventArgs e)
        {
            // A double-click follows the same rule as Ok, so it does nothing while no row is
            // selected.
            if (btnOk.Enabled) OnOk();
        }

        private void lvSredIzm_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Each header click builds a new comparer from the clicked column and the current
            // sorter. Assigning ListViewItemSorter makes the list re-sort at once.
            this.lvSredIzm.ListViewItemSorter = new ListViewItemComparer(e.Column, this.lvSredIzm.ListViewItemSorter);
        }


    }
}
