/*
 * Builds a territory map-plan DOCX. It checks the object list, loads project data from the first
 * object's project, asks where to save, writes the title part and, when addgraph is set, the land
 * plot schemes and the object boundary plans, then saves and opens the file. The fields _project,
 * mpfile, _points and _segments are reset before any print call runs. The wait window is shown
 * only while title data is built, and the finally block closes it on every exit from the try
 * block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintObjKPT8
    {
        /// <summary>
        /// Печать карты-плана территории 8: как PrintObjKPT.PrintTPBuildingDOCX, со схемами и
        /// планами границ этой версии; addgraph включает графические разделы (схему и планы).
        /// </summary>
        public void PrintTPBuildingDOCX(ALLObjectInfoItem[] arrObj, OKSSostavKTP _mp, CheckedListBox _cb, itUserItem exec, DateTime dateend, bool html, bool insertbreak, bool addgraph)
        {
            // SaveFormula runs before the argument checks, so it is called even when the list is
            // null or empty.
            SaveFormula();
            if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
            // An empty list ends the call before any project is loaded or dialog shown.
            if (arrObj.Length == 0) return;
            // Only the first object's Project is checked, and the project, file and folder for the
            // whole list all come from it.
            if (arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id);
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true);
            _points.Clear();
            _segments.Clear();

            allWaitNoBorder WB = new allWaitNoBorder();
            try
            {
                string s = arrObj[0].Project.File.GetDocDir(true);
                ALLDocInfoItem.CheckDirectory(s);
                SaveFileDialog save = new SaveFileDialog();
                save.InitialDirectory = s;
                save.Filter = "*.docx|*.docx";
                save.FileName = s + @"\Карта_план_территории" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
                // Cancelling returns with nothing written, and the finally block still closes the
                // wait window.
                if (save.ShowDialog() != DialogResult.OK) return;

                DocX document = DocX.Create(save.FileName);
                // cou starts at 1 and grows by one for each enabled table and each per-plot
                // scheme. With Tabl1 and Tabl2 set and three plots printed separately, the schemes
                // get 3, 4 and 5 and the plans get 6. With one shared scheme, both get 3.
                int cou = 1;
                if (_mp.Tabl1) cou++;
                if (_mp.Tabl2) cou++;
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;

                WB.ShowText("Формирование данных");
                DOCX_PrintTitulBuilding<Paragraph>(document, arrObj, _mp, 876, exec, dateend);
                WB.Hide();

                if (addgraph)
                {
                    List<ALLObjectInfoItem> Zus = new List<ALLObjectInfoItem>();
                    foreach (var item in arrObj)
                        if (item.objType == ALLObjectType.Zu) Zus.Add(item);
                    document.InsertSectionBreak(true, true);
                    if (Zus.Count > 0)
                    {
                        if (MessageBox.Show("Выводить все участки на одной схеме границ земельных участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A false result from a scheme call ends the method without saving.
                            if (!DOCX_PrintPositionDataMP(false, null, document, arrObj, _cb, 1, cou, s, 0, _mp.AllSrc, true, true, true)) return;
                        }
                        else
                        {
                            int nom = 0;
                            foreach (var item in Zus)
                            {
                                nom++;
                                // nom numbers the schemes from 1, and the two flags are true only
                                // on the first and the last plot.
                                if (!DOCX_PrintPositionDataMP(false, null, document, new ALLObjectInfoItem[] { item }, _cb, 1, cou, s, nom, _mp.AllSrc, nom == 1, true, nom == Zus.Count)) return;
                                cou++;
                            }
                        }
                    }
                    // Планы границ объекта
                    DOCX_PrintGeoBuildingDataMPConstruction(html, null, document, "", arrObj, _cb, _mp, cou, 1, s, 1, true, true, false, insertbreak, "");
                }

                // The margins are set again just before saving, so the saved document ends with
                // these values.
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                document.Save();
                System.Diagnostics.Process.Start(save.FileName);
                WB.Close();
            }
            catch (Exception rr)
            {
                // An exception before the save is shown in a message box and not rethrown, and the
                // document is not saved.
                WB.Hide();
                MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine + rr.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                WB.Close();
            }
        }
    }
}
