#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using kiCommonType;
using aldeLia;
using Button = System.Windows.Forms.Button;

#endregion

namespace velriTo
{
    public class ctrlParcelMultiEdit : UserControl
    {
        #region Fields (17)

        #region Fields (17)

        /// <summary> 
        /// Used for working with objects 
        /// </summary> 
        private ALLObjectInfoItem _curObject;
        private System.Collections.Generic.List<ALLObjectInfoItem> _curObjects;
        
        private string cKLADRAddr;
        private string cGrZuAll;

        private dictParcelCode dictParcelName;
        private dictCategoryCode dictCategoryName;
        public System.Collections.Generic.List<ALLObjectInfoItem> curObjects
        {
            get { return _curObjects; }
            set { _curObjects = value; }
        }

        #endregion Fields

        private IContainer components = null;

        #endregion Fields 
        #region Constructors (1)

        /// <summary>
        /// Used for adding controls to any Windows.Forms.Control
        /// </summary>
        public ctrlParcelMultiEdit()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll = false;
            dictParcelName = new dictParcelCode();
            dictCategoryName = new dictCategoryCode();
            cKLADRAddr = string.Empty;
            cGrZuAll = string.Empty;
        }

        #endregion Constructors
        #region Methods (27)

        public void InitData(System.Collections.Generic.List<ALLObjectInfoItem> acurObjects, ALLObjectInfoItem acurObject)
        {
            _curObjects = acurObjects;
            _curObject = acurObject;
            FillReqDB();
        }

        private void Object_Load(object sender, EventArgs e)
        {
        }

        private void CheckData(bool bChanged)
        {
            bool bOK = true;
            bOK = ucKvartal.GetOK() &
                  ucFormula.GetOK() &
                  ucAxes.GetOK() &
                  ucCategory.GetOK() &
                  ucPermis.GetOK() &
                  ucCodePermis.GetOK() &
                  ucAddr.GetOK() &
                  ucDopName.GetOK()&
                  ucNoteZON.GetOK();
            //Остальное проверяется внутри контролов
            btSave.Enabled = bOK;
            btCancel.Enabled = true;
        }
        public void SaveData()
        {
            foreach (ALLObjectInfoItem _ParcelMulty in _curObjects)
            {
                string cKVARTAL = _ParcelMulty.zuVellenixlBlock;
                if (ucKvartal.ucTextValue != string.Empty) cKVARTAL = ucKvartal.ucTextValue;
                string cDOPNAME = _ParcelMulty.zuDopName;
                if (ucDopName.ucTextValue != string.Empty) cDOPNAME = ucDopName.ucTextValue;
                string cFORMULA = _ParcelMulty.zuFormula;
                if (ucFormula.ucTextValue != string.Empty) cFORMULA = ucFormula.ucTextValue;
                string cSYS_COORD = _ParcelMulty.zuSystemCoord;
                if (ucAxes.ucTextValue != string.Empty) cSYS_COORD = ucAxes.ucTextValue;
                string cDEF_CODE = _ParcelMulty.zuCategoryCode;
                if (ucCategory.ucCODE != string.Empty) cDEF_CODE = ucCategory.ucCODE;
                long cDEF_DOC = _ParcelMulty.zuCategoryDocId;
                if (ucCategory.ucDOCId >= 0) cDEF_DOC = ucCategory.ucDOCId;
                string cNOTE = _ParcelMulty.zuNoteTXT;
                if (ucNote.ucTextValue != string.Empty) cNOTE = ucNote.ucTextValue;
                string cNOTEZON = _ParcelMulty.zuNoteZON;
                if (ucNoteZON.ucTextValue != string.Empty) cNOTEZON = ucNoteZON.ucTextValue;
                string cADRES_INF = _ParcelMulty.zuAddress;
                if (cKLADRAddr != string.Empty) cADRES_INF = cKLADRAddr;
                long lADRES_INF = _ParcelMulty.zuAddressDocId;
                if (ucAddr.ucDOCId >= 0) lADRES_INF = ucAddr.ucDOCId;
                string cUSE_CODE = _ParcelMulty.zuUtilizationCode;
                if (ucCodePermis.ucCODE != string.Empty) cUSE_CODE = ucCodePermis.ucCODE;
                string cUSE_TXT = _ParcelMulty.zuUtilizationByDoc;
                if (ucPermis.ucTextValue != string.Empty) cUSE_TXT = ucPermis.ucTextValue;
                long lUSE_DOC = _ParcelMulty.zuUtilizationDocId;
                if (ucPermis.ucDOCId >= 0) lUSE_DOC = ucPermis.ucDOCId;

                _ParcelMulty.Save(_ParcelMulty.zuOperation, _ParcelMulty.zuVellenixlNumber, cKVARTAL,
                    _ParcelMulty.zuNameCode, _ParcelMulty.zuAdjustSquare, _ParcelMulty.zuDeclaredSquare,
                    _ParcelMulty.zuErrorSquare, rbPrPlace.Checked, string.Empty, cDOPNAME, cFORMULA, cSYS_COORD, cADRES_INF,
                    lADRES_INF, cDEF_CODE, cDEF_DOC, cUSE_CODE, cUSE_TXT, lUSE_DOC,
                    _ParcelMulty.zuMinSize, _ParcelMulty.zuMaxSize, cNOTE + "#" + cNOTEZON, _ParcelMulty.zuParentId, 
                    ALLObjectType.none, _ParcelMulty.zuForest_Kind,_ParcelMulty.zuForest_Protective,_ParcelMulty.zuForest_Use);
            }
        }

