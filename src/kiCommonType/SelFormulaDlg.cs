/*
 * Modal picker for a formula built around a refFormula list view. Unlike the id-name pickers, it
 * handles ZUDRefControlEventsArg and reads the chosen itFormulaItem from e.Item.Tag. It copies
 * that item's id, name and formula text into FormulaId, FormulaName and FormulaText before setting
 * DialogResult to OK. Cancel only sets DialogResult.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class SelFormulaDlg : Form
    {
        private int nId;
        private string strName;
        private string strFormula;

        private refFormula refFormula;
        private System.ComponentModel.IContainer components = null;

        public SelFormulaDlg()
            : base()
        {
            InitializeComponent();
            this.refFormula.EnableButtons(true);
            // The list's OK button is retitled here, after InitializeComponent has created the
            // control.
            this.refFormula.btnOk.Text = "Выбрать";

        }

        private void refFormula1_RefEvent(object sender, ZUDRefControlEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    // The selection arrives as a list view item, so its Tag, not e.Tag, holds the
                    // formula.
                    itFormulaItem fitem = (itFormulaItem)e.Item.Tag;
                    nId = fitem.Id;
                    strName = fitem.Name;
                    strFormula = fitem.Formula;
                    DialogResult = DialogResult.OK;
                    break;
                case ZUDRefActions.BtnCancel:
                    DialogResult = DialogResult.Cancel;
                    break;

            }
        }


        /// <summary>
        /// FormulaId can be preset by the caller and is replaced only on OK; FormulaName and
        /// FormulaText stay null until then.
        /// </summary>
        public int FormulaId
        {
            get { return nId; }
            set { nId = value; }
        }

        public string FormulaName
        {
            get { return strName; }
        }

        public string FormulaText
        {
            get { return strFormula; }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.refFormula = new refFormula();
            this.SuspendLayout();
            // 
            // refFormula
            // 
            this.refFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refFormula.FilterIndex = 0;
            this.refFormula.Location = new System.Drawing.Point(0, 0);
            this.refFormula.Name = "refFormula";
            this.refFormula.Size = new System.Drawing.Size(447, 256);
            this.refFormula.TabIndex = 0;
            this.refFormula.RefEvent += new ZUDRefControlEventHandler(this.refFormula1_RefEvent);
            // 
            // SelFormulaDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 256);
            this.Controls.Add(this.refFormula);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelFormulaDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор формулы";
            this.ResumeLayout(false);
        
        }

        #endregion
    }
}
