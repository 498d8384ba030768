/*
 * Fills a title-page model for a technical plan and passes it to the DOCX title renderer. The
 * renderer's result is cast to the caller's type. All file-level data comes from the parent file
 * of the first selected object. Contractor fields are read through that file using the executor's
 * id and parent subject. Customer and agent names come from subject records. A separate static
 * check tests whether an operation code belongs to a fixed set.
 */
namespace norviVo
{
    using kiCommonType;
    using Novacode;
    using System;
    using System.Xml.Serialization;

    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Returns true only when op exactly equals one of the listed codes. Null or any other
        /// string returns false; for example "602" gives true and "6" gives false.
        /// </summary>
        public static bool NewOrExist(string op)
        {
            if ((((((((!(op == "1") && !(op == "4")) && !(op == "7")) && (!(op == "9") && !(op == "21"))) && (!(op == "22") && !(op == "23"))) && ((!(op == "24") && !(op == "29")) && !(op == "602"))) && (((!(op == "31") && !(op == "32")) && !(op == "33")) && ((!(op == "34") && !(op == "603")) && !(op == "71")))) && ((!(op == "72") && !(op == "41")) && ((!(op == "42") && !(op == "43")) && ((!(op == "44") && !(op == "604")) && !(op == "51"))))) && ((!(op == "52") && !(op == "53")) && (!(op == "54") && !(op == "605"))) && (((!(op == "401") && !(op == "402")) && !(op == "403")) && !(op == "404")))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// arrObjSel must hold at least one element, because only index 0 is read and an empty
        /// array throws.
        /// </summary>
        public T DOCX_PrintTitulBuilding<T>(DocX document, ALLObjectInfoItem[] arrObjSel, kiCommonType.OKSSostavTP _mp, int counts, itUserItem exec, DateTime dateend)
        {
            Titul_NMP titul_nmp = new Titul_NMP();
            // Provisional value; the final page count is written again after the document pages
            // are summed.
            titul_nmp.COUNT_PAGE = counts.ToString();
            // The default stays when flType matches none of the four checks. Since flType holds a
            // single value, at most one of the following checks can match.
            titul_nmp.TYPE_OBJECT = "ЗДАНИЯ";
            if (arrObjSel[0].FileParent.flType == ALLFileType.FILE_BUILDING)
            {
                titul_nmp.TYPE_OBJECT = "ЗДАНИЯ";
            }
            if (arrObjSel[0].FileParent.flType == ALLFileType.FILE_CONSTRUCT)
            {
                titul_nmp.TYPE_OBJECT = "СООРУЖЕНИЯ";
            }
            if (arrObjSel[0].FileParent.flType == ALLFileType.FILE_PLACEMENT)
            {
                titul_nmp.TYPE_OBJECT = "ПОМЕЩЕНИЯ";
            }
            if (arrObjSel[0].FileParent.flType == ALLFileType.FILE_UNCOMPLITE)
            {
                titul_nmp.TYPE_OBJECT = "ОБЪЕКТА НЕЗАВЕРШЕННОГО СТРОИТЕЛЬСТВА";
            }
            // Strips the fixed lead-in phrase so that only the reason for the vellenixl works
            // stays in TARGET.
            titul_nmp.TARGET = AllFileTarget.GetFileTarget(arrObjSel[0].FileParent.Id).Text_Target.Replace("Технический план подготовлен в результате выполнения кадастровых работ в связи с", "");
            // Value 1 selects the individual-person title text; any other value, including 0,
            // selects the legal-entity text.
            int customerType = arrObjSel[0].FileParent.dpFileCustomerType;
            string str = "";
            if (customerType == 1)
            {
                str = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulFiz;
            }
            else
            {
                str = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulUr;
            }
            titul_nmp.FIO_ZAK = str;
            string agentText = string.Empty;
            // The agent is looked up only for a positive id. If the agent text is empty, NAME_PRED
            // falls back to the customer text.
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0L)
            {
                agentText = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;
            }
            titul_nmp.NAME_PRED = (agentText.Length == 0) ? str : agentText;
            // The code treats int.MinValue as meaning there is no power of attorney to cite.
            int powerOfAttorneyId = NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            string powerOfAttorneyText = string.Empty;
            if (powerOfAttorneyId != int.MinValue)
            {
                // Any exception from the lookup is swallowed, and NAME_PRED then keeps no suffix.
                // The append comes after the lookup succeeds, so a partial suffix is never
                // written.
                try
                {
                    powerOfAttorneyText = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, (long)powerOfAttorneyId).dpFillDovName;
                    titul_nmp.NAME_PRED += powerOfAttorneyText;
                }
                catch
                {
                }
            }
            titul_nmp.DateDog = arrObjSel[0].FileParent.flDateDog;
            titul_nmp.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
            titul_nmp.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKISRONUMDATE(exec.Id);
            titul_nmp.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
            titul_nmp.ISP_DOG_DATE = NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);
            titul_nmp.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);
            titul_nmp.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            titul_nmp.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            titul_nmp.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
            titul_nmp.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            titul_nmp.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            titul_nmp.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKISokrUrNameAdres(exec.ParentSubject);
            // All three title dates receive the same end date.
            DateTime time = dateend;
            titul_nmp.Date1 = time;
            titul_nmp.Date2 = time;
            titul_nmp.Date3 = time;
            titul_nmp.REG_NOM = arrObjSel[0].FileParent.flNum;
            // Pages are added only when _mp.Other is set and the document is flagged for the plan.
            // Otherwise num stays 0. A non-numeric doPages makes Convert throw.
            int num = 0;
            foreach (ALLDocInfoItem item in arrObjSel[0].FileParent.GetDocList())
            {
                if ((_mp.Other && item.doInMPlan))
                {
                    num += Convert.ToInt32(item.doPages);
                }
            }
            // Example: with counts = 10 and flagged documents of 3 and 2 pages, COUNT_PAGE becomes
            // "15".
            titul_nmp.COUNT_PAGE = (counts + num).ToString();
            // Going through object lets the generic cast compile. If T does not match the
            // renderer's actual result type, the cast throws InvalidCastException.
            return (T)(object)DOCX_TitulBuilding(document, titul_nmp);
        }
    }
}