        private void FillReqDB()
        {
            if (_curObject.New)
            {
                cKLADRAddr = string.Empty;
                ucAddr.ucTextValue = string.Empty;
                ucAddr.ucCODE = string.Empty;
                ucAddr.ucDOC = string.Empty;
                ucAddr.ucDOCId = int.MinValue;
                ucAxes.ucTextValue = string.Empty;
                ucCategory.ucTextValue = string.Empty;
                ucCategory.ucCODE = string.Empty;
                ucCategory.ucDOC = string.Empty;
                ucCategory.ucDOCId = Convert.ToInt32(_curObject.zuCategoryDocId);
                ucCodePermis.ucTextValue = string.Empty;
                ucCodePermis.ucCODE = string.Empty;
                ucDopName.ucTextValue = string.Empty;
                ucFormula.ucTextValue = string.Empty;
                ucKvartal.ucTextValue = string.Empty;
                ucNote.ucTextValue = string.Empty;
                ucNoteZON.ucTextValue = string.Empty;
                ucPermis.ucTextValue = string.Empty;
                ucPermis.ucDOC = string.Empty;
                ucPermis.ucDOCId = Convert.ToInt32(_curObject.zuUtilizationDocId);
                rbPrAdres.Checked = true;
            }
            else
            {
                cKLADRAddr = _curObject.zuAddress;
                ucAddr.ucTextValue = refKLADR.GetAdressView(_curObject.zuAddress);
                ucAddr.ucCODE = _curObject.zuAddress;
                ucAddr.ucDOC = string.Empty;
                ucAddr.ucDOCId = Convert.ToInt32(_curObject.zuAddressDocId);
                ucAxes.ucTextValue = _curObject.zuSystemCoord;
                ucCategory.ucTextValue =
                    dictCategoryName.GetValueByCode(_curObject.zuCategoryCode);
                ucCategory.ucCODE = _curObject.zuCategoryCode;
                ucCategory.ucDOC = string.Empty;
                ucCategory.ucDOCId = Convert.ToInt32(_curObject.zuCategoryDocId);
                ucCodePermis.ucTextValue =
                    new dictUtilizationCode(_curObject.zuUtilizationCode).GetValueByCode(_curObject.zuUtilizationCode);
                ucCodePermis.ucCODE = _curObject.zuUtilizationCode;
                ucDopName.ucTextValue = _curObject.zuDopName;
                ucFormula.ucTextValue = _curObject.zuFormula;
                ucKvartal.ucTextValue = _curObject.zuVellenixlBlock;
                ucNote.ucTextValue =  _curObject.zuNoteTXT;
                ucNoteZON.ucTextValue =  _curObject.zuNoteZON;
                ucPermis.ucTextValue = _curObject.zuUtilizationByDoc;
                ucPermis.ucDOC = string.Empty;
                ucPermis.ucDOCId =Convert.ToInt32(_curObject.zuUtilizationDocId);
                rbPrPlace.Checked = _curObject.zuOrient;
                rbPrAdres.Checked = !_curObject.zuOrient;
            }
            CheckData(false);
            btSave.Enabled = false;
        }

