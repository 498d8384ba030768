/*
 * Lets the user pick one assignation from an embedded refAssignation list in a modal dialog. When
 * the list raises its OK action, the chosen item's id and name are copied into fields and the
 * dialog closes with OK. Its Cancel action closes the dialog with Cancel. Callers read Id and
 * AssignationName after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class SelAssignationDlg : System.Windows.Forms.Form
    {
        private int nId;
        private string strName;

        public SelAssignationDlg()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which creates refAssignationClass; called
            // earlier it would hit a null field.
            refAssignationClass.EnableButtons(true);
        }

        private void refDocClass_RefEvent(object sender, ZUDRefEditEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    // The OK action is expected to carry an itIdNameItem tag; a tag of any other
                    // type throws InvalidCastException here.
                    itIdNameItem tag = (itIdNameItem)e.Tag;
                    nId = tag.Id;
                    strName = tag.Name;
                    // On a form shown with ShowDialog, setting DialogResult closes the form and
                    // becomes ShowDialog's return value.
                    this.DialogResult = DialogResult.OK;
                    break;
                case ZUDRefActions.BtnCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }


        #region properties

        public int Id
        {
            get { return nId; }
            set { nId = value; }
        }
        /// <summary>
        /// Null until an OK action has been handled, for example after Cancel.
        /// </summary>
        public string AssignationName
        {
            get { return strName; }
        }
        #endregion


        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelDocNameDlg));
            this.refAssignationClass = new kiCommonType.refAssignation();
            this.SuspendLayout();
            // 
            // refDocClass
            // 
            this.refAssignationClass.ColumnName = "Назначение сооружения";
            this.refAssignationClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refAssignationClass.Location = new System.Drawing.Point(0, 0);
            this.refAssignationClass.Name = "refDocClass";
            this.refAssignationClass.Size = new System.Drawing.Size(444, 252);
            this.refAssignationClass.TabIndex = 0;
            this.refAssignationClass.RefEvent += new aldeLia.ZUDRefEditEventHandler(this.refDocClass_RefEvent);
            // 
            // SelDocDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 252);
            this.Controls.Add(this.refAssignationClass);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelDocDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор назначения сооружения";
            this.ResumeLayout(false);

        }

        #endregion

        private refAssignation refAssignationClass;
    }
}
