/*
 * Shows a modal form where one executor, an end date and an organization are chosen. The caller
 * sets Executor and DateEnd before showing it, and may also set Subject and File, because the Load
 * handler reads them to set the title, the date and the preselected row. Every change to the list
 * selection, the date text or the organization field re-runs EnableOk, which decides whether Ok is
 * available. Picking or clearing the organization also stores it as the per-user default through
 * SetupParams, and Load reads that default back the next time. After OK, Executor, DateEnd and
 * Subject return the choices.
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
	/// Создание и редактирование исполнителя работ
	/// </summary>
	public class _dlgFileExec : System.Windows.Forms.Form
	{
		private kiCommonType.ALLFileInfoItem	    fii = null;
		/// <summary>
		/// Serves as both input and output. A non-null value before showing means an existing
		/// executor is being edited, and OnOk replaces it with the user from the selected row.
		/// </summary>
		private kiCommonType.itUserItem		    eii = null;
        /// <summary>
        /// The chosen organization, null while none is chosen. It is set by Load, the Subject
        /// setter, the organization picker and the clear handler.
        /// </summary>
        private kiCommonType.itSubjectItem        sii = null;
		/// <summary>
		/// Holds the default end date on entry and the chosen date after OK. It starts as the zero
		/// DateTime, which Load treats as unset.
		/// </summary>
		private System.DateTime				    dateend = new System.DateTime();
		private System.Windows.Forms.ListView lvUser;
		private System.Windows.Forms.Label lbEnd;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
        private ctrlDateBox tbEnd;
        private ColumnHeader chName;
        private ColumnHeader chProf;
        private Label lbUser;
        private ucTextSpr ucTextSpr1;

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public _dlgFileExec()
		{
			//
			// Требуемый для поддержки конструктора класса
			//
			InitializeComponent();
			eii = null;
            sii = null;
		}


		private void EditFileExecDlg_Load(object sender, System.EventArgs e)
		{
			// The list is filled first so that the preselection made in RefreshUserList already
			// exists when EnableOk runs at the end of Load.
			RefreshUserList();
			if (eii != null)
			{
				this.Text = "Изменение исполнителя";
				tbEnd.DateValue = dateend;
                // Dates before 01.01.1901 count as unset and are replaced with today. This
                // includes the zero DateTime a new dialog starts with.
                if (dateend < Convert.ToDateTime("01.01.1901")) tbEnd.DateValue = System.DateTime.Now;
			}
			else
			{
				this.Text = "Добавление исполнителя";
                tbEnd.DateValue = dateend;
                // Same rule as for editing: an unset date starts at today.
                if (dateend < Convert.ToDateTime("01.01.1901")) tbEnd.DateValue = System.DateTime.Now;
			}

            //Получаем список организаций, которые должны рассматриваться
            kiCommonType.itSubjectItem[] lst = kiCommonType.itSubjectItem.GetSubjectList(8);
            if (lst.Length > 0)
            {
                // The stored default for this user decides the organization. A value of -1 or
                // above fills the field only if that id is in the list, so a cleared choice (-1)
                // stays empty. Anything below -1 falls back to the first listed organization.
                itUserItem du = DefaultUser();
                // With no executor and no signed-in user there is no key for the stored default.
                // In that case -1 is used and handled like a cleared choice.
                long curSubj = (du != null) ? kiCommonType.SetupParams.GetOrganizationDefault(du.Id) : -1;
                if (curSubj >= -1)
                {
                    // Every entry is checked, so if several share the id the last one wins. With
                    // no match, sii keeps whatever the Subject setter gave it.
                    foreach (kiCommonType.itSubjectItem s in lst)
                    {
                        if (curSubj == s.nSubjectID)
                        {
                            ucTextSpr1.ucTextValue = s.urFullName;
                            ucTextSpr1.ucValue = s.nSubjectID;
                            sii = s;
                        }
                    }
                }
                else
                {
                    ucTextSpr1.ucTextValue = lst[0].urFullName;
                    ucTextSpr1.ucValue = lst[0].nSubjectID;
                    sii = lst[0];
                }
            }

			// Ok starts disabled and is then recomputed from the current selection, date and
			// organization.
			btnOk.Enabled = false;
			// Focus goes to the list so the keyboard can move the selection at once.
			lvUser.Select();
			EnableOk();
		}


		/// <summary>
		/// Returns the user whose organization default is read and saved: the executor being
		/// edited, otherwise the signed-in user. It returns null when neither exists.
		/// </summary>
		private itUserItem DefaultUser()
		{
			return (eii != null) ? eii : kiCommonType.MSSQLConnections.LoggedUser;
		}


		private void RefreshUserList()
		{
			// Only the signed-in user is offered. Without one the list stays empty and Ok never
			// enables.
			itUserItem ui = kiCommonType.MSSQLConnections.LoggedUser;
			if (ui == null) return;
			lvUser.BeginUpdate();
			lvUser.Items.Clear();
            ListViewItem item = new ListViewItem(new string[]{ui.FullName, ui.Profession});
            // The Tag keeps the user object, which OnOk reads back instead of matching rows by
            // text.
            item.Tag = ui;
            lvUser.Items.Add(item);
            // The row is preselected only when the executor passed in is the signed-in user.
            if (eii!=null) item.Selected = (eii.Id == ui.Id);
			lvUser.EndUpdate();
		}
		

		/// <summary>
		/// Runs from the Ok button. That button is also the AcceptButton, so Enter triggers it too
		/// while it is enabled.
		/// </summary>
		public void OnOk()
		{
			// Ok is enabled only while a row is selected, so SelectedItems[0] exists here.
			eii = (itUserItem)lvUser.SelectedItems[0].Tag;
			// The date is taken as the box reports it, since EnableOk has already required it to
			// be valid and non-empty.
			dateend = tbEnd.DateValue;
			// Setting DialogResult closes the modal dialog. Executor and DateEnd then hold the
			// chosen values.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}


		/// <summary>
		/// Each missing input turns its label red. Ok needs a selected user, a valid non-empty date
		/// and an accepted organization field.
		/// </summary>
		public void EnableOk()
		{
			bool bSuccess = true;
			if (lvUser.SelectedItems.Count > 0) lbUser.ForeColor = System.Drawing.SystemColors.ControlText;
			else
			{
                lbUser.ForeColor = System.Drawing.Color.Red;
				bSuccess = false;
			}

            if (tbEnd.DateValid && !tbEnd.DateEmpty) lbEnd.ForeColor = System.Drawing.SystemColors.ControlText;
			else
			{
				lbEnd.ForeColor = System.Drawing.Color.Red;
				bSuccess = false;
			}

            // The organization control's own check is ANDed in, so a false result here disables Ok
            // even when the user and the date pass.
            bSuccess &= ucTextSpr1.GetOK();
            
			btnOk.Enabled = bSuccess;
		}

		private void lvUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableOk();
		}
		

		private void tbWork_ModifiedChanged(object sender, System.EventArgs e)
		{
			EnableOk();
		}




		/////////////////////////////01.02.2012////////////////////////////////////
		#region Properties



		public kiCommonType.itUserItem Executor
		{
			// Set this before showing to open the form in edit mode. After OK it holds the user
			// from the selected row, which is the signed-in user.
			get
			{
				return eii;
			}
			set
			{
				eii = value;
			}
		}

		public System.DateTime DateEnd
		{
			// Read by Load to fill the date box and overwritten by OnOk.
			get
			{
				return dateend;
			}
			set
			{
				dateend = value;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_dlgFileExec));
            this.lvUser = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chProf = new System.Windows.Forms.ColumnHeader();
            this.lbEnd = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbEnd = new aldeLia.ctrlDateBox();
            this.ucTextSpr1 = new alvaVel.ucTextSpr();
            this.SuspendLayout();
            // 
            // lvUser
            // 
            this.lvUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chProf});
            this.lvUser.FullRowSelect = true;
            this.lvUser.GridLines = true;
            this.lvUser.HideSelection = false;
            this.lvUser.Location = new System.Drawing.Point(4, 22);
            this.lvUser.MultiSelect = false;
            this.lvUser.Name = "lvUser";
            this.lvUser.Size = new System.Drawing.Size(500, 147);
            this.lvUser.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvUser.TabIndex = 1;
            this.lvUser.UseCompatibleStateImageBehavior = false;
            this.lvUser.View = System.Windows.Forms.View.Details;
            this.lvUser.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvUser_ColumnClick);
            this.lvUser.SelectedIndexChanged += new System.EventHandler(this.lvUser_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "ФИО";
            this.chName.Width = 300;
            // 
            // chProf
            // 
            this.chProf.Text = "Должность";
            this.chProf.Width = 180;
            // 
            // lbEnd
            // 
            this.lbEnd.AutoSize = true;
            this.lbEnd.Location = new System.Drawing.Point(1, 187);
            this.lbEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lbEnd.Name = "lbEnd";
            this.lbEnd.Size = new System.Drawing.Size(102, 13);
            this.lbEnd.TabIndex = 1;
            this.lbEnd.Text = "Окончание работы";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(302, 276);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(404, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(1, 6);
            this.lbUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(74, 13);
            this.lbUser.TabIndex = 1;
            this.lbUser.Text = "Исполнители";
            // 
            // tbEnd
            // 
            this.tbEnd.DateValue = new System.DateTime(((long)(0)));
            this.tbEnd.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tbEnd.Location = new System.Drawing.Point(109, 184);
            this.tbEnd.Mask = "00\\.00\\.0000";
            this.tbEnd.Name = "tbEnd";
            this.tbEnd.NoUpperLimit = true;
            this.tbEnd.PromptChar = ' ';
            this.tbEnd.Size = new System.Drawing.Size(80, 20);
            this.tbEnd.TabIndex = 4;
            this.tbEnd.ValidChange += new kiCommonType.ValidChangeEventHandle(this.tbDate_ValidChange);
            this.tbEnd.TextChanged += new System.EventHandler(this.tbDate_TextChanged);
            // 
            // ucTextSpr1
            // 
            this.ucTextSpr1.Location = new System.Drawing.Point(4, 210);
            this.ucTextSpr1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTextSpr1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTextSpr1.Name = "ucTextSpr1";
            this.ucTextSpr1.Size = new System.Drawing.Size(500, 24);
            this.ucTextSpr1.TabIndex = 7;
            this.ucTextSpr1.ucChanged = false;
            this.ucTextSpr1.ucClearVisible = true;
            this.ucTextSpr1.ucEnableEdit = false;
            this.ucTextSpr1.ucNullable = true;
            this.ucTextSpr1.ucOK = false;
            this.ucTextSpr1.ucReadOnly = false;
            this.ucTextSpr1.ucTextLabel = "Организация";
            this.ucTextSpr1.ucTextOnly = false;
            this.ucTextSpr1.ucTextValue = "";
            this.ucTextSpr1.ucValue = ((long)(-1));
            this.ucTextSpr1.ucWidthLabel = 103;
            this.ucTextSpr1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTextSpr1_TextChangedEvent);
            this.ucTextSpr1.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucTextSpr1_TextSprChangedEvent);
            this.ucTextSpr1.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucTextSpr1_TextSprClearEvent);
            // 
            // _dlgFileExec
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(506, 302);
            this.Controls.Add(this.ucTextSpr1);
            this.Controls.Add(this.tbEnd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbEnd);
            this.Controls.Add(this.lbUser);
            this.Controls.Add(this.lvUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_dlgFileExec";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.EditFileExecDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// May be set before showing. Load replaces it only when the stored default matches a
        /// listed organization, or when it falls back to the first one.
        /// </summary>
        public kiCommonType.itSubjectItem Subject
        {
            get
            {
                // This never returns null. An empty itSubjectItem stands for no organization.
                if (sii != null) return sii; else return new itSubjectItem();
            }
            set
            {
                sii = value;
            }

        }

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

        /// <summary>
        /// Each header click builds a new comparer from the clicked column and the current sorter.
        /// Assigning ListViewItemSorter makes the list re-sort at once.
        /// </summary>
        private void lvUser_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.lvUser.ListViewItemSorter = new ListViewItemComparer(e.Column, this.lvUser.ListViewItemSorter);
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            OnOk();
        }

        private void tbDate_ValidChange(object sender, EventArgs e)
        {

        }

        private void tbDate_TextChanged(object sender, EventArgs e)
        {
            // Every text change in the date box re-checks Ok, so the button follows the date as it
            // is typed.
            EnableOk();
        }

        /// <summary>
        /// The id and text passed by the control are ignored; the organization comes only from the
        /// picker dialog.
        /// </summary>
        private void ucTextSpr1_TextSprChangedEvent(object sender, long id, string text)
        {
            SelMainOrganizationDlg dlg = new SelMainOrganizationDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The picked organization is saved as this user's default first, so the next
                // opening preselects it. Cancelling the picker leaves both the field and the
                // default unchanged.
                itUserItem du = DefaultUser();
                if (du != null) kiCommonType.SetupParams.SetOrganizationDefault(du.Id, dlg.Subject.nSubjectID);

                ucTextSpr1.ucTextValue = dlg.Subject.urFullName;
                ucTextSpr1.ucValue = dlg.Subject.nSubjectID;
                sii = dlg.Subject;
                EnableOk();
            }
        }

        private void ucTextSpr1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // The flags from the control are ignored, because EnableOk asks the control itself
            // through GetOK.
            EnableOk();
        }

        private void ucTextSpr1_TextSprClearEvent(object sender)
        {
            // -1 is saved on clear, so the next load leaves the field empty instead of picking the
            // first organization.
            itUserItem du = DefaultUser();
            if (du != null) kiCommonType.SetupParams.SetOrganizationDefault(du.Id, -1);
            // Clearing drops the organization both in this form and in the stored default.
            sii = null;
            EnableOk();
        }



    }
}
