/*
 * Builds Word notices for a set of objects and opens the result. Each public entry point checks
 * its input, creates one document in the first object's project folder, applies the page margins
 * and adds one part per object. It shows a wait indicator meanwhile, then saves and opens the
 * file. DOCX_PrintIzvAllMP gathers the performer's details, the address and the deduplicated
 * vellenixl numbers of neighbours for one object, and hands them to DOCX_IzvAll.
 */
using kiCommonType;
using aldeLia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using Microsoft.Win32;
using garveRo;

namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        public void PrintIzvAllDOCX(kiCommonType.ALLObjectInfoItem[] arrObj, kiCommonType.itUserItem exec, DateTime dateend)
        {
            // A null array throws. An empty array returns before any file or folder is touched.
            // Only the first object's Project is checked, because it alone supplies the output
            // folder.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length == 0)
                return;
            if (arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
            // The folder must exist before the document is saved into it.
            ALLDocInfoItem.CheckDirectory(arrObj[0].Project.File.GetDocDir(false));
            // Every run targets the same fixed file name in that folder, whichever objects are
            // printed.
            var document = DocX.Create(arrObj[0].Project.File.GetDocDir(false) + "\\Извещение общее.docx");
            try
            {
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                kiCommonType.allWaitNoBorder allWait = new kiCommonType.allWaitNoBorder();
                allWait.ShowText("Извещение");
                // Parts are separated by section breaks, with none after the last one. For 3
                // objects, breaks follow the first and second.
                for (int i = 0; i < arrObj.Length; i++)
                {
                    DOCX_PrintIzvAllMP(document, arrObj[i], exec, dateend);
                    if (i < arrObj.Length - 1)
                        document.InsertSectionBreak(true, true);
                }
                allWait.Hide();
                // The same margins are assigned again after all content and section breaks are in
                // place, just before saving.
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                document.Save();
                // Starting the .docx path opens it in the application registered for that file
                // type.
                Process.Start(arrObj[0].Project.File.GetDocDir(false) + "\\Извещение общее.docx");
            }
            catch (Exception err)
            {
                // Failures while building, saving or opening are reported in a message box and not
                // rethrown, so the caller cannot tell success from failure. The argument checks
                // above the try still throw.
                MessageBox.Show("Ошибка при формировании извещения." + Environment.NewLine +
                    err.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        public void PrintIzvZuDOCX(kiCommonType.ALLObjectInfoItem[] arrObj, kiCommonType.itUserItem exec, DateTime dateend)
        {
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length == 0)
                return;
            if (arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
            ALLDocInfoItem.CheckDirectory(arrObj[0].Project.File.GetDocDir(false));
            var document = DocX.Create(arrObj[0].Project.File.GetDocDir(false) + "\\Извещение.docx");
            try
            {
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                kiCommonType.allWaitNoBorder allWait = new kiCommonType.allWaitNoBorder();
                allWait.ShowText("Извещение");
                for (int i = 0; i < arrObj.Length; i++)
                {
                    // Here the callee receives a flag instead of a break being inserted. It is
                    // true for every object but the last, so 3 objects give true, true, false.
                    DOCX_PrintIzvZUMP(document, arrObj[i], exec, dateend, (i < arrObj.Length - 1));
                }
                allWait.Hide();
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                document.Save();
                Process.Start(arrObj[0].Project.File.GetDocDir(false) + "\\Извещение.docx");
            }
            catch (Exception err)
            {
                MessageBox.Show("Ошибка при формировании извещения." + Environment.NewLine +
                    err.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Collects the text for one object's notice and passes it to DOCX_IzvAll, with null as the
        /// second argument. In this code it always returns true.
        /// </summary>
        public bool DOCX_PrintIzvAllMP(DocX document, kiCommonType.ALLObjectInfoItem objsel, kiCommonType.itUserItem exec, DateTime dateend)
        {
            string izv_addr;
            string izv_kn;
            // One comma-joined line about the performer: full name, address, email, phone and then
            // "№" with the attestation number.
            string zcpPodpisInfo = objsel.FileParent.GetKIFIO(exec.Id) + ", " +                   // фио
                                    objsel.FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + // адрес
                                    objsel.FileParent.GetKIEmail(exec.Id) + ", " +                   // email
                                    objsel.FileParent.GetKITelefon(exec.Id, exec.ParentSubject) + ", №" +      // телефон
                                    objsel.FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);              // номер квалиф.аттестата
            string izvShortFIO = objsel.FileParent.GetKIPodpisShortName(exec.Id);  // Фамилия с инициалами исполнителя
            string izv_zuKN = objsel.zuVellenixlNumber;
            izv_addr = objsel.zuAddressView;
            izv_kn = objsel.FileParent.GetKIAdres(exec.Id, exec.ParentSubject);
            // The notice subject text comes from the record for the customer of the object's
            // parent file.
            string izv_subj = itSubjectItem.GetSubject(objsel.FileParent.flCustomerId).descIzvAll;
            List<string> newList = new List<string>();
            newList.Clear();
            // A single list gathers neighbours from both points and segments. Duplicates are
            // dropped and first-found order is kept.
            foreach (geomPointItem item in objsel.Points)
            {
                kiCommonType.ALLSmegZUInfoItem[] allitemsmp = ALLSmegZUInfoItem.GetList(objsel.FileParent, item.Id, ALLSmegZUParentType.Point);
                foreach (kiCommonType.ALLSmegZUInfoItem itemsmeg in allitemsmp)
                {
                    // A neighbour found through a point is listed only when that point has
                    // pntUtPointId > 0. A vellenixl number already collected is not added again.
                    if (!newList.Contains(itemsmeg.smegKn) & item.pntUtPointId > 0) newList.Add(itemsmeg.smegKn);
                }
            }
            // A neighbour found through a segment is listed only when that segment's agreement is
            // not NoAgreement.
            foreach (geomSegmentItem item in objsel.Segments)
            {
                kiCommonType.ALLSmegZUInfoItem[] allitemszusm = ALLSmegZUInfoItem.GetList(objsel.FileParent, item.segId, ALLSmegZUParentType.Segment);
                foreach (kiCommonType.ALLSmegZUInfoItem itemsmeg in allitemszusm)
                {
                    if (!newList.Contains(itemsmeg.smegKn) & item.segAgree != geomSegmentAgreeInfo.NoAgreement) newList.Add(itemsmeg.smegKn);
                }
            }
            string zu_neighbors_list = "";
            string sepa = "";
            // Joins the numbers with ", ". For example ["A", "B"] becomes "A, B", and an empty
            // list gives "".
            for (int j = 1; j <= newList.Count; j++)
            {
                zu_neighbors_list += sepa + newList[j - 1];
                sepa = ", ";
            }
            DOCX_IzvAll(document, null, izv_addr, izv_kn, zcpPodpisInfo, izv_zuKN, zu_neighbors_list, izv_subj, izvShortFIO);
            return true;
        }
    }
}
