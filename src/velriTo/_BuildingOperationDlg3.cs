/*
 * A dialog that copies a set of source objects into a project variant the user picks or creates in
 * the embedded selector control. Callers must set File and ObjectSource before the form loads, or
 * Load throws. When the selector raises its event, the handler creates one new building object in
 * the chosen variant, records the qualifying source numbers as its previous numbers, and then
 * clones every source object into the same variant.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    public partial class _BuildingOperationDlg3 : Form
    {
        private ALLFileInfoItem fii;
        private ALLObjectInfoItem[] oiiSrc;
        dictKeyParametr dictKeyParam;

        public _BuildingOperationDlg3()
        {
            InitializeComponent();
            dictKeyParam = new dictKeyParametr();
        }

        private void ObjectOperationDlg4_Load(object sender, EventArgs e)
        {
            // Both checks run on Load, so File and ObjectSource must be assigned before
            // ShowDialog.
            if (fii == null) throw new ArgumentNullException("Дело должно быть задано.");
            if (oiiSrc == null) throw new ArgumentNullException("Восстанавливаемый объект должен быть задан.");
            this.Text = "Формирование объекта недвижимости ";

            selObjProj.ExistProjBtnText = "Перенести объекты в выбранный вариант проекта";
            selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него объекты";
            selObjProj.ButtonsEnabled = true;
            // The selector already has the file from the File setter, so the list it fills here
            // comes after that assignment.
            selObjProj.FillExistProjects();
        }

        private void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist)
        {
            List<string> cadnum = new List<string>();
            // Keeps only numbers that are exactly three colons once all digits are removed;
            // "12:34:567:89" passes, while a number with letters, other separators or a different
            // count of colons is skipped.
            foreach (ALLObjectInfoItem oii in oiiSrc)
            {
                if (oii.oksVellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "")
                    .Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "")
                    .Replace("8", "").Replace("9", "")
                     == ":::") cadnum.Add(oii.oksVellenixlNumber);
            }

            ALLObjectInfoItem newOii = new ALLObjectInfoItem(pii);
            // The new object is saved with the building type and otherwise empty strings, zeros or
            // minimum values.
            newOii.Save(ALLZUOperation.zuNULL, ":ОКС1", string.Empty, string.Empty, 0.0, double.MinValue, double.MinValue, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
            long.MinValue, string.Empty, long.MinValue, string.Empty, string.Empty, 0, double.MinValue, double.MinValue, string.Empty, long.MinValue, ALLObjectType.ot_Building, string.Empty, string.Empty, string.Empty);

            foreach (string cad in cadnum)
            {
                // Each kept source number becomes an earlier vellenixl number of the new object.
                AllPrevVellenixlNumber.Add(newOii.Id, cad, ALLICFileType.ftCutting);
            }

            for (int i = 0; i < oiiSrc.Length; i++)
            {
                // Each source object is copied into the chosen variant with its own vellenixl
                // number and name code.
                ALLObjectInfoItem clone = new ALLObjectInfoItem(pii, oiiSrc[i], oiiSrc[i].oksVellenixlNumber,
                       oiiSrc[i].oksNameCode, true, true, true, true, true, new string[]{}, long.MinValue);
                // Each clone's operation is set to zuNULL after copying.
                clone.AlterOperation(ALLZUOperation.zuNULL, true);
            }

            MessageBox.Show("Операция выполнена.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public ALLFileInfoItem File
        {
            // The file also goes to the selector, so the selector and this dialog share one file.
            set { fii = value; selObjProj.File = value; }
            get { return fii; }
        }

        public ALLObjectInfoItem[] ObjectSource
        {
            set { oiiSrc = value; }
            get { return oiiSrc; }
        }

        private void CheckData()
        {   
            selObjProj.ButtonsEnabled = true;
        }

        private void nuCountPart_ValueChanged(object sender, EventArgs e)
        {
            CheckData();
        }
    }
}
