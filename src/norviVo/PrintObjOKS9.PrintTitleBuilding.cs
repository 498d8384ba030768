/*
 * Builds the data for the title page of a technical plan and passes it on for rendering; a static
 * helper also checks whether a code is in a fixed set. DOCX_PrintTitulBuilding reads everything
 * from the parent file of the first selected object, so arrObjSel must hold at least one element.
 * It fills a Titul_NMP record in this order: object type, customer, representative with any power
 * of attorney, the executing engineer, dates and page count. It then hands the record and the DocX
 * document to DOCX_TitulBuilding and casts that result to T.
 */
using System;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
        #region function

        /// <summary>
        /// НОВЫЙ ИЛИ УЧТЕНННЫЙ
        /// </summary>
        /// <param name="op">ДПВ</param>
        static public bool NewOrExist(string op)
        {
            // Returns true only when op exactly equals one of the listed strings, compared
            // case-sensitively. A null op or a padded value such as "1 " gives false.
            if (op == "1" || op == "4"
                                || op == "7"
                                || op == "9" || op == "21"
                                || op == "22"
                                || op == "23"
                                || op == "24"
                                || op == "29"
                                || op == "602"
                                || op == "31" || op == "32"
                                || op == "33" || op == "34"
                                || op == "603"
                                || op == "71" || op == "72"
                                || op == "41" || op == "42"
                                || op == "43" || op == "44"
                                || op == "604"
                                || op == "51" || op == "52"
                                || op == "53" || op == "54"
                                || op == "605"
                                || op == "401" || op == "402"
                                || op == "403" || op == "404")
            {
                return true;
            }
            else
                return false;
        }


        #endregion

        #region PrintOksObj9

        #region Титульник

        /// <summary>
        /// Only element 0 of arrObjSel is used. If DOCX_TitulBuilding returns something that is not
        /// a T, the cast at the end throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintTitulBuilding<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, kiCommonType.OKSSostavTP _mp, int counts, kiCommonType.itUserItem exec, DateTime dateend)
        {
            Titul_NMP tit = new Titul_NMP();
            // Holds the base count for now and is replaced near the end, once attached document
            // pages are added.
            tit.COUNT_PAGE = (counts).ToString();


            //объект подготовки ТП
            tit.TYPE_OBJECT = "ЗДАНИЯ";
            // The title starts as ЗДАНИЯ and each check below may replace it. flType holds one
            // value, so at most one check matches, and any other type keeps the default.
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.EskUch)
                tit.TYPE_OBJECT = "ЕДИНОГО НЕДВИЖИМОГО КОМПЛЕКСА";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.Constr)
                tit.TYPE_OBJECT = "СООРУЖЕНИЯ";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.Pom)
                tit.TYPE_OBJECT = "ПОМЕЩЕНИЯ";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.Uncompleted)
                tit.TYPE_OBJECT = "ОБЪЕКТА НЕЗАВЕРШЕННОГО СТРОИТЕЛЬСТВА";


            // назначение объекта
            tit.TARGET = kiCommonType.AllFileTarget.GetFileTarget(arrObjSel[0].FileParent.Id).Text_Target.Replace("Технический план подготовлен в результате выполнения кадастровых работ в связи с", "");

            // данные о контрагенте

            int type = (arrObjSel[0].FileParent.dpFileCustomerType);
            // Every customer field starts as an empty string, so whichever branch is not taken
            // leaves blanks rather than nulls in the template.
            string Zlico = "";
            tit.ZAK_FIZ_FIO = "";
            tit.ZAK_FIZ_SNILS = "";
            tit.ZAK_FIZ_DOC = "";
            tit.ZAK_FIZ_ADR = "";

            tit.ZAK_UR_NAME = "";
            tit.ZAK_UR_OGRN = "";
            tit.ZAK_UR_INN = "";

            tit.ZAK_IN_NAME = "";
            tit.ZAK_IN_CNTR = "";
            tit.ISP_OGRN = "";
            // Only type 1 is treated as an individual. Every other value, including 4, is filled
            // from the legal-entity fields.
            if ((type == 1))
            {    
                kiCommonType.itSubjectItem s = (kiCommonType.itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId));
                Zlico = s.descTitulFiz.ToString();
                tit.ZAK_FIZ_FIO = s.ToString();
                tit.ZAK_FIZ_SNILS = s.fizSNILS;
                tit.ZAK_FIZ_DOC = s.descTitulFizDoc.ToString();
                // The address is converted for display only when it is non-empty.
                tit.ZAK_FIZ_ADR = (s.Adres != "" ? kiCommonType.refKLADR.GetAdressView(s.Adres) : "");

                // When a SNILS is present, the document and address are cleared, so that part of
                // the title shows the SNILS alone.
                if (!String.IsNullOrEmpty(tit.ZAK_FIZ_SNILS))
                {
                    tit.ZAK_FIZ_DOC = String.Empty;
                    tit.ZAK_FIZ_ADR = String.Empty;
                }
            }
            else
            {
                kiCommonType.itSubjectItem s = (kiCommonType.itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId));

                Zlico = s.descTitulUr;
                
                // An empty urCountry marks a domestic entity, which gets its name, OGRN and INN.
                // Otherwise only the name and country are filled, as a foreign entity.
                if (String.IsNullOrEmpty(s.urCountry))
                {
                    tit.ZAK_UR_NAME = s.urFullName;
                    tit.ZAK_UR_OGRN = s.urOGRN;
                    tit.ZAK_UR_INN = s.urINN;

                    // For type 4, the individual's name slot also gets the head's name and
                    // position, for example "name, position".
                    if (type == 4)
                    {
                        tit.ZAK_FIZ_FIO = s.urFIO + ", " + s.urDolgnost;
                    }
                }
                else
                {
                    tit.ZAK_IN_NAME = s.urFullName;
                    tit.ZAK_IN_CNTR = s.urCountry;
                
                }
            }
            tit.FIO_ZAK = Zlico;


            // данные о представителе
            string Presico = string.Empty;
            // The representative comes from the agent only when its id is positive. With no agent,
            // Presico stays empty and NAME_PRED falls back to the customer's description.
            if ((arrObjSel[0].FileParent.flAgentCustomerId > 0))
                Presico = (kiCommonType.itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz.ToString());

            tit.NAME_PRED = (Presico.Length == 0 ? Zlico : Presico);
            int dovId = (kiCommonType.NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId));
            string str_dov = string.Empty;
            // The code treats int.MinValue as "no power of attorney", and then no suffix is added.
            if (!(dovId == int.MinValue))
            {
                // Any exception from the document lookup is swallowed. Because the append comes
                // after the lookup, NAME_PRED then keeps its value without the suffix.
                try
                {
                    str_dov = (" по доверенности " + kiCommonType.ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, dovId).dpFillDovName);
                    tit.NAME_PRED = tit.NAME_PRED + str_dov;
                }
                catch { }
            }



            // данные о кадастровом инженере, подготовившем план
            tit.DateDog = arrObjSel[0].FileParent.flDateDog;
            // Every engineer field comes from the parent file's getters keyed by exec.Id, and some
            // also need exec.ParentSubject.
            tit.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
            tit.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKISRONUMDATE(exec.Id);
            tit.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
            tit.ISP_DOG_DATE = kiCommonType.NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);
            tit.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);
            tit.ISP_OGRN = arrObjSel[0].FileParent.GetKIOGRN(exec.Id);
            tit.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            tit.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            // The ", " separator is added whether or not the address or email is empty.
            tit.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " +
                        arrObjSel[0].FileParent.GetKIEmail(exec.Id);
            tit.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            tit.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            tit.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKISokrUrNameAdres(exec.ParentSubject);
            //дата нижнего колонтитула

            DateTime d = dateend;
            // The same end date goes into all three date slots.
            tit.Date1 = d;
            tit.Date2 = d;
            tit.Date3 = d;

            tit.REG_NOM = arrObjSel[0].FileParent.flNum;

            int otherd = 0;
            kiCommonType.ALLDocInfoItem[] docs = arrObjSel[0].FileParent.GetDocList();
            // Pages are added only when _mp.Other is set and the document has doInMPlan. For
            // example, counts 10 with flagged documents of 3 and 2 pages gives "15".
            // Convert.ToInt32 throws if doPages cannot be converted.
            foreach (kiCommonType.ALLDocInfoItem d1 in docs)
            {
                if (_mp.Other)
                {
                    if (d1.doInMPlan)
                        otherd = otherd + System.Convert.ToInt32(d1.doPages);
                }
            }
            tit.COUNT_PAGE=(counts + otherd).ToString();


            // The filled record is passed on for rendering.
            object er = DOCX_TitulBuilding(document, tit);

            return (T)er;
        }

        #endregion

        #endregion
    }


}
