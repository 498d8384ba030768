/*
 * Builds the title page of a technical plan as a DOCX document and decides whether a document type
 * code belongs to a fixed set of codes. The title builder reads everything from the parent file of
 * the first selected object: object kind, purpose text, customer (individual, domestic legal
 * entity or foreign entity), representative, and the cadastral engineer's details. It fills a
 * Titul_NMP template object and adds up a page total. It then hands the template to
 * DOCX_TitulBuilding and casts that result to the caller's type.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Xsl;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        #region Проверка используется ли тип документа для сохранения тех-плана в Новый или Имеющийся
        /// <summary>
        /// Returns true only when op exactly matches one of the listed code strings, compared as
        /// text, so "01" or " 1" gives false; null and any other value also give false.
        /// </summary>
        public static bool NewOrExist(string op)
        {
            if (op == "1" ||
                op == "4" ||
                op == "7" ||
                op == "9" ||
                op == "21" ||
                op == "22" ||
                op == "23" ||
                op == "24" ||
                op == "29" ||
                op == "602" ||
                op == "31" ||
                op == "32" ||
                op == "33" ||
                op == "34" ||
                op == "603" ||
                op == "71" ||
                op == "72" ||
                op == "41" ||
                op == "42" ||
                op == "43" ||
                op == "44" ||
                op == "604" ||
                op == "51" ||
                op == "52" ||
                op == "53" ||
                op == "54" ||
                op == "605" ||
                op == "401" ||
                op == "402" ||
                op == "403" ||
                op == "404")
                return true;
            else return false;
        }
        #endregion

        /// <summary>
        /// Формирование титульного листа технического плана в формате DOCX 
        /// </summary>
        /// <param name="arrObjSel">
        /// Технический план
        /// </param>
        public T DOCX_PrintTitulBuilding<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, 
                                        kiCommonType.OKSSostavTP _mp, 
                                        int counts,
                                        kiCommonType.itUserItem exec,
                                        DateTime dateend)
        {
            //Параметры для печати на титульнике

            // Заполняем шаблон
            Titul_NMP obj = new Titul_NMP();

            // This page count is overwritten at the end of the method once attached document pages
            // are added, so this assignment never reaches the template.
            obj.COUNT_PAGE = counts.ToString();

            //Определяем тип объекта
            obj.TYPE_OBJECT = "ЗДАНИЯ";
            // Only the first selected object's parent file is read here and below, so an empty
            // array throws before anything is filled; a file type matching none of the four checks
            // keeps the "ЗДАНИЯ" default.
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.File_Building) //Здания 12
                obj.TYPE_OBJECT = "ЗДАНИЯ";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.File_Construction) //Сооружения 7
                obj.TYPE_OBJECT = "СООРУЖЕНИЯ";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.File_Room)//Помещения 6
                obj.TYPE_OBJECT = "ПОМЕЩЕНИЯ";
            if (arrObjSel[0].FileParent.flType == kiCommonType.ALLFileType.File_UncompleteObject)//Объект незавершенного строительства 8
                obj.TYPE_OBJECT = "ОБЪЕКТА НЕЗАВЕРШЕННОГО СТРОИТЕЛЬСТВА";
            // Removes the standard opening phrase from the purpose text so that only its ending is
            // printed; text without that phrase is left as it is.
            obj.TARGET = kiCommonType.AllFileTarget.GetFileTarget(arrObjSel[0].FileParent.Id).Text_Target.Replace("Технический план подготовлен в результате выполнения кадастровых работ в связи с", "");
            //Заказчик
            Int32 dpFileCustomerType = arrObjSel[0].FileParent.dpFileCustomerType; //Тип заказчика

            String t_FIO_ZAK = "";
            // Здесь выводим ФИО заказчика должности и подпись для ФизЛиц

            obj.ZAK_FIZ_FIO = "";
            // Every customer field starts empty so the template gets blank values for the customer
            // kinds that do not apply.
            obj.ZAK_FIZ_SNILS = "";
            obj.ZAK_FIZ_DOC = "";
            obj.ZAK_FIZ_ADR = "";
            // Здесь выводим полное наименование юридического лица, включая его организационно-правовую форму

            obj.ZAK_UR_NAME = "";
            obj.ZAK_UR_OGRN = "";
            obj.ZAK_UR_INN = "";

            // Наименования иностранных юр лиц

            obj.ZAK_IN_NAME = "";
            obj.ZAK_IN_CNTR = "";

            // КС

            obj.ISP_OGRN = "";

            // Type 1 fills the individual-customer fields; every other type is handled as a legal
            // entity, domestic or foreign.
            if (dpFileCustomerType == 1)
            {
                kiCommonType.itSubjectItem subjectZak = kiCommonType.itSubjectItem.GetSubject((long)arrObjSel[0].FileParent.flCustomerId);
                t_FIO_ZAK = subjectZak.descTitulFiz;

                obj.ZAK_FIZ_FIO = subjectZak.ToString();
                obj.ZAK_FIZ_SNILS = subjectZak.fizSNILS;
                obj.ZAK_FIZ_DOC = subjectZak.descTitulFizDoc;
                obj.ZAK_FIZ_ADR = subjectZak.Adres != "" ? kiCommonType.refKLADR.GetAdressView(subjectZak.Adres) : "";

                // When a SNILS is present, the identity document and address are blanked, so the
                // page shows either the SNILS or the document and address, never both.
                if (!String.IsNullOrEmpty(obj.ZAK_FIZ_SNILS))
                {
                    obj.ZAK_FIZ_DOC = string.Empty;
                    obj.ZAK_FIZ_ADR = string.Empty;
                }
            }
            else
            {
                kiCommonType.itSubjectItem subjectZak = kiCommonType.itSubjectItem.GetSubject((long)arrObjSel[0].FileParent.flCustomerId);
                t_FIO_ZAK = subjectZak.descTitulUr;


                // An empty country marks a domestic legal entity; a non-empty one fills only the
                // foreign name and country fields.
                if (String.IsNullOrEmpty(subjectZak.urCountry))
                {
                    obj.ZAK_UR_NAME = subjectZak.urFullName;
                    obj.ZAK_UR_OGRN = subjectZak.urOGRN;
                    obj.ZAK_UR_INN = subjectZak.urINN;

                    // For customer type 4, the signatory's name and position also go into the
                    // individual FIO field, for example "Name, Director".
                    if (dpFileCustomerType == 4)
                    {
                        //Если доверенность 
                        obj.ZAK_FIZ_FIO = subjectZak.urFIO + ", " + subjectZak.urDolgnost;
                    }
                }
                else
                {
                    //Наименования иностранных юр лиц
                    obj.ZAK_IN_NAME = subjectZak.urFullName;
                    obj.ZAK_IN_CNTR = subjectZak.urCountry;
                }
            }

            //Формирование переменных для размещения в колонтитуле
            obj.FIO_ZAK = t_FIO_ZAK;

            String t_name_pred = String.Empty;
            //Добавляем представителя, если он есть
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
                t_name_pred = kiCommonType.itSubjectItem.GetSubject((long)arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;
            // With no representative, or a representative whose title text is empty, the
            // customer's title text is used instead.
            obj.NAME_PRED = (t_name_pred.Length == 0) ? t_FIO_ZAK : t_name_pred;
            //Получим ид документа, по которому действует кадастровый инженер
            int t_numDoc = kiCommonType.NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            String strDoverennostGip = String.Empty;
            // int.MinValue from the converter means the file has no document number, so no
            // power-of-attorney suffix is added.
            if (t_numDoc != int.MinValue)
            {
                // Any failure while loading the document is swallowed; because the append comes
                // after the lookup, NAME_PRED then keeps its value without the suffix.
                try
                {
                    strDoverennostGip = @" по доверенности " + kiCommonType.ALLDocInfoItem.GetDoc(
                        arrObjSel[0].FileParent, (long)t_numDoc).dpFillDovName;
                    obj.NAME_PRED += strDoverennostGip;
                }
                catch { }
            }

            obj.DateDog = arrObjSel[0].FileParent.flDateDog;
            obj.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
            obj.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKISRONUMDATE(exec.Id);
            obj.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
            obj.ISP_DOG_DATE = kiCommonType.NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);
            obj.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);
            obj.ISP_OGRN = arrObjSel[0].FileParent.GetKIOGRN(exec.Id);

            obj.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);

            obj.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            // The address and e-mail are always joined with ", ", even when the e-mail is empty.
            obj.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
            obj.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);

            obj.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);

            obj.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKISokrUrNameAdres(exec.ParentSubject);

            // All three template dates get the same end date passed in by the caller.
            DateTime dt_NMP = dateend;
            obj.Date1 = dt_NMP;
            obj.Date2 = dt_NMP;
            obj.Date3 = dt_NMP;
            obj.REG_NOM = arrObjSel[0].FileParent.flNum;

            //Подсчитываем остальные страницы (3, 4 и т.д.)
            int i_all = 0;
            // Page total: documents flagged doInMPlan are counted only when the plan composition's
            // Other flag is set; otherwise nothing is added. For example, counts 5 plus flagged
            // documents of 3 and 2 pages gives "10".
            kiCommonType.ALLDocInfoItem[] docsi = arrObjSel[0].FileParent.GetDocList();
            foreach (kiCommonType.ALLDocInfoItem di in docsi)
            {
                if (_mp.Other)
                {
                    // doPages goes through Convert.ToInt32, so a value that cannot be converted
                    // throws here.
                    if (di.doInMPlan) i_all += Convert.ToInt32(di.doPages);
                }
            }
            //Количество страниц + итоговые страницы (оказывается этим страницам присваивается то же количество страниц)
            obj.COUNT_PAGE = (counts + i_all).ToString();

            // The result is boxed as object and then cast, so a T that does not match what
            // DOCX_TitulBuilding returns causes an InvalidCastException at run time.
            object tt = DOCX_TitulBuilding(document, obj);
            return (T)tt;
        }
    }
}
