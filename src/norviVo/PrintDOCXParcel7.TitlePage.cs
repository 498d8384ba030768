/*
 * Handles two jobs for a parcel print. GetPart sorts the parts of a parcel object into new,
 * changed and unchanged groups by comparing them with the object GetObjectByCadNum returns.
 * DOCX_PrintTitulMP reads customer, representative, engineer, contract and page-count data from
 * the file record of the first selected object into one Titul_NMP. It then passes that record
 * either to HTML_Titul, which fills a template's bracketed placeholders, or to DOCX_Titul,
 * depending on the type argument. GetPart and the title-page methods do not call each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using kiCommonType;
using aldeLia;
using System.IO;
using alvaVel;
using Novacode;
using System.Windows.Forms;
using garveRo;


namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Sorts the parts of obj against the parts of the object with the same vellenixl number
        /// that GetObjectByCadNum returns, and matches them by partNumberRecord. The three flags
        /// add their groups in this order: new, then changed, then unchanged. With no such object,
        /// every part counts as new, and the changed and unchanged groups stay empty because they
        /// need a match. A part is added once for each flag it meets, so the result can hold it
        /// more than once.
        /// </summary>
        public ALLObjPartInfoItem[] GetPart(ALLObjectInfoItem obj, bool newpart, bool existpart, bool nochangepart)
        {
            List<ALLObjPartInfoItem> listpart = new List<ALLObjPartInfoItem>();
            ALLObjPartInfoItem[] arrpart = obj.GetPartList();
            string[] strmass = obj.zuVellenixlNumber.Split(':');
            string cadnum = ":" + strmass[strmass.Length - 1];
            ALLObjectInfoItem objold = obj.FileParent.GetObjectByCadNum(
                obj.zuVellenixlNumber, true);

            // An empty array instead of null lets the matching loops below run zero times without
            // a null check.
            ALLObjPartInfoItem[] arrpartold = new ALLObjPartInfoItem[0];
            if (objold != null)
                arrpartold = objold.GetPartList();

            if (newpart)
            {
                foreach (ALLObjPartInfoItem part in arrpart)
                {
                    bool find = false;
                    // The scan does not stop at the first match. find only records whether any old
                    // part has the same record number.
                    foreach (ALLObjPartInfoItem partold in arrpartold)
                    {
                        if (partold.partNumberRecord == part.partNumberRecord)
                            find = true;
                    }
                    if (!find)
                    {
                        listpart.Add(part);
                    }
                }
            }

            if (existpart)
            {
                foreach (ALLObjPartInfoItem part in arrpart)
                {
                    bool finded = false;
                    // When no old part matches, countpartsold stays zero. The part is still
                    // skipped, because finded stays false.
                    int countpartsold = 0;
                    int countpartsnew = 0;
                    // If several old parts share the record number, the point count of the last
                    // one is kept.
                    foreach (ALLObjPartInfoItem partold in arrpartold)
                    {
                        if (partold.partNumberRecord == part.partNumberRecord)
                        {
                            finded = true;
                            countpartsold = geomPointItem.GetObjectPartPoints(partold.Id, true).Length;
                        }
                    }

                    // iscat ends true only when every point of the new part has the pntNormal bit
                    // and the new point count equals the old one. For example, 5 normal points
                    // against an old 5 stays true, while 5 against an old 4 turns false.
                    bool iscat = true;
                    geomPointItem[] arrDisort;
                    arrDisort = geomPointItem.GetObjectPartPoints(part.Id, true);
                    countpartsnew = geomPointItem.GetObjectPartPoints(part.Id, true).Length;
                    foreach (geomPointItem pnt in arrDisort)
                    {
                        // This is a bit test. Other status flags may be set beside pntNormal; only
                        // a missing pntNormal bit clears iscat.
                        if ((pnt.pntStatus & geomPointStatus.pntNormal) != geomPointStatus.pntNormal)
                            iscat = false;
                    }

                    if (iscat)
                    {
                        if (countpartsold != countpartsnew)
                            iscat = false;
                    }
                    // Changed means the part matched by record number but failed the point test.
                    if (finded & !iscat)
                    {
                        listpart.Add(part);
                    }
                }
            }
            // This block repeats the existpart block with the final test inverted. A matched part
            // therefore lands in exactly one of the changed and unchanged groups.
            if (nochangepart)
            {
                foreach (ALLObjPartInfoItem part in arrpart)
                {
                    bool finded = false;
                    int countpartsold = 0;
                    int countpartsnew = 0;
                    foreach (ALLObjPartInfoItem partold in arrpartold)
                    {
                        if (partold.partNumberRecord == part.partNumberRecord)
                        {
                            finded = true;
                            countpartsold = geomPointItem.GetObjectPartPoints(partold.Id, true).Length;
                        }
                    }

                    bool iscat = true;
                    geomPointItem[] arrDisort;
                    arrDisort = geomPointItem.GetObjectPartPoints(part.Id, true);
                    countpartsnew = geomPointItem.GetObjectPartPoints(part.Id, true).Length;
                    foreach (geomPointItem pnt in arrDisort)
                    {
                        if ((pnt.pntStatus & geomPointStatus.pntNormal) != geomPointStatus.pntNormal)
                            iscat = false;
                    }

                    if (iscat)
                    {
                        if (countpartsold != countpartsnew)
                            iscat = false;
                    }
                    if (finded & iscat)
                    {
                        listpart.Add(part);
                    }
                }
            }

            return listpart.ToArray();
        }

        /// <summary>
        /// arrObjSel must hold at least one object, since every field comes from arrObjSel[0] and
        /// its FileParent. T must be HTMLFile or the type DOCX_Titul returns, or the final cast
        /// throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintTitulMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, ZUSostavMP _mp, int counts,
                                    itUserItem exec, DateTime dateend)
        {
            Titul_NMP rec = new Titul_NMP();

            string zadacha = AllFileTarget.GetFileTarget(arrObjSel[0].FileParent.Id).Text_Target;
            // Cutting the fixed Russian lead-in phrase leaves only the reason text of the file
            // target.
            rec.ZADACHA = zadacha.Replace("Межевой план подготовлен в результате выполнения кадастровых работ в связи с: ", "");
            // TARGET stays "-" unless _mp.Target is set, the first object is a division, and its
            // first parent parcel has the category code compared below.
            rec.TARGET = "-";
            if (_mp.Target)
            {
                if (arrObjSel[0].zuOperation == ALLZUOperation.zuDivideObj)
                {
                    ALLObjectInfoItem[] kk = arrObjSel[0].GetParentParcel();
                    if (kk.Length > 0)
                    {
                        if (kk[0].zuCategoryCode == "003001000000")
                            rec.TARGET = "Выдел земельных участков в счет доли (долей) в праве на земельный участок из состава земель сельскохозяйственного назначения в целях осуществления видов деятельности в соответствии с требованиями Федерального закона от 24 июля 2002 г. N 101-ФЗ \"Об обороте земель сельскохозяйственного назначения\"";
                    }
                }
            }


            // Заказчик
            int customertype = arrObjSel[0].FileParent.dpFileCustomerType;

            string flNameCustomer = "";
            // The Fiz customer type takes the personal title description; every other type takes
            // descTitulUr.
            if (customertype == (int)dpCustomerTypes.Fiz)
                flNameCustomer = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulFiz;
            else
                flNameCustomer = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulUr;
            rec.FIO_ZAK = flNameCustomer;


            // Представитель заказчика
            string flAgentCustomerName = string.Empty;
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
                flAgentCustomerName = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;

            // With no agent id above zero, or an agent whose description is empty, the
            // representative line repeats the customer name.
            rec.NAME_PRED = flAgentCustomerName.Length == 0 ? flNameCustomer : flAgentCustomerName;


            //ДОВЕРЕННОСТЬ
            int flDovId = kiCommonType.NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            string docrekv = string.Empty;
            // int.MinValue is the value taken to mean no power-of-attorney record. Any exception
            // from the lookup is swallowed, and because the append comes after GetDoc, NAME_PRED
            // then stays as it was.
            if (flDovId != int.MinValue)
            {
                try
                {
                    docrekv = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, flDovId).dpFillDovName;
                    rec.NAME_PRED += docrekv;
                }
                catch { }
            }


            rec.DateDog = arrObjSel[0].FileParent.flDateDog;
            rec.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
            rec.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKIROSNUM(exec.Id);
            rec.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
            rec.ISP_DOG_DATE = NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);
            rec.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            rec.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            rec.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            // Address and e-mail are joined with ", " even when one of them is empty.
            rec.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
            rec.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            rec.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKIUrName(exec.ParentSubject);
            rec.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);

            // All three dates take dateend, so the caller's end date fixes every date on the page.
            DateTime currdate = dateend;
            rec.Date1 = currdate;
            rec.Date2 = currdate;
            rec.Date3 = currdate;
            rec.REG_NOM = arrObjSel[0].FileParent.flNum;

            int countpagesdoc = 0;
            ALLDocInfoItem[] arrdoc = arrObjSel[0].FileParent.GetDocList();
            // Document pages count only when _mp.Other is set and the document has doInMPlan. For
            // example, counts 12 plus two such documents of 3 and 2 pages gives COUNT_PAGE "17".
            foreach (ALLDocInfoItem doc in arrdoc)
            {
                if (_mp.Other)
                {
                    if (doc.doInMPlan)
                    {
                        countpagesdoc += doc.doPages;
                    }
                }
            }
            rec.COUNT_PAGE = (counts + countpagesdoc).ToString();

            // The branch compares the simple type name, so any type called HTMLFile takes it; on
            // this path document is not used.
            if (typeof(T).Name == "HTMLFile")
            {
                // The template is read from the HTML folder under _basepath.
                object castObject = (object)HTML_Titul(_basepath + "\\HTML\\1.Титульный лист.html", rec);
                return (T)castObject;
            }
            else
            {
                object castObject = (object)DOCX_Titul(document, rec);
                return (T)castObject;
            }
        }


        public HTMLFile HTML_Titul(string aFileName, Titul_NMP aTitul)
        {
            // When the template is missing, a message box is shown and null is returned, which
            // DOCX_PrintTitulMP casts to T unchanged.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            HTMLFile ht = new HTMLFile();
            ht.New();
            ht.OpenHTML(aFileName);
            // A null aTitul returns the loaded template with its placeholders left in place.
            if (aTitul != null)
            {
                ht.ReplaceBookMark("[Листов]", aTitul.COUNT_PAGE);
                ht.ReplaceBookMark("[Номер]", aTitul.REG_NOM);
                ht.ReplaceBookMark("[Задача]", aTitul.ZADACHA);
                ht.ReplaceBookMark("[Цель]", aTitul.TARGET);
                ht.ReplaceBookMark("[ФИО Заказчика]", aTitul.FIO_ZAK);
                // Day, month and year all come from Date2.
                ht.ReplaceBookMark("[Число]", aTitul.GetDayFromDate(aTitul.Date2));
                ht.ReplaceBookMark("[Месяц]", aTitul.GetMonthFromDate(aTitul.Date2));
                ht.ReplaceBookMark("[Год]", aTitul.GetYearFromDate(aTitul.Date2));

                ht.ReplaceBookMark("[ФИО инженера]", aTitul.FIO_KI);
                ht.ReplaceBookMark("[ФИО инженера подпись]", aTitul.FIO_KI_P);
                ht.ReplaceBookMark("[Фамилия Представителя]", aTitul.NAME_PRED);
                ht.ReplaceBookMark("[Аттестат]", aTitul.ATTESTAT);
                ht.ReplaceBookMark("[Телефон]", aTitul.TELEFON);
                ht.ReplaceBookMark("[Адреc]", aTitul.ADRES);
                ht.ReplaceBookMark("[Сокращенное название Юр лица]", aTitul.SOCR_NAME_PRED);


            }

            return ht;
        }

       
    }
}
