/*
 * Code-behind for a fixed-size dialog where the user picks which sections of a technical plan to
 * produce and sets a few output options. After construction, SetCheckList or SetCheckList8 takes a
 * file type, a file and an object, rebuilds the section list in cbDoc, and pre-checks entries from
 * the object's parts, children, project end value and floor positions. The two methods differ only
 * in the label of entry 3 and in how the EZP branch chooses entries 3 and 4. Three event handlers
 * keep the rest of the form consistent: one clears every section, one resets two options on load,
 * and one ties cbAllPage to cbZuOther.
 */
using System;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class _PrintTP7Dlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Section list. Its entries are addressed by fixed index (3, 4, 6–12) in SetCheckList and
        /// SetCheckList8, so adding, removing or reordering labels there shifts which section each
        /// rule controls. It is public, so code outside the form can read which entries are
        /// checked.
        /// </summary>
        public System.Windows.Forms.CheckedListBox cbDoc;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Has DialogResult Cancel, so clicking it closes the dialog and returns Cancel without any
        /// handler.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Has DialogResult OK, so clicking it closes the dialog and returns OK; nothing in this
        /// form checks the selection first.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Public like the other option boxes, so their Checked state can be set or read from
        /// outside the form.
        /// </summary>
        public System.Windows.Forms.CheckBox cbOther;
        public System.Windows.Forms.CheckBox cbXY;
        private System.Windows.Forms.Button btnClear;
        public System.Windows.Forms.CheckBox cbGroup;
        /// <summary>
        /// Unchecked and disabled at the end of both SetCheckList methods; while checked, it also
        /// enables cbAllPage through cbZuOther_CheckedChanged.
        /// </summary>
        public System.Windows.Forms.CheckBox cbZuOther;
        /// <summary>
        /// Enabled only while cbZuOther is checked, and unchecked on every change of cbZuOther.
        /// </summary>
        public System.Windows.Forms.CheckBox cbAllPage;
        /// <summary>
        /// Forced to unchecked in PrintMPDlg_Load, so a value set before the form is first shown
        /// does not survive.
        /// </summary>
        public System.Windows.Forms.CheckBox cbEZP;
        /// <summary>
        /// Also forced to unchecked in PrintMPDlg_Load.
        /// </summary>
        public System.Windows.Forms.CheckBox cbPrintUO;
        public System.Windows.Forms.CheckBox cbAllSrc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The only radio button in groupBox2 and checked by default, so the user cannot clear or
        /// change it.
        /// </summary>
        private System.Windows.Forms.RadioButton rbDOCX;
        /// <summary>
        /// Unchecked by default, unlike cbOther and cbXY in the same group box.
        /// </summary>
        public System.Windows.Forms.CheckBox cbBreak;

        /// <summary>
        ///  ользовательский конструктор:
        /// </summary>
        public _PrintTP7Dlg()
        {
            // Builds the controls from the designer code, so until one of the SetCheckList methods
            // runs, cbDoc holds the 11 default labels, all unchecked.
            InitializeComponent();
        }

        /// <summary>
        /// Replaces cbDoc's entries with a 14-entry list for UV, MP, MNZ, VNA or EZP, checks all of
        /// them, then unchecks the ones the object has no data for. For any other file type the
        /// list stays as the designer built it and only the cbZuOther/cbAllPage reset at the end
        /// runs. Example: an MP object with two parts, no children, an empty prjEnd and one floor
        /// position ends with every entry checked except 7 and 8.
        /// </summary>
        public void SetCheckList(ALLFileType filetype, ALLFileInfoItem file, ALLObjectInfoItem obj)
        {
            // список разделов по типу объекта
            ALLObjPartInfoItem[] _oparts = obj.GetPartList();
            // The true argument is passed straight to GetChildList; a non-empty result is what
            // turns on entry 7 (premises characteristics).
            ALLObjectInfoItem[] _objChild = obj.GetChildList(true);
            // Controls entry 6 (parts of the object) in every branch except VNA.
            bool enCh = (_oparts.Length != 0);
            bool enOw = (_objChild.Length != 0);
            // An empty prjEnd leaves entry 8 (engineer's conclusion) unchecked in every branch.
            bool enES = (obj.Project.prjEnd.Length > 0);

            // Starts false and is set only inside a matching branch, from the count of Floor
            // positions; it controls entry 12 (floor plan).
            bool enPiO = false;


            // The branches compare against distinct values and do not return, so at most one of
            // them runs for a given call.
            if (filetype == ALLFileType.UV)
            {
                // Clearing first matters: the designer list has only 11 entries, and the index-12
                // call below would be out of range without the 14 entries added here.
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о выполненных измерениях и расчетах");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                // Everything starts checked, so only the entries set explicitly afterwards depend
                // on the object; 0–5, 9–11 and 13 stay checked.
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                // These overrides must come after the loop, or the loop would check them again.
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, enOw);
                // An object with no Floor positions leaves the floor plan entry unchecked.
                AllPositionInObject[] listApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (listApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            if (filetype == ALLFileType.MP)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о выполненных измерениях и расчетах");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, enOw);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            if (filetype == ALLFileType.MNZ)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о выполненных измерениях и расчетах");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, enOw);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            // Same list as the UV, MP and MNZ branches, but entries 6 and 7 are always unchecked
            // whatever parts or children the object has.
            if (filetype == ALLFileType.VNA)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о выполненных измерениях и расчетах");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, false);
                this.cbDoc.SetItemChecked(7, false);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            // Entry 12 has the shorter label "План этажа (части этажа)" in this branch.
            if (filetype == ALLFileType.EZP)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о выполненных измерениях и расчетах");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                // Entries 3, 4, 7, 9, 10 and 11 are always unchecked here, so with prjEnd set,
                // parts present and a floor position, only 0–2, 5, 6, 8, 12 and 13 remain checked.
                this.cbDoc.SetItemChecked(3, false);
                this.cbDoc.SetItemChecked(4, false);
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, false);
                this.cbDoc.SetItemChecked(9, false);
                this.cbDoc.SetItemChecked(10, false);
                this.cbDoc.SetItemChecked(11, false);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            // Runs for every file type, including unmatched ones. Setting Checked to false raises
            // CheckedChanged only if cbZuOther was checked; in that case the handler also unchecks
            // cbAllPage. Otherwise cbAllPage keeps its current Checked value but is disabled.
            cbZuOther.Checked = false;
            cbZuOther.Enabled = false;
            cbAllPage.Enabled = false;
        }
        /// <summary>
        /// Works like SetCheckList, except entry 3 has a different label in all five branches, and
        /// in the EZP branch entries 3 and 4 are unchecked only under conditions taken from the
        /// file and the object rather than always.
        /// </summary>
        public void SetCheckList8(ALLFileType filetype, ALLFileInfoItem file, ALLObjectInfoItem obj)
        {
            // список разделов по типу объекта
            ALLObjPartInfoItem[] _oparts = obj.GetPartList();
            ALLObjectInfoItem[] _objChild = obj.GetChildList(true);
            bool enCh = (_oparts.Length != 0);
            bool enOw = (_objChild.Length != 0);
            bool enES = (obj.Project.prjEnd.Length > 0);

            bool enPiO = false;

            if (filetype == ALLFileType.UV)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                // Same position as "Сведения о выполненных измерениях и расчетах" in SetCheckList,
                // so index 3 refers to this entry in every later SetItemChecked call.
                this.cbDoc.Items.Add("Сведения о пунктах геодезической сети и средствах изм-ний");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, enOw);
                AllPositionInObject[] listApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (listApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            if (filetype == ALLFileType.MP)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о пунктах геодезической сети и средствах изм-ний");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, enOw);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            if (filetype == ALLFileType.MNZ)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о пунктах геодезической сети и средствах изм-ний");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                this.cbDoc.SetItemChecked(7, enOw);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            // As in SetCheckList, entries 6 and 7 are forced off for VNA regardless of enCh and
            // enOw.
            if (filetype == ALLFileType.VNA)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о пунктах геодезической сети и средствах изм-ний");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа), план объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, false);
                this.cbDoc.SetItemChecked(7, false);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            if (filetype == ALLFileType.EZP)
            {
                this.cbDoc.Items.Clear();
                this.cbDoc.Items.Add("Титульный лист");
                this.cbDoc.Items.Add("Содержание");
                this.cbDoc.Items.Add("Исходные данные");
                this.cbDoc.Items.Add("Сведения о пунктах геодезической сети и средствах изм-ний");
                this.cbDoc.Items.Add("Описание местоположения объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики объекта недвижимости");
                this.cbDoc.Items.Add("Сведения о части (частях) объекта недвижимости");
                this.cbDoc.Items.Add("Характеристики помещений, машино-мест в здании, сооружении");
                this.cbDoc.Items.Add("Заключение кадастрового инженера");
                this.cbDoc.Items.Add("Схема геодезических построений");
                this.cbDoc.Items.Add("Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке");
                this.cbDoc.Items.Add("Чертеж контура объекта недвижимости (части объекта недвижимости)");
                this.cbDoc.Items.Add("План этажа (части этажа)");
                this.cbDoc.Items.Add("Приложение");
                for (int i = 0; i < this.cbDoc.Items.Count; i++)
                {
                    this.cbDoc.SetItemChecked(i, true);
                }
                // The only use of the file argument in either method: entry 3 stays checked only
                // when this list returned for the file has at least one item.
                ALLSredIzmInfoItem[] sil = ALLSredIzmInfoItem.GetList(file);
                if (sil.Length == 0) this.cbDoc.SetItemChecked(3, false);
                // Entry 4 stays checked for any object type other than moAll.
                if (obj.objType == ALLObjectType.moAll) this.cbDoc.SetItemChecked(4, false);
                this.cbDoc.SetItemChecked(8, enES);
                this.cbDoc.SetItemChecked(6, enCh);
                // Entries 7, 9, 10 and 11 remain unconditionally unchecked for EZP, as in
                // SetCheckList.
                this.cbDoc.SetItemChecked(7, false);
                this.cbDoc.SetItemChecked(9, false);
                this.cbDoc.SetItemChecked(10, false);
                this.cbDoc.SetItemChecked(11, false);
                AllPositionInObject[] ListApp = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Floor);
                enPiO = (ListApp.Length != 0);
                this.cbDoc.SetItemChecked(12, enPiO);
            }
            // Same reset as at the end of SetCheckList, and it runs for any file type.
            cbZuOther.Checked = false;
            cbZuOther.Enabled = false;
            cbAllPage.Enabled = false;
        }

        /// <summary>
        /// Unchecks every entry currently in cbDoc, whether that is the designer list or a list
        /// rebuilt by a SetCheckList method; the option check boxes and rbDOCX are left unchanged.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.cbDoc.Items.Count; i++)
            {
                this.cbDoc.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Load fires once, when the form is first shown, so these two options always start
        /// unchecked on display even if they were set earlier.
        /// </summary>
        private void PrintMPDlg_Load(object sender, EventArgs e)
        {
            cbEZP.Checked = false;
            cbPrintUO.Checked = false;
        }

        /// <summary>
        /// Makes cbAllPage usable only while cbZuOther is checked and clears it on every toggle, so
        /// turning cbZuOther off and back on always leaves cbAllPage unchecked.
        /// </summary>
        private void cbZuOther_CheckedChanged(object sender, EventArgs e)
        {
            cbAllPage.Enabled = cbZuOther.Checked;
            cbAllPage.Checked = false;
        }

    }
}
