/*
 * Fills a Titul_NMP record with title-page data taken from the first selected object's file: work
 * purpose, customer, representative, executor, dates and sheet count. That record is then rendered
 * either as an HTML file from a template or by PrintDOCXParcel8.DOCX_Titul into the given DocX
 * document. DOCX_PrintTitulMP chooses the path from its generic type argument and passes the same
 * record to HTML_Titul or to the DocX path. GetPart is separate from the title page. It sorts an
 * object's contours into new, changed and unchanged groups by comparing them with the contours of
 * the object the file returns for obj.zuVellenixlNumber, and returns the requested groups joined
 * in that order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Получение списка контуров
        /// </summary>
        public ALLObjPartInfoItem[] GetPart(ALLObjectInfoItem obj, bool newpart, bool existpart, bool nochangepart)
        {
            // The three flags select disjoint groups (no parent match; match but altered; match
            // and unaltered), so a contour is added at most once, and groups are appended in the
            // order new, changed, unchanged.
            var lstAll = new List<ALLObjPartInfoItem>();
            ALLObjPartInfoItem[] objpartlin = obj.GetPartList();
            string[] sCadNum = obj.zuVellenixlNumber.Split(new char[] { ':' });
            string strParentCadNum = ":" + sCadNum[sCadNum.Length - 1];

            ALLObjectInfoItem objParentParcel = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

            // When no parent object is found, prtParent stays empty: every contour then counts as
            // new, and the other two groups stay empty.
            ALLObjPartInfoItem[] prtParent = new ALLObjPartInfoItem[0];
            if (objParentParcel != null)
                prtParent = objParentParcel.GetPartList();
            if (newpart)
            {
                foreach (ALLObjPartInfoItem itm in objpartlin)
                {
                    // IsNew is set when a parent contour shares the partNumberRecord, so a contour
                    // is added here only when no parent contour matches it.
                    bool IsNew = false;
                    foreach (ALLObjPartInfoItem prtPrnt in prtParent)
                    {
                        if (prtPrnt.partNumberRecord == itm.partNumberRecord)
                            IsNew = true;
                    }

                    if (!IsNew)
                    {
                        // Новый
                        lstAll.Add(itm);
                    }
                }
            }
            if (existpart)
            {
                foreach (ALLObjPartInfoItem itm in objpartlin)
                {
                    bool IsExs = false;
                    int intParentCount = 0;
                    int intObjCount = 0;
                    // If several parent contours share the number, intParentCount keeps the point
                    // count of the last one.
                    foreach (ALLObjPartInfoItem prnt in prtParent)
                    {
                        if (prnt.partNumberRecord == itm.partNumberRecord)
                        {
                            IsExs = true;
                            intParentCount = geomPointItem.GetObjectPartPoints(prnt.Id, true).Length;
                        }
                    }

                    // IsNew stays true only if every point of the contour carries the pntIsExist
                    // flag and its point count equals the matched parent's. Example: 5 flagged
                    // points against a 5-point parent stays true. Against a 6-point parent, or
                    // with one unflagged point, it turns false. A contour with no points passes
                    // the flag loop.
                    bool IsNew = true;
                    geomPointItem[] itm2 = geomPointItem.GetObjectPartPoints(itm.Id, true);
                    intObjCount = geomPointItem.GetObjectPartPoints(itm.Id, true).Length;
                    foreach (geomPointItem pnt in itm2)
                    {
                        if ((pnt.pntStatus & geomPointStatus.pntIsExist) != geomPointStatus.pntIsExist)
                            IsNew = false;
                    }
                    if (IsNew)
                    {
                        if (intParentCount != intObjCount)
                            IsNew = false;
                    }

                    // Added as changed: the contour matches a parent contour but failed the
                    // unchanged test above.
                    if (IsExs && !IsNew)
                    {
                        // Существующий
                        lstAll.Add(itm);
                    }
                }
            }
            if (nochangepart)
            {
                foreach (ALLObjPartInfoItem itm in objpartlin)
                {
                    bool IsExs = false;
                    int intParentCount = 0;
                    int intObjCount = 0;
                    foreach (ALLObjPartInfoItem prnt in prtParent)
                    {
                        if (prnt.partNumberRecord == itm.partNumberRecord)
                        {
                            IsExs = true;
                            intParentCount = geomPointItem.GetObjectPartPoints(prnt.Id, true).Length;
                        }
                    }

                    // Same unchanged test as in the previous block; here only contours that pass
                    // it are added.
                    bool IsNew = true;
                    geomPointItem[] itm2 = geomPointItem.GetObjectPartPoints(itm.Id, true);
                    intObjCount = geomPointItem.GetObjectPartPoints(itm.Id, true).Length;
                    foreach (geomPointItem pnt in itm2)
                    {
                        if ((pnt.pntStatus & geomPointStatus.pntIsExist) != geomPointStatus.pntIsExist)
                            IsNew = false;
                    }
                    if (IsNew)
                    {
                        if (intParentCount != intObjCount)
                            IsNew = false;
                    }

                    if (IsExs && IsNew)
                    {
                        // Существующий
                        lstAll.Add(itm);
                    }
                }
            }

            return lstAll.ToArray();
        }

        /// <summary>
        /// arrObjSel must hold at least one object, since all file-level data comes from
        /// arrObjSel[0].FileParent. counts is the page count of the plan itself, to which the pages
        /// of attached documents are added.
        /// </summary>
        public T DOCX_PrintTitulMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel,
            ZUSostavMP _mp, int counts, itUserItem exec, DateTime dateend)
        {
            Titul_NMP aTitulNaim = new Titul_NMP();

            #region "Титульный лист"
            var tg = AllFileTarget.GetFileTarget(arrObjSel[0].FileParent.Id);
            // The fixed lead-in phrase is removed from the file's target text wherever it occurs,
            // so ZADACHA keeps only the remaining reason text.
            string sValue = tg.Text_Target;

            //а) раздел обязателен при выполнении кадастровых(межевания земельных участков), землеустроительных работ(для образуемого земельного участка или образуемых земельных участков);
            aTitulNaim.ZADACHA = sValue.Replace("Межевой план подготовлен в результате выполнения кадастровых работ в связи с: ", "");

            //раздел обязателен при выполнении кадастровых(межевания земельных участков), землеустроительных работ(для образуемого земельного участка или образуемых земельных участков),
            //выполняемых в целях выдела земельных участков в счет доли в праве общей собственности на земельные участки из состава земель сельскохозяйственного назначения;
            aTitulNaim.TARGET = "-";
            // TARGET stays "-" unless three conditions hold: the plan marks a purpose, the first
            // object's operation is the one compared here, and the first parent parcel's category
            // code equals the literal. Only then is the long allocation text used.
            if (_mp.Target)
            {
                if (arrObjSel[0].zuOperation == ALLZUOperation.ERROR_PLACE_ZEMELNOGO_UCHASTKA)//выдел
                {
                    ALLObjectInfoItem[] obj = arrObjSel[0].GetParentParcel();
                    if (obj.Length > 0)
                    {
                        if (obj[0].zuCategoryCode == "003001000000")
                            aTitulNaim.TARGET = "Выдел земельных участков в счет доли (долей) в праве на земельный участок из состава земель сельскохозяйственного назначения в целях осуществления видов деятельности в соответствии с требованиями Федерального закона от 24 июля 2002 г. N 101-ФЗ \"Об обороте земель сельскохозяйственного назначения\"";
                    }
                }
            }
            #endregion

            #region "Сведения об исполнителе"
            // Customer type 1 takes the natural-person branch and its title name. Every other
            // value takes the legal-entity branch, and type 4 additionally fills the contact
            // person with position.
            int intLAWCUST = arrObjSel[0].FileParent.dpFileCustomerType;
            string sNameZakazchik = "";
            if (intLAWCUST == 1)
                sNameZakazchik = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulFiz;
            else
                sNameZakazchik = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulUr;

            // All customer fields start as empty strings, and the branch below fills only its own
            // group. ISP_OGRN is cleared here too and set again from the executor data further
            // down.
            aTitulNaim.ZAK_FIZ_FIO = "";
            aTitulNaim.ZAK_FIZ_OGRN = "";
            aTitulNaim.ZAK_FIZ_INN = "";
            aTitulNaim.ZAK_FIZ_SNILS = "";
            aTitulNaim.ZAK_FIZ_DOC = "";
            aTitulNaim.ZAK_FIZ_ADR = "";
            aTitulNaim.ZAK_UR_NAME = "";
            aTitulNaim.ZAK_UR_OGRN = "";
            aTitulNaim.ZAK_UR_INN = "";
            aTitulNaim.ZAK_IN_NAME = "";
            aTitulNaim.ZAK_IN_CNTR = "";
            aTitulNaim.ISP_OGRN = "";
            // если физ лицо, иначе юр лицо
            if (intLAWCUST == 1)
            {
                itSubjectItem aSbjct = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId);
                aTitulNaim.ZAK_FIZ_FIO = aSbjct.ToString();
                aTitulNaim.ZAK_FIZ_SNILS = aSbjct.fizSNILS;
                aTitulNaim.ZAK_FIZ_INN = aSbjct.fizINN;
                aTitulNaim.ZAK_FIZ_DOC = aSbjct.descTitulFizDoc;
                aTitulNaim.ZAK_FIZ_OGRN = aSbjct.urOGRN;
                aTitulNaim.ZAK_FIZ_ADR = aSbjct.Adres != "" ? refKLADR.GetAdressView(aSbjct.Adres) : "";
                // When a SNILS is present, the identity document and address are blanked on the
                // title page.
                if (!String.IsNullOrEmpty(aTitulNaim.ZAK_FIZ_SNILS))
                {
                    aTitulNaim.ZAK_FIZ_DOC = String.Empty;
                    aTitulNaim.ZAK_FIZ_ADR = String.Empty;
                }
            }
            else
            {
                itSubjectItem aSbjct = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId);
                // An empty urCountry is treated as a domestic entity with name, OGRN and INN. Any
                // value makes it foreign, and only its name and country are filled.
                if (String.IsNullOrEmpty(aSbjct.urCountry))
                {
                    // Отечественное юр лицо
					aTitulNaim.ZAK_UR_NAME = aSbjct.urFullName;
                    aTitulNaim.ZAK_UR_OGRN = aSbjct.urOGRN;
                    aTitulNaim.ZAK_UR_INN = aSbjct.urINN;

                    if (intLAWCUST == 4)
                    {
                        aTitulNaim.ZAK_FIZ_FIO = aSbjct.urFIO + ", " + aSbjct.urDolgnost;
                    }
                }
                else
                {
                    // Иностранное юр лицо
                    aTitulNaim.ZAK_IN_NAME = aSbjct.urFullName;
                    aTitulNaim.ZAK_IN_CNTR = aSbjct.urCountry;
                }
            }
            aTitulNaim.FIO_ZAK = sNameZakazchik;

            // получим представителя заказчика
            string fioPredst = String.Empty;
            // An agent id above zero replaces the customer's title name in NAME_PRED with the
            // agent's. Otherwise the customer's own name is used.
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
                fioPredst = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;
            // дополним представителя заказчика к нужной сутуации

            aTitulNaim.NAME_PRED = fioPredst.Length == 0 ? sNameZakazchik : fioPredst;
            // доверенность
            int DovId = NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            string sdov = string.Empty;

            // The power-of-attorney suffix is added only when DovId is not int.MinValue. Any
            // exception from the document lookup is swallowed, leaving NAME_PRED without the
            // suffix.
            if (DovId != int.MinValue)
            {
                try
                {
                    sdov = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, DovId).dpFillDovName;
                    aTitulNaim.NAME_PRED = aTitulNaim.NAME_PRED + sdov;
                }
                catch
                { }
            }

            aTitulNaim.DateDog = arrObjSel[0].FileParent.flDateDog;
            aTitulNaim.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
            aTitulNaim.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKISRONUMDATE(exec.Id);

            aTitulNaim.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
            aTitulNaim.ISP_DOG_DATE = NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);

            aTitulNaim.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);
            aTitulNaim.ISP_OGRN = arrObjSel[0].FileParent.GetKIOGRN(exec.Id);
            aTitulNaim.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            aTitulNaim.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);

            aTitulNaim.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            // ADRES joins the postal address and email with a comma, so an empty email still
            // leaves a trailing ", ".
            aTitulNaim.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
            aTitulNaim.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            aTitulNaim.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKIUrName(exec.ParentSubject);
			
			// All three title dates take dateend; HTML_Titul reads only Date2.
			var dtEnd = dateend;
            aTitulNaim.Date1 = dtEnd;
            aTitulNaim.Date2 = dtEnd;
            aTitulNaim.Date3 = dtEnd;
            #endregion

            #region "Листов"
            aTitulNaim.REG_NOM = arrObjSel[0].FileParent.flNum;

            int intCountNIPlan = 0;
            ALLDocInfoItem[] dcs = arrObjSel[0].FileParent.GetDocList();
            // Attached pages count only when _mp.Other is set and the document has doInMPlan.
            // Example: counts 12 plus documents of 3 and 2 pages gives COUNT_PAGE "17".
            foreach (ALLDocInfoItem dc in dcs)
            {
                if (_mp.Other)
                {
                    if (dc.doInMPlan)
                    {
                        intCountNIPlan = intCountNIPlan + dc.doPages;
                    }
                }
            }
            aTitulNaim.COUNT_PAGE = (counts + intCountNIPlan).ToString();
            #endregion

            // The output kind is chosen by comparing the short name of T, and the result is cast
            // to T. The HTML path loads its template from under _basepath and yields null when the
            // template file is missing.
            if (typeof(T).Name == "HTMLFile")
            {
                object fl = HTML_Titul(_basepath + "\\HTML\\1.Титульный лист.html", aTitulNaim);
                return (T)fl;
            }
			else
			{
				// Any other T receives what DOCX_Titul returns, so T has to be compatible with
				// that result or the cast throws.
				object fl = new PrintDOCXParcel8().DOCX_Titul(document, aTitulNaim);
                return (T)fl;
			}
        }

        /// <summary>
        /// Shows an error box and returns null when the template file is missing. With a null
        /// aTitul, the opened template is returned without replacements.
        /// </summary>
        public HTMLFile HTML_Titul(string aFileName, Titul_NMP aTitul)
        {
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            HTMLFile xml = new HTMLFile();
            xml.New();
            xml.OpenHTML(aFileName);

            // Each bracketed placeholder in the template is replaced with the matching record
            // field.
            if (aTitul != null)
            {
                //кол-во, номер
                xml.ReplaceBookMark("[Листов]", aTitul.COUNT_PAGE);
                xml.ReplaceBookMark("[Номер]", aTitul.REG_NOM);

                //задача
                xml.ReplaceBookMark("[Задача]", aTitul.ZADACHA);
                //цель
                xml.ReplaceBookMark("[Цель]", aTitul.TARGET);
                #region "Сведения об исполнителе кадастровых работ"
                xml.ReplaceBookMark("[ФИО Заказчика]", aTitul.FIO_ZAK);
                #endregion

                // Day, month and year are all split from Date2, which equals the dateend passed to
                // DOCX_PrintTitulMP.
                xml.ReplaceBookMark("[Число]", aTitul.GetDayFromDate(aTitul.Date2));
                xml.ReplaceBookMark("[Месяц]", aTitul.GetMonthFromDate(aTitul.Date2));
                xml.ReplaceBookMark("[Год]", aTitul.GetYearFromDate(aTitul.Date2));

                xml.ReplaceBookMark("[ФИО инженера]", aTitul.FIO_KI);

                xml.ReplaceBookMark("[ФИО инженера подпись]", aTitul.FIO_KI_P);

                xml.ReplaceBookMark("[Фамилия Представителя]", aTitul.NAME_PRED);
                xml.ReplaceBookMark("[Аттестат]", aTitul.ATTESTAT);
                xml.ReplaceBookMark("[Телефон]", aTitul.TELEFON);
                xml.ReplaceBookMark("[Адреc]", aTitul.ADRES);

                xml.ReplaceBookMark("[Сокращенное название Юр лица]", aTitul.SOCR_NAME_PRED);
            }
            return xml;
        }
    }
}