        #region Form and tool events

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveData();
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
        }

        private void ucCategory_TextSprCODEChangedEvent(object sender, String code, String text)
        {
            var frm = new frmSprCODE();
            frm.InitData(dictCategoryName, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucCategory.ucTextValue = frm.Current.Value;
                ucCategory.ucCODE = frm.Current.Code;
                CheckData(true);
            }
        }

        private void ucCategory_TextSprSelectDocEvent(object sender, long iddoc)
        {
            if (iddoc < 0)
                iddoc = int.MinValue;
            _frmLinkDoc frmDoc = new _frmLinkDoc();
            frmDoc.Init(_curObject, Convert.ToInt32(iddoc));
            if (frmDoc.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doc = frmDoc._Doc;
                if (doc != null)
                {
                    ucCategory.ucDOCId = Convert.ToInt32(doc.Id);
                    ucCategory.ucDOC = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) +
                                       (doc.doDocDate != System.DateTime.MinValue
                                           ? " от " + doc.dpDocDateStr
                                           : string.Empty);
                }
                else
                {
                    ucCategory.ucDOCId = int.MinValue;
                    ucCategory.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }

        private void ucPermis_TextSprCODEChangedEvent(object sender, String code, String text)
        {
            if (RegDialogs.SelRIName.ShowDialog() == DialogResult.OK)
            {
                ucPermis.ucTextValue = RegDialogs.SelRIName.RIName;
                CheckData(true);
            }
        }

        private void ucCodePermis_TextSprCODEChangedEvent(object sender, String code, String text)
        {
            if (code == string.Empty)
            {
                cnMenuUse.Show(Cursor.Position.X - 150, Cursor.Position.Y);
            }
            else
            {
                cnMenuUse.Show(Cursor.Position.X - 150, Cursor.Position.Y);
            }
        }

        private void ucAddr_TextSprClearEvent(object sender)
        {
            cKLADRAddr = string.Empty;
            ucAddr.ucTextValue = string.Empty;
            ucAddr.ucCODE = string.Empty;
            CheckData(true);
        }

        private void ucAddr_TextSprCODEChangedEvent(object sender, String code, String text)
        {
            var frmAdress = new _EditObjectPlaceDlg();
            frmAdress.Text = "Редактирование адреса ориентира";
            //если редактируем, то передаем найденный адрес, иначе по умолчанию
            if (_curObject.Id != int.MinValue)
                frmAdress.refKLADR1.Init(cKLADRAddr);
            else
                frmAdress.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
            if (frmAdress.ShowDialog() == DialogResult.OK)
            {
                cKLADRAddr = frmAdress.refKLADR1.GetAddress();
                ucAddr.ucTextValue = refKLADR.GetAdressView(cKLADRAddr);
                ucAddr.ucCODE = cKLADRAddr;
                CheckData(true);
            }
        }

        private void ucAddr_TextSprSelectDocEvent(object sender, long iddoc)
        {
            if (iddoc < 0)
                iddoc = int.MinValue;
            _frmLinkDoc frmDoc = new _frmLinkDoc();
            frmDoc.Init(_curObject, Convert.ToInt32(iddoc));
            if (frmDoc.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doc = frmDoc._Doc;
                if (doc != null)
                {
                    ucAddr.ucDOCId = Convert.ToInt32(doc.Id);
                    ucAddr.ucDOC = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) +
                                   (doc.doDocDate != System.DateTime.MinValue ? " от " + doc.dpDocDateStr : string.Empty);
                }
                else
                {
                    ucAddr.ucDOCId = int.MinValue;
                    ucAddr.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }

        private void ucFormula_TextSprCODEChangedEvent(object sender, String code, String text)
        {
            RegDialogs.SelFormulaName.Text = "Выбор Формулы";
            if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
            {
                ucFormula.ucTextValue = RegDialogs.SelFormulaName.FormulaText;
                CheckData(true);
            }
        }

        private void ucPermis_TextSprSelectDocEvent(object sender, long iddoc)
        {
            if (iddoc < 0)
                iddoc = int.MinValue;
            _frmLinkDoc frmDoc = new _frmLinkDoc();
            frmDoc.Init(_curObject, Convert.ToInt32(iddoc));

            if (frmDoc.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doc = frmDoc._Doc;
                if (doc != null)
                {
                    ucPermis.ucDOCId = Convert.ToInt32(doc.Id);
                    ucPermis.ucDOC = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) +
                                     (doc.doDocDate != System.DateTime.MinValue
                                         ? " от " + doc.dpDocDateStr
                                         : string.Empty);
                }
                else
                {
                    ucPermis.ucDOCId = int.MinValue;
                    ucPermis.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }

        private void ucAxes_TextSprCODEChangedEvent(object sender, String code, String text)
        {
            var frm = new frmSprCODE();
            itIdNameItem[] systemCoord =
                itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
            var dict = new recArrayCODE();
            foreach (itIdNameItem item in systemCoord)
            {
                dict.Add(item.Id.ToString(), item.Name);
            }
            frm.InitData(dict, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucAxes.ucTextValue = frm.Current.Value;
                ucAxes.ucCODE = frm.Current.Code;
                CheckData(true);
            }
        }

        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }

        private void rbPrPlace_CheckedChanged(object sender, EventArgs e)
        {
            CheckData(true);
        }

        private void tsOldUse_Click(object sender, EventArgs e)
        {
            var frm = new frmSprCODE();
            frm.InitData(new dictUtilizationCode(false), _curObject.zuUtilizationCode, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucCodePermis.ucTextValue = frm.Current.Value;
                ucCodePermis.ucCODE = frm.Current.Code;
                CheckData(true);
            }
        }

        private void tsNewUse_Click(object sender, EventArgs e)
        {
            var frm = new frmSprCODE();
            frm.InitData(new dictUtilizationCode(true), _curObject.zuUtilizationCode, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucCodePermis.ucTextValue = frm.Current.Value;
                ucCodePermis.ucCODE = frm.Current.Code;
                CheckData(true);
            }
        }

        #endregion Form and tool events

        #region контролы возможных редактируемых полей

        private Button btPoints;
        private Button btParts;
        private Button btRights;
        private Button btCommon;
        private Panel pCmnInfo;
        private GroupBox gbCmnInfo;
        private Panel panBtn;
        private Button btCancel;
        private Button btSave;
        private ToolTip ttObj;
        private ToolTip ttPrevNum;
        private Button btStructure;
        private Button btSegments;
        private Panel panel3;
        private Panel panel4;
        private ucTextSprCODE ucCategory;
        private ucTextSprCODE ucPermis;
        private ucTextSprCODE ucAddr;
        private ucTextSprCODE ucCodePermis;
        private ucText ucNote;
        private Panel panel8;
        private Panel panel9;
        private ucTextSprCODE ucFormula;
        private ucTextSprCODE ucAxes;
        private ucText ucDopName;
        private Panel panel12;
        private Panel panel13;
        private Panel panel2;
        private RadioButton rbPrPlace;
        private RadioButton rbPrAdres;
        private Panel panel7;
        private ContextMenuStrip cnMenuUse;
        private ToolStripMenuItem tsOldUse;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsNewUse;
        private ucText ucKvartal;
        private ucText ucNoteZON;

        #endregion контролы возможных редактируемых полей

        #endregion Methods 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btStructure = new System.Windows.Forms.Button();
            this.btSegments = new System.Windows.Forms.Button();
            this.btPoints = new System.Windows.Forms.Button();
            this.btParts = new System.Windows.Forms.Button();
            this.btRights = new System.Windows.Forms.Button();
            this.btCommon = new System.Windows.Forms.Button();
            this.pCmnInfo = new System.Windows.Forms.Panel();
            this.gbCmnInfo = new System.Windows.Forms.GroupBox();
            this.ucNoteZON = new alvaVel.ucText();
            this.ucNote = new alvaVel.ucText();
            this.ucDopName = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucAddr = new alvaVel.ucTextSprCODE();
            this.rbPrPlace = new System.Windows.Forms.RadioButton();
            this.rbPrAdres = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucCodePermis = new alvaVel.ucTextSprCODE();
            this.ucPermis = new alvaVel.ucTextSprCODE();
            this.ucCategory = new alvaVel.ucTextSprCODE();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.ucAxes = new alvaVel.ucTextSprCODE();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ucFormula = new alvaVel.ucTextSprCODE();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucKvartal = new alvaVel.ucText();
            this.panBtn = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.ttObj = new System.Windows.Forms.ToolTip(this.components);
            this.ttPrevNum = new System.Windows.Forms.ToolTip(this.components);
            this.cnMenuUse = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsOldUse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewUse = new System.Windows.Forms.ToolStripMenuItem();
            this.pCmnInfo.SuspendLayout();
            this.gbCmnInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panBtn.SuspendLayout();
            this.cnMenuUse.SuspendLayout();
            this.SuspendLayout();
            // 
            // btStructure
            // 
            this.btStructure.Location = new System.Drawing.Point(417, 2);
            this.btStructure.Name = "btStructure";
            this.btStructure.Size = new System.Drawing.Size(79, 23);
            this.btStructure.TabIndex = 5;
            this.btStructure.Text = "Состав ЕЗП";
            this.btStructure.UseVisualStyleBackColor = true;

            // 
            // btSegments
            // 
            this.btSegments.Location = new System.Drawing.Point(314, 2);
            this.btSegments.Name = "btSegments";
            this.btSegments.Size = new System.Drawing.Size(103, 23);
            this.btSegments.TabIndex = 4;
            this.btSegments.Text = "Отрезки границ";
            this.btSegments.UseVisualStyleBackColor = true;

            // 
            // btPoints
            // 
            this.btPoints.Location = new System.Drawing.Point(260, 2);
            this.btPoints.Name = "btPoints";
            this.btPoints.Size = new System.Drawing.Size(54, 23);
            this.btPoints.TabIndex = 3;
            this.btPoints.Text = "Точки";
            this.btPoints.UseVisualStyleBackColor = true;

            // 
            // btParts
            // 
            this.btParts.Location = new System.Drawing.Point(126, 2);
            this.btParts.Name = "btParts";
            this.btParts.Size = new System.Drawing.Size(134, 23);
            this.btParts.TabIndex = 2;
            this.btParts.Text = "Части и обременения";
            this.btParts.UseVisualStyleBackColor = true;
            // 
            // btRights
            // 
            this.btRights.Location = new System.Drawing.Point(65, 2);
            this.btRights.Name = "btRights";
            this.btRights.Size = new System.Drawing.Size(61, 23);
            this.btRights.TabIndex = 1;
            this.btRights.Text = "Права";
            this.btRights.UseVisualStyleBackColor = true;
            // 
            // btCommon
            // 
            this.btCommon.Location = new System.Drawing.Point(3, 2);
            this.btCommon.Name = "btCommon";
            this.btCommon.Size = new System.Drawing.Size(62, 23);
            this.btCommon.TabIndex = 0;
            this.btCommon.Text = "Общие";
            this.btCommon.UseVisualStyleBackColor = true;
            // 
            // pCmnInfo
            // 
            this.pCmnInfo.Controls.Add(this.gbCmnInfo);
            this.pCmnInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCmnInfo.Location = new System.Drawing.Point(0, 0);
            this.pCmnInfo.Name = "pCmnInfo";
            this.pCmnInfo.Size = new System.Drawing.Size(800, 259);
            this.pCmnInfo.TabIndex = 2;
            // 
            // gbCmnInfo
            // 
            this.gbCmnInfo.Controls.Add(this.ucNoteZON);
            this.gbCmnInfo.Controls.Add(this.ucNote);
            this.gbCmnInfo.Controls.Add(this.ucDopName);
            this.gbCmnInfo.Controls.Add(this.panel2);
            this.gbCmnInfo.Controls.Add(this.panel7);
            this.gbCmnInfo.Controls.Add(this.ucPermis);
            this.gbCmnInfo.Controls.Add(this.ucCategory);
            this.gbCmnInfo.Controls.Add(this.panel12);
            this.gbCmnInfo.Controls.Add(this.panel8);
            this.gbCmnInfo.Controls.Add(this.panel3);
            this.gbCmnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCmnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbCmnInfo.Location = new System.Drawing.Point(0, 0);
            this.gbCmnInfo.Name = "gbCmnInfo";
            this.gbCmnInfo.Size = new System.Drawing.Size(800, 259);
            this.gbCmnInfo.TabIndex = 1;
            this.gbCmnInfo.TabStop = false;
            this.gbCmnInfo.Text = "Общая информация";
            // 
            // ucNoteZON
            // 
            this.ucNoteZON.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNoteZON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.Location = new System.Drawing.Point(3, 232);
            this.ucNoteZON.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucNoteZON.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucNoteZON.Name = "ucNoteZON";
            this.ucNoteZON.ParentControl = null;
            this.ucNoteZON.Size = new System.Drawing.Size(794, 24);
            this.ucNoteZON.TabIndex = 51;
            this.ucNoteZON.ucChanged = false;
            this.ucNoteZON.ucCheckOK = true;
            this.ucNoteZON.ucClearButton = false;
            this.ucNoteZON.ucDataType = xmlControl.euDataType.DTBuffText;
            this.ucNoteZON.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNoteZON.ucDoubleValue = Double.MinValue;
            this.ucNoteZON.ucIntValue = int.MinValue;
            this.ucNoteZON.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNoteZON.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.ucMask = "";
            this.ucNoteZON.ucNullable = true;
            this.ucNoteZON.ucOK = false;
            this.ucNoteZON.ucPassMask = false;
            this.ucNoteZON.ucProcentValue = int.MinValue;
            this.ucNoteZON.ucReadOnly = false;
            this.ucNoteZON.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoteZON.ucTextLabel = "Зона";
            this.ucNoteZON.ucTextValue = "";
            this.ucNoteZON.ucWidthLabel = 130;
            this.ucNoteZON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucNote
            // 
            this.ucNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNote.Location = new System.Drawing.Point(3, 208);
            this.ucNote.MaximumSize = new System.Drawing.Size(2722, 24);
            this.ucNote.MinimumSize = new System.Drawing.Size(204, 24);
            this.ucNote.Name = "ucNote";
            this.ucNote.ParentControl = null;
            this.ucNote.Size = new System.Drawing.Size(794, 24);
            this.ucNote.TabIndex = 44;
            this.ucNote.ucChanged = false;
            this.ucNote.ucCheckOK = true;
            this.ucNote.ucClearButton = false;
            this.ucNote.ucDataType = xmlControl.euDataType.dtText;
            this.ucNote.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNote.ucDoubleValue = Double.MinValue;
            this.ucNote.ucIntValue = int.MinValue;
            this.ucNote.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNote.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNote.ucMask = "";
            this.ucNote.ucNullable = true;
            this.ucNote.ucOK = false;
            this.ucNote.ucPassMask = false;
            this.ucNote.ucProcentValue = int.MinValue;
            this.ucNote.ucReadOnly = false;
            this.ucNote.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNote.ucTextLabel = "Иные сведения";
            this.ucNote.ucTextValue = "";
            this.ucNote.ucWidthLabel = 130;
            this.ucNote.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucDopName
            // 
            this.ucDopName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDopName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopName.Location = new System.Drawing.Point(3, 184);
            this.ucDopName.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDopName.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDopName.Name = "ucDopName";
            this.ucDopName.ParentControl = null;
            this.ucDopName.Size = new System.Drawing.Size(794, 24);
            this.ucDopName.TabIndex = 0;
            this.ucDopName.ucChanged = false;
            this.ucDopName.ucCheckOK = true;
            this.ucDopName.ucClearButton = false;
            this.ucDopName.ucDataType = xmlControl.euDataType.dtText;
            this.ucDopName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDopName.ucDoubleValue = Double.MinValue;
            this.ucDopName.ucIntValue = int.MinValue;
            this.ucDopName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDopName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopName.ucMask = "";
            this.ucDopName.ucNullable = true;
            this.ucDopName.ucOK = false;
            this.ucDopName.ucPassMask = false;
            this.ucDopName.ucProcentValue = int.MinValue;
            this.ucDopName.ucReadOnly = false;
            this.ucDopName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDopName.ucTextLabel = "Доп. наименование";
            this.ucDopName.ucTextValue = "";
            this.ucDopName.ucWidthLabel = 130;
            this.ucDopName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucAddr);
            this.panel2.Controls.Add(this.rbPrPlace);
            this.panel2.Controls.Add(this.rbPrAdres);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 160);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(794, 24);
            this.panel2.TabIndex = 49;
            // 
            // ucAddr
            // 
            this.ucAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddr.Location = new System.Drawing.Point(169, 0);
            this.ucAddr.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucAddr.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucAddr.Name = "ucAddr";
            this.ucAddr.Size = new System.Drawing.Size(625, 24);
            this.ucAddr.TabIndex = 42;
            this.ucAddr.ucChanged = false;
            this.ucAddr.ucClearVisible = true;
            this.ucAddr.ucCODE = "";
            this.ucAddr.ucDOC = "";
            this.ucAddr.ucDOCId = -1;
            this.ucAddr.ucDocVisible = true;
            this.ucAddr.ucEnableEdit = false;
            this.ucAddr.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddr.ucNullable = true;
            this.ucAddr.ucOK = false;
            this.ucAddr.ucReadOnly = false;
            this.ucAddr.ucTextLabel = "";
            this.ucAddr.ucTextName = "";
            this.ucAddr.ucTextOnly = false;
            this.ucAddr.ucTextShort = "";
            this.ucAddr.ucTextValue = "";
            this.ucAddr.ucToolTipClear = "Очистить значение";
            this.ucAddr.ucToolTipDoc = "Документ";
            this.ucAddr.ucToolTipSelect = "Выбор из справочника";
            this.ucAddr.ucWidthLabel = 21;
            this.ucAddr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAddr.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
            this.ucAddr.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
            this.ucAddr.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucAddr_TextSprSelectDocEvent);
            // 
            // rbPrPlace
            // 
            this.rbPrPlace.AutoSize = true;
            this.rbPrPlace.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPrPlace.Location = new System.Drawing.Point(56, 0);
            this.rbPrPlace.Name = "rbPrPlace";
            this.rbPrPlace.Size = new System.Drawing.Size(113, 24);
            this.rbPrPlace.TabIndex = 1;
            this.rbPrPlace.TabStop = true;
            this.rbPrPlace.Text = "Местоположение";
            this.rbPrPlace.UseVisualStyleBackColor = true;
            this.rbPrPlace.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // rbPrAdres
            // 
            this.rbPrAdres.AutoSize = true;
            this.rbPrAdres.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPrAdres.Location = new System.Drawing.Point(0, 0);
            this.rbPrAdres.Name = "rbPrAdres";
            this.rbPrAdres.Size = new System.Drawing.Size(56, 24);
            this.rbPrAdres.TabIndex = 0;
            this.rbPrAdres.TabStop = true;
            this.rbPrAdres.Text = "Адрес";
            this.rbPrAdres.UseVisualStyleBackColor = true;
            this.rbPrAdres.CheckedChanged += new System.EventHandler(this.rbPrPlace_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucCodePermis);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel7.Location = new System.Drawing.Point(3, 136);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(794, 24);
            this.panel7.TabIndex = 50;
            // 
            // ucCodePermis
            // 
            this.ucCodePermis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCodePermis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCodePermis.Location = new System.Drawing.Point(0, 0);
            this.ucCodePermis.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucCodePermis.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucCodePermis.Name = "ucCodePermis";
            this.ucCodePermis.Size = new System.Drawing.Size(794, 24);
            this.ucCodePermis.TabIndex = 43;
            this.ucCodePermis.ucChanged = true;
            this.ucCodePermis.ucClearVisible = true;
            this.ucCodePermis.ucCODE = "";
            this.ucCodePermis.ucDOC = "";
            this.ucCodePermis.ucDOCId = -1;
            this.ucCodePermis.ucDocVisible = false;
            this.ucCodePermis.ucEnableEdit = false;
            this.ucCodePermis.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCodePermis.ucNullable = true;
            this.ucCodePermis.ucOK = true;
            this.ucCodePermis.ucReadOnly = false;
            this.ucCodePermis.ucTextLabel = "Использование по классификатору";
            this.ucCodePermis.ucTextName = "";
            this.ucCodePermis.ucTextOnly = false;
            this.ucCodePermis.ucTextShort = "";
            this.ucCodePermis.ucTextValue = "";
            this.ucCodePermis.ucToolTipClear = "Очистить значение";
            this.ucCodePermis.ucToolTipDoc = "Документ";
            this.ucCodePermis.ucToolTipSelect = "Выбор из справочника";
            this.ucCodePermis.ucWidthLabel = 190;
            this.ucCodePermis.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucCodePermis.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCodePermis_TextSprCODEChangedEvent);
            // 
            // ucPermis
            // 
            this.ucPermis.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPermis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPermis.Location = new System.Drawing.Point(3, 112);
            this.ucPermis.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucPermis.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucPermis.Name = "ucPermis";
            this.ucPermis.Size = new System.Drawing.Size(794, 24);
            this.ucPermis.TabIndex = 41;
            this.ucPermis.ucChanged = false;
            this.ucPermis.ucClearVisible = false;
            this.ucPermis.ucCODE = "";
            this.ucPermis.ucDOC = "";
            this.ucPermis.ucDOCId = -1;
            this.ucPermis.ucDocVisible = true;
            this.ucPermis.ucEnableEdit = true;
            this.ucPermis.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPermis.ucNullable = true;
            this.ucPermis.ucOK = false;
            this.ucPermis.ucReadOnly = false;
            this.ucPermis.ucTextLabel = "Использование по документам";
            this.ucPermis.ucTextName = "";
            this.ucPermis.ucTextOnly = false;
            this.ucPermis.ucTextShort = "";
            this.ucPermis.ucTextValue = "";
            this.ucPermis.ucToolTipClear = "Очистить значение";
            this.ucPermis.ucToolTipDoc = "Документ";
            this.ucPermis.ucToolTipSelect = "Выбор из справочника";
            this.ucPermis.ucWidthLabel = 190;
            this.ucPermis.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucPermis.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucPermis_TextSprCODEChangedEvent);
            this.ucPermis.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucPermis_TextSprSelectDocEvent);
            // 
            // ucCategory
            // 
            this.ucCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCategory.Location = new System.Drawing.Point(3, 88);
            this.ucCategory.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucCategory.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucCategory.Name = "ucCategory";
            this.ucCategory.Size = new System.Drawing.Size(794, 24);
            this.ucCategory.TabIndex = 40;
            this.ucCategory.ucChanged = false;
            this.ucCategory.ucClearVisible = false;
            this.ucCategory.ucCODE = "";
            this.ucCategory.ucDOC = "";
            this.ucCategory.ucDOCId = -1;
            this.ucCategory.ucDocVisible = true;
            this.ucCategory.ucEnableEdit = false;
            this.ucCategory.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCategory.ucNullable = true;
            this.ucCategory.ucOK = false;
            this.ucCategory.ucReadOnly = false;
            this.ucCategory.ucTextLabel = "Категория земель";
            this.ucCategory.ucTextName = "";
            this.ucCategory.ucTextOnly = false;
            this.ucCategory.ucTextShort = "";
            this.ucCategory.ucTextValue = "";
            this.ucCategory.ucToolTipClear = "Очистить значение";
            this.ucCategory.ucToolTipDoc = "Документ";
            this.ucCategory.ucToolTipSelect = "Выбор из справочника";
            this.ucCategory.ucWidthLabel = 130;
            this.ucCategory.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucCategory.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCategory_TextSprCODEChangedEvent);
            this.ucCategory.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucCategory_TextSprSelectDocEvent);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel12.Location = new System.Drawing.Point(3, 64);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(794, 24);
            this.panel12.TabIndex = 47;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.ucAxes);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(794, 24);
            this.panel13.TabIndex = 2;
            // 
            // ucAxes
            // 
            this.ucAxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAxes.Location = new System.Drawing.Point(0, 0);
            this.ucAxes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAxes.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAxes.Name = "ucAxes";
            this.ucAxes.Size = new System.Drawing.Size(794, 24);
            this.ucAxes.TabIndex = 1;
            this.ucAxes.ucChanged = false;
            this.ucAxes.ucClearVisible = false;
            this.ucAxes.ucCODE = "";
            this.ucAxes.ucDOC = "";
            this.ucAxes.ucDOCId = -1;
            this.ucAxes.ucDocVisible = false;
            this.ucAxes.ucEnableEdit = false;
            this.ucAxes.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAxes.ucNullable = true;
            this.ucAxes.ucOK = false;
            this.ucAxes.ucReadOnly = false;
            this.ucAxes.ucTextLabel = "Система координат";
            this.ucAxes.ucTextName = "";
            this.ucAxes.ucTextOnly = false;
            this.ucAxes.ucTextShort = "";
            this.ucAxes.ucTextValue = "";
            this.ucAxes.ucToolTipClear = "Очистить значение";
            this.ucAxes.ucToolTipDoc = "Документ";
            this.ucAxes.ucToolTipSelect = "Выбор из справочника";
            this.ucAxes.ucWidthLabel = 130;
            this.ucAxes.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAxes.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAxes_TextSprCODEChangedEvent);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel8.Location = new System.Drawing.Point(3, 40);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(794, 24);
            this.panel8.TabIndex = 45;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ucFormula);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(794, 24);
            this.panel9.TabIndex = 2;
            // 
            // ucFormula
            // 
            this.ucFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFormula.Location = new System.Drawing.Point(0, 0);
            this.ucFormula.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFormula.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFormula.Name = "ucFormula";
            this.ucFormula.Size = new System.Drawing.Size(794, 24);
            this.ucFormula.TabIndex = 0;
            this.ucFormula.ucChanged = false;
            this.ucFormula.ucClearVisible = true;
            this.ucFormula.ucCODE = "";
            this.ucFormula.ucDOC = "";
            this.ucFormula.ucDOCId = -1;
            this.ucFormula.ucDocVisible = false;
            this.ucFormula.ucEnableEdit = true;
            this.ucFormula.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormula.ucNullable = true;
            this.ucFormula.ucOK = false;
            this.ucFormula.ucReadOnly = false;
            this.ucFormula.ucTextLabel = "Формула";
            this.ucFormula.ucTextName = "";
            this.ucFormula.ucTextOnly = false;
            this.ucFormula.ucTextShort = "";
            this.ucFormula.ucTextValue = "";
            this.ucFormula.ucToolTipClear = "Очистить значение";
            this.ucFormula.ucToolTipDoc = "Документ";
            this.ucFormula.ucToolTipSelect = "Выбор из справочника";
            this.ucFormula.ucWidthLabel = 130;
            this.ucFormula.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucFormula.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFormula_TextSprCODEChangedEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(794, 24);
            this.panel3.TabIndex = 39;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucKvartal);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(794, 24);
            this.panel4.TabIndex = 0;
            // 
            // ucKvartal
            // 
            this.ucKvartal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKvartal.Location = new System.Drawing.Point(0, 0);
            this.ucKvartal.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucKvartal.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucKvartal.Name = "ucKvartal";
            this.ucKvartal.ParentControl = null;
            this.ucKvartal.Size = new System.Drawing.Size(794, 24);
            this.ucKvartal.TabIndex = 2;
            this.ucKvartal.ucChanged = false;
            this.ucKvartal.ucCheckOK = true;
            this.ucKvartal.ucClearButton = false;
            this.ucKvartal.ucDataType = xmlControl.euDataType.DTUpperCase;
            this.ucKvartal.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucKvartal.ucDoubleValue = Double.MinValue;
            this.ucKvartal.ucIntValue = int.MinValue;
            this.ucKvartal.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKvartal.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKvartal.ucMask = "";
            this.ucKvartal.ucNullable = true;
            this.ucKvartal.ucOK = false;
            this.ucKvartal.ucPassMask = false;
            this.ucKvartal.ucProcentValue = int.MinValue;
            this.ucKvartal.ucReadOnly = false;
            this.ucKvartal.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKvartal.ucTextLabel = "Кадастровый квартал";
            this.ucKvartal.ucTextValue = "";
            this.ucKvartal.ucWidthLabel = 130;
            this.ucKvartal.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.btCancel);
            this.panBtn.Controls.Add(this.btSave);
            this.panBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBtn.Location = new System.Drawing.Point(0, 263);
            this.panBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panBtn.Name = "panBtn";
            this.panBtn.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panBtn.Size = new System.Drawing.Size(800, 25);
            this.panBtn.TabIndex = 34;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Location = new System.Drawing.Point(723, 0);
            this.btCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(71, 23);
            this.btCancel.TabIndex = 39;
            this.btCancel.Text = "Отменить";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btSave.Location = new System.Drawing.Point(651, 0);
            this.btSave.Margin = new System.Windows.Forms.Padding(2);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(71, 23);
            this.btSave.TabIndex = 38;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // cnMenuUse
            // 
            this.cnMenuUse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOldUse,
            this.toolStripSeparator1,
            this.tsNewUse});
            this.cnMenuUse.Name = "cnMenuUse";
            this.cnMenuUse.Size = new System.Drawing.Size(205, 54);
            // 
            // tsOldUse
            // 
            this.tsOldUse.Name = "tsOldUse";
            this.tsOldUse.Size = new System.Drawing.Size(204, 22);
            this.tsOldUse.Text = "Старый классификатор";
            this.tsOldUse.Click += new System.EventHandler(this.tsOldUse_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // tsNewUse
            // 
            this.tsNewUse.Name = "tsNewUse";
            this.tsNewUse.Size = new System.Drawing.Size(204, 22);
            this.tsNewUse.Text = "Новый классификатор";
            this.tsNewUse.Click += new System.EventHandler(this.tsNewUse_Click);
            // 
            // ctrlParcelMultiEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panBtn);
            this.Controls.Add(this.pCmnInfo);
            this.Name = "ctrlParcelMultiEdit";
            this.Size = new System.Drawing.Size(800, 288);
            this.Load += new System.EventHandler(this.Object_Load);
            this.pCmnInfo.ResumeLayout(false);
            this.gbCmnInfo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panBtn.ResumeLayout(false);
            this.cnMenuUse.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
