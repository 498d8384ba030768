/*
 * Lets the user pick or create a project variant and then creates new real-estate objects in it,
 * once the caller has set the file and the source objects. The Load handler checks both inputs and
 * shows or hides the count fields and the flat/car-place choice according to the file type. When
 * the project selector raises its event with the chosen project, objects named ":ОКС1", ":ОКС2"
 * and so on are created there. They are either built from the first source object or blank with a
 * type taken from the file type, and building files also get extra buildings and structures. The
 * counts are read from the form at the moment the event fires.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    public partial class _BuildingOperationDlg1 : Form
    {
        /// <summary>
        /// Set through File and passed on to the project selector as well; must be set before the
        /// form loads.
        /// </summary>
        ALLFileInfoItem fii;
        /// <summary>
        /// Set through ObjectSource; it may be empty, but it must not be null when the form loads.
        /// </summary>
        ALLObjectInfoItem[] oiiSrc;
        dictKeyParametr dictKeyParam;

        public _BuildingOperationDlg1()
        {
            InitializeComponent();

            dictKeyParam = new dictKeyParametr();
        }

        /// <summary>
        /// Runs when the form first shows, so File and ObjectSource must be assigned before
        /// ShowDialog or this handler throws.
        /// </summary>
        private void ObjectOperationDlg4_Load(object sender, EventArgs e)
        {
            if (fii == null)
                throw new ArgumentNullException("Дело должно быть задано.");
            if (oiiSrc == null)
                throw new ArgumentNullException("Восстанавливаемый объект должен быть задан.");

            Text = "Формирование объекта недвижимости ";

            selObjProj.ExistProjBtnText = "Перенести объекты в выбранный вариант проекта";
            selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него объекты";
            selObjProj.ButtonsEnabled = true;
            selObjProj.FillExistProjects();

            // The flat/car-place choice only matters for this file type, and each load resets it
            // to flat.
            if (fii.flType == ALLFileType.ftAppToFlat)
            {
                plTypeFlat.Visible = true;
                rbFlat.Checked = true;
            }
            else
            {
                plTypeFlat.Visible = false;
            }

            // For building files the part count is locked at its current value (1 unless changed
            // earlier) and the building and structure counts appear; for other files only the part
            // count is editable.
            if (fii.flType == ALLFileType.ftBuilding)
            {
                label2.Visible = label3.Visible = nuCountB.Visible = nuCountC.Visible = true;
                nuCountPart.Enabled = false;
            }
            else
            {
                label2.Visible = label3.Visible = nuCountB.Visible = nuCountC.Visible = false;
                nuCountPart.Enabled = true;
            }
        }

        /// <summary>
        /// pii is the project the selector picked or created, and every object below is created in
        /// it; exist is not read here.
        /// </summary>
        private void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist)
        {
            List<string> lstCadNum = new List<string>();
            foreach (ALLObjectInfoItem oii in oiiSrc)
            {
                // Removing all digits leaves only the separators, so a number made of digits and
                // exactly three colons qualifies: "12:34:567:8" becomes ":::" and is kept, while
                // "12:34:567" or a number containing a letter is skipped.
                if (oii.oksVellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    lstCadNum.Add(oii.oksVellenixlNumber);
            }
            // NumericUpDown.Value is a decimal, and its minimum of 1 means at least one object is
            // always made.
            for (int i = 1; i <= nuCountPart.Value; i++)
            {
                if (oiiSrc.Length > 0)
                {
                    // Only the first source object serves as the template; all qualifying
                    // vellenixl numbers become its previous numbers.
                    if (fii.flType != ALLFileType.ftBuilding)
                    {
                        // Non-app-to-flat files keep the source object's type, and app-to-flat
                        // files replace it with the radio choice.
                        ALLObjectType ot = oiiSrc[0].objType;
                        if (fii.flType == ALLFileType.ftAppToFlat)
                        {
                            if (rbFlat.Checked)
                                ot = ALLObjectType.otFlat;
                            else
                                ot = ALLObjectType.otCarPlace;
                        }

                        ALLObjectInfoItem Info = new ALLObjectInfoItem(pii, oiiSrc[0], ":ОКС" + i.ToString(), oiiSrc[0].oksNameCode, ot, true, true, true, true, true, lstCadNum.ToArray(), Int32.MinValue);
                        Info.AlterOperation(ALLZUOperation.zuoCreateNew, true);
                    }
                    else
                    {
                        // For building files each pass creates one blank building and then copies
                        // every source object into the project under its own number, so one pass
                        // with two sources adds three objects.
                        ALLObjectInfoItem Info = new ALLObjectInfoItem(pii);
                        Info.Save(ALLZUOperation.zuoCreateNew, ":ОКС" + i.ToString(), String.Empty, String.Empty, 0.0, Double.MinValue, Double.MinValue, false, String.Empty, String.Empty, String.Empty, String.Empty,
                            String.Empty, Int32.MinValue, String.Empty, Int32.MinValue, String.Empty, String.Empty, 0, Double.MinValue, Double.MinValue, String.Empty, Int32.MinValue,
                            ALLObjectType.otBuilding, String.Empty, String.Empty, String.Empty);
                        foreach (string cadNum in lstCadNum)
                        {
                            // Each qualifying source number is linked to the new building as a
                            // previous number through Info.Id, so this has to follow Save.
                            AllPrevVellenixlNumber.Add(Info.Id, cadNum, ALLICFileType.ifDef);
                        }

                        for (int p = 0; p < oiiSrc.Length; p++)
                        {
                            ALLObjectInfoItem Info1 = new ALLObjectInfoItem(pii, oiiSrc[p], oiiSrc[p].oksVellenixlNumber, oiiSrc[p].oksNameCode, true, true, true, true
                                , true, new string[] { }, Int32.MinValue);
                            Info1.AlterOperation(ALLZUOperation.zuoCreateNew, true);
                        }
                    }
                }
                else
                {
                    // Without source objects the type comes from the file type and stays
                    // otCandidate when no check matches; the checks never overlap because each one
                    // compares flType to a different value.
                    ALLObjectType ot = ALLObjectType.otCandidate; ;
                    if (fii.flType == ALLFileType.ftBuilding)
                        ot = ALLObjectType.otBuilding;
                    if (fii.flType == ALLFileType.ftEntryParcel)
                        ot = ALLObjectType.otEntryParcel;
                    if (fii.flType == ALLFileType.ftAppToFlat)
                    {
                        if (rbFlat.Checked)
                            ot = ALLObjectType.otFlat;
                        else
                            ot = ALLObjectType.otCarPlace;
                    }
                    if (fii.flType == ALLFileType.ftPredpriyatieKapStroy)
                        ot = ALLObjectType.otSubObjOfOrg;
                    if (fii.flType == ALLFileType.ftAdditionalData)
                        ot = ALLObjectType.otAddResource;

                    ALLObjectInfoItem Info = new ALLObjectInfoItem(pii);

                    Info.Save(ALLZUOperation.zuoCreateNew, ":ОКС" + i.ToString(), String.Empty, String.Empty, 0.0, Double.MinValue, Double.MinValue, false, String.Empty, String.Empty, String.Empty,
                        String.Empty, String.Empty, Int32.MinValue, String.Empty, Int32.MinValue, String.Empty, String.Empty, 0, Double.MinValue, Double.MinValue, String.Empty, Int32.MinValue,
                        ot, String.Empty, String.Empty, String.Empty);
                }
            }



            // Extra blank objects are made only for building files without sources. Their
            // numbering assumes a single part object: with nuCountB at 2 and nuCountC at 3, the
            // buildings become ":ОКС2" and ":ОКС3" and the structures ":ОКС4" to ":ОКС6".
            if (fii.flType == ALLFileType.ftBuilding && oiiSrc.Length == 0)
            {
                for (int i = 1; i <= nuCountB.Value; i++)
                {
                    ALLObjectInfoItem Info = new ALLObjectInfoItem(pii);

                    Info.Save(ALLZUOperation.zuoCreateNew, ":ОКС" + (i + 1).ToString(), String.Empty, String.Empty, 0.0, Double.MinValue, Double.MinValue, false, String.Empty, String.Empty, String.Empty,
                        String.Empty, String.Empty, Int32.MinValue, String.Empty, Int32.MinValue, String.Empty, String.Empty, 0, Double.MinValue, Double.MinValue, String.Empty, Int32.MinValue,
                        ALLObjectType.otObject, String.Empty, String.Empty, String.Empty);
                }

                for (int i = 1; i <= nuCountC.Value; i++)
                {
                    ALLObjectInfoItem Info = new ALLObjectInfoItem(pii);

                    Info.Save(ALLZUOperation.zuoCreateNew, ":ОКС" + (i + 1 + nuCountB.Value).ToString(), String.Empty, String.Empty, 0.0, Double.MinValue, Double.MinValue, false, String.Empty, String.Empty, String.Empty,
                        String.Empty, String.Empty, Int32.MinValue, String.Empty, Int32.MinValue, String.Empty, String.Empty, 0, Double.MinValue, Double.MinValue, String.Empty, Int32.MinValue,
                        ALLObjectType.otSooruj, String.Empty, String.Empty, String.Empty);
                }
            }

            // Shown once all objects are saved; the dialog itself closes only through btnFinish,
            // whose DialogResult is OK.
            MessageBox.Show("Операция выполнена.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public ALLFileInfoItem File
        {
            get { return fii; }
            // Forwarding the value keeps the selector working on the same file as the dialog.
            set { fii = value; selObjProj.File = value; }
        }

        public ALLObjectInfoItem[] ObjectSource
        {
            get { return oiiSrc; }
            set { oiiSrc = value; }
        }

        /// <summary>
        /// Only re-enables the selector buttons; it is called whenever the part count changes, so a
        /// changed count turns the buttons back on.
        /// </summary>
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
