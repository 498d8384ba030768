/*
 * Holds one document record of an ALLFileInfoItem (or, when read from a data reader, an
 * ALLProjectInfoItem) and keeps it in step with SQL Server through stored procedures. The
 * constructors and Add insert rows, the reader constructor and GetDoc load them, Alter and
 * AlterOrder update them, and Del and DelNotMessage delete them. The ECP flag and the six КР flags
 * travel as one NECP integer, packed and unpacked at positions 0 to 6. Instance methods that
 * change the record raise the static ItemChangedEvent. Image files are copied, renamed or deleted
 * in the parent's GetDocDir(true) directory, with dialog prompts, and the string properties build
 * report text mostly through doDocNum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace kiCommonType
{
    /// <summary>
    /// Общая информация о документе
    /// </summary>
    public class ALLDocInfoItem : ALLBaseInfoItem
    {
        #region Члены
        private int nDocId;			//Ид типа документа, соответствующий записи в spr
        private String cDocName;	//Название документа
        private String cDocSeries;	//Серия документа
        private String cDocNum;		//Номер документа

        private Int32
            nIssueOrgId;

        /// <summary>
        /// Name of the issuing organisation; doIssueOrgName returns it through
        /// NullConvertorMS.ToString, and dpFillDovName and dpFillDovNameKP append it only when that
        /// result is non-empty.
        /// </summary>
        private String
            cIssueOrgName;

        //Кем выдан документ (структура ALLOrgAgentInfo)

        private DateTime
            dDocDate,		//Дата документа
            dStartDate;     // дата начала действия

        private int nPages;			//Число страниц

        private string cDocImagePath;	//Имя файла с образом документа

        private int
            nTempId;

        private string
            cTempName;

        /// <summary>
        /// Set to 0 by the full constructor and by Alter.
        /// </summary>
        private int
            nDocCount;	// Количество дочерних документов

        private string cDocTypeName;	//Имя типа документа в соответствии со списком

        private int nDocTypeId;		//Ид типа документа в соответствии со списком

        private int nOrder;			//Порядок следования документа

        /// <summary>
        /// Holds the scale and, optionally, a second value after a '|' separator; doScaleDoc
        /// returns the part before the first '|', doSourceDoc the part after it, and dbScale the
        /// whole string, which is what Import writes back.
        /// </summary>
        private string cScale;  //Масштаб документа

        private DateTime dDateCreate,   //Дата создания документа
                         dDateUpdate;   //Дата последнего обновления документа

        /// <summary>
        /// The first three map to the NINMPLAN, NINTEMP1 and NINTEMP2 columns as 0/1 integers;
        /// bInclude maps to NINCLUDE, while bUseECP has no column of its own and is stored at
        /// position 0 of NECP.
        /// </summary>
        private Boolean bInMPlan,       //Используется для формирования МП
                        bSoglasovanie,  //Используется КПТ И КПТ И МП
                        bDeclaration,   //ОКС И 1ОКС
                        bInclude,
                        bUseECP;

        /// <summary>
        /// The six КР flags are stored at positions 1 to 6 of NECP, in the order declared here,
        /// beside bUseECP at position 0.
        /// </summary>
        private bool
            krApprovalDocument,//Документ КР - документ об утверждении проекта организации работ
            krUnderlyingDocument,//Документ КР - основание для разработки
            krAgreementDocument,//Документ КР - согласование
            krConclusionsCommission,//Документ КР - Заключение/решение комиссии
            krSchemeGeodesicPlotting,//Документ КР - Схема геодезических построений
            krSchemeDisposition;	//Документ КР - Исполнительная схема расположения объекта

        /// <summary>
        /// Parent given to the constructors; Parent, File, Project and FileParent all read it. The
        /// full constructor accepts only an ALLFileInfoItem, the reader constructor also an
        /// ALLProjectInfoItem, and the parameterless constructor leaves it null.
        /// </summary>
        private ALLBaseInfoItem bii;    //Родительский объект
        #endregion

        #region Вспомогательный статический обработчик
        /// <summary>
        /// Returns the Id of the sprTypeDocSelect entry, loaded through itIdNameItem.GetItem with
        /// the NTYPEDOCID and CKOD columns, whose Name equals code.
        /// </summary>
        public static int GetCodeDocument(String code)
        {
            // Result when no entry's Name matches code.
            int l = 10296;
            // The lookup runs again on every call; nothing is cached in this method.
            itIdNameItem[] its = itIdNameItem.GetItem("sprTypeDocSelect", "NTYPEDOCID", "CKOD");
            foreach (itIdNameItem it in its)
            {
                // Exact, case-sensitive comparison; the loop does not stop at a match, so with
                // duplicate codes the Id of the last matching entry is returned.
                if (it.Name == code)
                    l = it.Id;
            }

            return l;
        }
        #endregion

        /// <summary>
        /// Конструктор. Создает новый документ в деле и записывает его в БД.
        /// </summary>
        /// <param name="parent">Родительский объект</param>
        /// <param name="docNameId">ID типа документа</param>
        /// <param name="docName">Название документа</param>
        /// <param name="issueOrgId">ИД органа выдавшего документ</param>
        /// <param name="issueOrgName">Название органа выдавшего документ</param>
        /// <param name="docNum">Номер документа</param>
        /// <param name="docSeries">Серия документа</param>
        /// <param name="docDate">Дата </param>
        /// <param name="docStart">дата начала действия</param>
        /// <param name="pages">Число страниц</param>
        /// <param name="path">Имя файла с образом документа</param>
        /// <param name="include">Входит/не входит в проект</param>
        /// <param name="doctypeid">Тип документа в соответствии со списком</param>
        /// <param name="scale">Масштаб документа</param>
        /// <param name="dcreate">Дата создания документа</param>
        /// <param name="dupdate">Дата последнего обновления документа</param>
        /// <param name="inmplan">Используется для формирования МП</param>
        /// <param name="kpsoglasovanie">Используется КПТ И КПТ И МП</param>
        /// <param name="oksdeclaration">ОКС И 1ОКС</param>
        /// <param name="becp">Использовать при выгрузке ЕСПД</param>
        /// <param name="krapprovalDocument">Документ КР - документ об утверждении проекта организации работ</param>
        /// <param name="krunderlyingDocument">Документ КР - основание для разработки</param>
        /// <param name="kragreementDocument">Документ КР - согласование</param>
        /// <param name="krconclusionsCommission">Документ КР - Заключение/решение комиссии</param>
        /// <param name="krschemeGeodesicPlotting">Документ КР - Схема геодезических построений</param>
        /// <param name="krschemeDisposition">Документ КР - Исполнительная схема расположения объекта</param>
        public ALLDocInfoItem(ALLBaseInfoItem parent,
           int docNameId,
           string docName,
           int issueOrgId,
           string issueOrgName,
           string docNum,
           string docSeries,
           DateTime docDate,
           DateTime docStart,
           int pages,
           string path,
           bool include,
           int doctypeid,
           string scale,
           DateTime dcreate,
           DateTime dupdate,
           bool inmplan,
           bool kpsoglasovanie,
           bool oksdeclaration,
           bool becp,
           bool krapprovalDocument,
           bool krunderlyingDocument,
           bool kragreementDocument,
           bool krconclusionsCommission,
           bool krschemeGeodesicPlotting,
           bool krschemeDisposition)
        {
            // Flags are packed before any validation: the ECP flag goes to position 0 and the КР
            // flags to positions 1 to 6, the same positions the reader constructor reads with
            // GetFlag.
            int necp = 0;
            necp = ALLBaseInfoItem.SetFlag(necp, becp ? 1 : 0, 0);
            necp = ALLBaseInfoItem.SetFlag(necp, krapprovalDocument ? 1 : 0, 1);
            necp = ALLBaseInfoItem.SetFlag(necp, krunderlyingDocument ? 1 : 0, 2);
            necp = ALLBaseInfoItem.SetFlag(necp, kragreementDocument ? 1 : 0, 3);
            necp = ALLBaseInfoItem.SetFlag(necp, krconclusionsCommission ? 1 : 0, 4);
            necp = ALLBaseInfoItem.SetFlag(necp, krschemeGeodesicPlotting ? 1 : 0, 5);
            necp = ALLBaseInfoItem.SetFlag(necp, krschemeDisposition ? 1 : 0, 6);
            // Only an ALLFileInfoItem passes these two checks; a null parent raises
            // ArgumentNullException and a project parent raises ArgumentException.
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!(parent is ALLFileInfoItem))
                throw new ArgumentException("Документ может быть только в проекте или деле.");

            // The parent's Id is passed unchanged as @NZUDFILEID, tying the new row to that
            // record.
            Object fileId = ((ALLFileInfoItem)(parent)).Id;

            // The order is taken from the last existing document of the same type, or falls back
            // to the type id itself; see GetOrder.
            int order = GetOrder(doctypeid, parent);

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentAdd";

                cmd.Parameters.Add("@NZUDFILEID", SqlDbType.BigInt).Value = fileId;
                // Optional values go through NullConvertorMS to get their database form; pages and
                // the 0/1 flags are passed directly.
                cmd.Parameters.Add("@NDOCID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(docNameId);
                cmd.Parameters.Add("@CNAMEDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docName);
                cmd.Parameters.Add("@CSERIECDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docSeries);
                cmd.Parameters.Add("@CNUMDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docNum);
                cmd.Parameters.Add("@NISSUEORGID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(issueOrgId);
                cmd.Parameters.Add("@CISSUEORG", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(issueOrgName);
                cmd.Parameters.Add("@DDATEDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(docDate);
                cmd.Parameters.Add("@DSTARTDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(docStart);
                cmd.Parameters.Add("@NPAGE", SqlDbType.Int).Value = pages;
                cmd.Parameters.Add("@CSCANNERLINK", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(path);
                cmd.Parameters.Add("@NTYPEDOC", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(doctypeid);
                cmd.Parameters.Add("@CSCALE", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(scale);
                cmd.Parameters.Add("@DDATECREATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(dcreate);
                cmd.Parameters.Add("@DDATEUPDATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(dupdate);
                cmd.Parameters.Add("@NINCLUDE", SqlDbType.Int).Value = include ? 1 : 0;
                cmd.Parameters.Add("@NINMPLAN", SqlDbType.Int).Value = inmplan ? 1 : 0;
                cmd.Parameters.Add("@NINTEMP1", SqlDbType.Int).Value = kpsoglasovanie ? 1 : 0;
                cmd.Parameters.Add("@NINTEMP2", SqlDbType.Int).Value = oksdeclaration ? 1 : 0;
                cmd.Parameters.Add("@NECP", SqlDbType.Int).Value = necp;
                // @NORDER is declared Decimal, but the value sent is the integer returned by
                // GetOrder.
                cmd.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = order;
                // Output parameter: zudDocumentAdd fills it with the new row's key, which is read
                // back after the call.
                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();
                // The BigInt key is stored in the int nId through Convert.ToInt32, which throws
                // OverflowException for keys outside the Int32 range.
                this.nId = Convert.ToInt32(cmd.Parameters["@NZUDDOCID"].Value);
            }

            // Fields are set only after the insert has run, so an exception from the database
            // reaches the caller before any field is assigned.
            bii = parent;
            nDocId = docNameId;
            cDocName = docName;
            nIssueOrgId = issueOrgId;
            cIssueOrgName = issueOrgName;
            cDocNum = docNum;
            cDocSeries = docSeries;
            dDocDate = docDate;
            dStartDate = docStart;
            nPages = pages;
            cDocImagePath = path;
            bInclude = include;
            // A new document starts with a child count of zero.
            nDocCount = 0;
            nDocTypeId = doctypeid;
            nOrder = order;
            cScale = scale;
            this.dDateCreate = dcreate;
            this.dDateUpdate = dupdate;
            this.bInMPlan = inmplan;
            this.bSoglasovanie = kpsoglasovanie;
            this.bDeclaration = oksdeclaration;
            this.bUseECP = becp;
            this.krApprovalDocument = krapprovalDocument;
            this.krUnderlyingDocument = krunderlyingDocument;
            this.krAgreementDocument = kragreementDocument;
            this.krConclusionsCommission = krconclusionsCommission;
            this.krSchemeGeodesicPlotting = krschemeGeodesicPlotting;
            this.krSchemeDisposition = krschemeDisposition;

            // Subscribers to ItemChangedEvent receive the object only after every field is set,
            // with the reason crNew.
            OnChanged(ALLICReason.crNew);
        }
        /// <summary>
        /// Static counterpart of the full constructor, with the same checks, order and parameters.
        /// It first searches the parent's GetDocList for a duplicate and inserts only when none is
        /// found. It builds no object, reads no new key and raises no event, so callers must reload
        /// the document list to see the new row.
        /// </summary>
        public static void Add(ALLBaseInfoItem parent,
           int docNameId,
           string docName,
           int issueOrgId,
           string issueOrgName,
           string docNum,
           string docSeries,
           DateTime docDate,
           DateTime docStart,
           int pages,
           string path,
           bool include,
           int doctypeid,
           string scale,
           DateTime dcreate,
           DateTime dupdate,
           bool inmplan,
           bool kpsoglasovanie,
           bool oksdeclaration,
           bool becp,
           bool krapprovalDocument,
           bool krunderlyingDocument,
           bool kragreementDocument,
           bool krconclusionsCommission,
           bool krschemeGeodesicPlotting,
           bool krschemeDisposition,
           bool old)
        {
            int necp = 0;
            necp = ALLBaseInfoItem.SetFlag(necp, becp ? 1 : 0, 0);
            necp = ALLBaseInfoItem.SetFlag(necp, krapprovalDocument ? 1 : 0, 1);
            necp = ALLBaseInfoItem.SetFlag(necp, krunderlyingDocument ? 1 : 0, 2);
            necp = ALLBaseInfoItem.SetFlag(necp, kragreementDocument ? 1 : 0, 3);
            necp = ALLBaseInfoItem.SetFlag(necp, krconclusionsCommission ? 1 : 0, 4);
            necp = ALLBaseInfoItem.SetFlag(necp, krschemeGeodesicPlotting ? 1 : 0, 5);
            necp = ALLBaseInfoItem.SetFlag(necp, krschemeDisposition ? 1 : 0, 6);

            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!(parent is ALLFileInfoItem))
                throw new ArgumentException("Документ может быть только в проекте или деле.");

            Object fileId = ((ALLFileInfoItem)(parent)).Id;

            int order = GetOrder(doctypeid, parent);

            // Copied into a List so that Find can be used with a predicate.
            List<ALLDocInfoItem> docs = new List<ALLDocInfoItem>();
            docs.AddRange(((ALLFileInfoItem)parent).GetDocList());
            // A duplicate is the same name, number and series, ignoring case, with the same date.
            // The stored number goes through doDocNum, which turns null or empty into "б/н". The
            // given number and series are treated the same way, so a null or empty number matches
            // an existing document with no number.
            string num = string.IsNullOrEmpty(docNum) ? "б/н" : docNum;
            string series = NullConvertorMS.ToString(docSeries);
            // Find returns the first match or null; only a null result leads to the insert below.
            ALLDocInfoItem d1Cfgdata = docs.Find(x =>
                                                    x.doDocName.ToUpper() == docName.ToUpper() &&
                                                    x.doDocNum.ToUpper() == num.ToUpper() &&
                                                    x.doDocSeries.ToUpper() == series.ToUpper() &&
                                                    x.doDocDate == docDate
                                                );

            if (d1Cfgdata == null)
            {
                // From here on the insert is identical to the full constructor's, so any change to
                // the parameter list has to be made in both places.
                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                {
                    SqlCommand cmd = conn.CreateCommand();

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "zudDocumentAdd";

                    cmd.Parameters.Add("@NZUDFILEID", SqlDbType.BigInt).Value = fileId;
                    cmd.Parameters.Add("@NDOCID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(docNameId);
                    cmd.Parameters.Add("@CNAMEDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docName);
                    cmd.Parameters.Add("@CSERIECDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docSeries);
                    cmd.Parameters.Add("@CNUMDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docNum);
                    cmd.Parameters.Add("@NISSUEORGID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(issueOrgId);
                    cmd.Parameters.Add("@CISSUEORG", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(issueOrgName);
                    cmd.Parameters.Add("@DDATEDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(docDate);
                    cmd.Parameters.Add("@DSTARTDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(docStart);
                    cmd.Parameters.Add("@NPAGE", SqlDbType.Int).Value = pages;
                    cmd.Parameters.Add("@CSCANNERLINK", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(path);
                    cmd.Parameters.Add("@NTYPEDOC", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(doctypeid);
                    cmd.Parameters.Add("@CSCALE", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(scale);
                    cmd.Parameters.Add("@DDATECREATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(dcreate);
                    cmd.Parameters.Add("@DDATEUPDATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(dupdate);
                    cmd.Parameters.Add("@NINCLUDE", SqlDbType.Int).Value = include ? 1 : 0;
                    cmd.Parameters.Add("@NINMPLAN", SqlDbType.Int).Value = inmplan ? 1 : 0;
                    cmd.Parameters.Add("@NINTEMP1", SqlDbType.Int).Value = kpsoglasovanie ? 1 : 0;
                    cmd.Parameters.Add("@NINTEMP2", SqlDbType.Int).Value = oksdeclaration ? 1 : 0;
                    cmd.Parameters.Add("@NECP", SqlDbType.Int).Value = necp;
                    cmd.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = order;
                    cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ALLDocInfoItem()
        {
            // int.MinValue marks an object with no database row; every other field keeps its
            // default value, including a null parent and null strings.
            nId = int.MinValue;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="r"></param>
        public ALLDocInfoItem(ALLBaseInfoItem parent, SqlDataReader r)
        {
            // Unlike the full constructor, this one also accepts an ALLProjectInfoItem as parent.
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!((parent is ALLFileInfoItem)||(parent is ALLProjectInfoItem)))
                throw new ArgumentException("Документ может быть только в проекте или деле.");

            bii = parent;

            // The key is converted with Convert.ToInt32 directly, while most of the other columns
            // go through NullConvertorMS.
            nId = Convert.ToInt32(r["NZUDDOCID"]);
            nDocId = NullConvertorMS.DBToInt(r["NDOCID"]);
            cDocName = NullConvertorMS.ToStringOrNull(r["CNAMEDOC"]);
            cDocSeries = NullConvertorMS.ToStringOrNull(r["CSERIECDOC"]);
            cDocNum = NullConvertorMS.ToStringOrNull(r["CNUMDOC"]);

            nIssueOrgId = NullConvertorMS.DBToInt(r["NISSUEORGID"]);
            cIssueOrgName = NullConvertorMS.ToStringOrNull(r["CISSUEORG"]);

            dDocDate = NullConvertorMS.DBToDateTime(r["DDATEDOC"]);
            dStartDate = NullConvertorMS.DBToDateTime(r["DSTARTDOC"]);
            nPages = NullConvertorMS.DBToInt(r["NPAGE"]);
            cDocImagePath = NullConvertorMS.ToStringOrNull(r["CSCANNERLINK"]);
            // NINCLUDE is converted directly, so any positive value means included; NINMPLAN,
            // NINTEMP1 and NINTEMP2 below go through DBToInt instead.
            bInclude = Convert.ToInt32(r["NINCLUDE"]) > 0;

            nDocTypeId = NullConvertorMS.DBToInt(r["NTYPEDOC"]);

            // NORDER is stored as it is read; doOrder later reports a negative stored value as 1.
            nOrder = NullConvertorMS.DBToInt(r["NORDER"]);
            // CSCALE is read with NullConvertorMS.ToString, whereas the other text columns use
            // ToStringOrNull.
            cScale = NullConvertorMS.ToString(r["CSCALE"]);

            this.dDateCreate = NullConvertorMS.DBToDateTime(r["DDATECREATE"]);
            this.dDateUpdate = NullConvertorMS.DBToDateTime(r["DDATEUPDATE"]);

            this.bInMPlan = (NullConvertorMS.DBToInt(r["NINMPLAN"]) > 0) ? true : false;
            this.bSoglasovanie = (NullConvertorMS.DBToInt(r["NINTEMP1"]) > 0) ? true : false;
            this.bDeclaration = (NullConvertorMS.DBToInt(r["NINTEMP2"]) > 0) ? true : false;

            // NECP is unpacked with GetFlag at the same positions 0 to 6 that the full
            // constructor, Add, Alter and Import use with SetFlag, so a new flag needs the same
            // position on both sides.
            int necp = NullConvertorMS.DBToIntZero(r["NECP"]);
            this.bUseECP = ALLBaseInfoItem.GetFlag(necp, 0) == 1;
            this.krApprovalDocument = ALLBaseInfoItem.GetFlag(necp, 1) == 1;
            this.krUnderlyingDocument = ALLBaseInfoItem.GetFlag(necp, 2) == 1;
            this.krAgreementDocument = ALLBaseInfoItem.GetFlag(necp, 3) == 1;
            this.krConclusionsCommission = ALLBaseInfoItem.GetFlag(necp, 4) == 1;
            this.krSchemeGeodesicPlotting = ALLBaseInfoItem.GetFlag(necp, 5) == 1;
            this.krSchemeDisposition = ALLBaseInfoItem.GetFlag(necp, 6) == 1;

            // Raised with crQuery, which lets listeners tell a loaded document apart from a newly
            // inserted one (crNew).
            OnChanged(ALLICReason.crQuery);
        }

        /// <summary>
        /// Получить строку представления документа для форм отчетов.
        /// </summary>
        /// <returns></returns>
        public string GetDocInfoDec()
        {
            // Builds the name, then " серия S" only when a series is set, then " №N", then " от
            // dd.MM.yyyyг." only when the date is not DateTime.MinValue. The number part is never
            // left out, because doDocNum returns "б/н" for a missing number: name "Акт" with no
            // series, number or date gives "Акт №б/н".
            return doDocName +
                ((doDocSeries != null && doDocSeries != String.Empty) ? " серия " + doDocSeries : String.Empty) +
                ((doDocNum != null && doDocNum != String.Empty) ? " №" + doDocNum : String.Empty) +
                ((doDocDate != DateTime.MinValue) ? " от " + doDocDate.ToString("dd.MM.yyyy") + "г." : String.Empty);
        }
        /// <summary>
        /// Получить строку представления документа для форм отчетов.
        /// </summary>
        /// <returns></returns>
        public string GetDocInfoOgl()
        {
            // Uses the same parts as GetDocInfoDec but with comma separators and a space after №,
            // so the same document without series or date gives "Акт, № б/н".
            return doDocName +
                ((doDocSeries != null && doDocSeries != String.Empty) ? ", серия " + doDocSeries : String.Empty) +
                ((doDocNum != null && doDocNum != String.Empty) ? ", № " + doDocNum : String.Empty) +
                ((doDocDate != DateTime.MinValue) ? " от " + doDocDate.ToString("dd.MM.yyyy") + "г." : String.Empty);
        }
        /// <summary>
        /// для формирования справки об использовании удостоверяющих документов.
        /// </summary>
        /// <returns></returns>
        public string GetDocRec()
        {
            // Leaves out the name: "серия S " when a series exists, then "№ N", then the date
            // part; with no series, number or date the result is "№ б/н".
            return
                ((doDocSeries != null && doDocSeries != String.Empty) ? "серия " + doDocSeries + " " : String.Empty) +
                ((doDocNum != null && doDocNum != String.Empty) ? "№ " + doDocNum : String.Empty) +
                ((doDocDate != DateTime.MinValue) ? " от " + doDocDate.ToString("dd.MM.yyyy") + "г." : String.Empty);
        }
        /// <summary>
        /// для формирования справки об использовании удостоверяющих документов.
        /// Серия и номер
        /// </summary>
        /// <returns></returns>
        public string GetDocFullNum()
        {
            // Series and number only, without the date.
            string res =
                ((doDocSeries != null && doDocSeries != String.Empty) ? "серия " + doDocSeries + " " : String.Empty) +
                ((doDocNum != null && doDocNum != String.Empty) ? "№ " + doDocNum : String.Empty);
            // Removes the № sign in front of the placeholder, so a document with series AB and no
            // number yields "серия AB б/н", and one with neither yields "б/н".
            return res.Replace("№ б/н", "б/н");
        }
        /// <summary>
        /// для формирования справки об использовании удостоверяющих документов.
        /// Дата документа
        /// </summary>
        /// <returns></returns>
        public string GetDocFullDate()
        {
            // Date alone in dd.MM.yyyy form, or empty for DateTime.MinValue; unlike dpDocDateStr
            // there is no year threshold here, so any other date is printed.
            return (doDocDate != DateTime.MinValue) ? doDocDate.ToString("dd.MM.yyyy") : String.Empty;
        }
        /// <summary>
        /// Информация о документе, используемая для формирования Межевого плана
        /// </summary>
        /// <returns></returns>
        public string GetDocInfoMP()
        {
            // Name followed by the scale, preparation date and update date parts, each left out
            // when empty or DateTime.MinValue; doScaleDoc supplies only the text before any '|'.
            return doDocName +
                ((doScaleDoc != null && doScaleDoc != String.Empty) ? ", масштаб " + doScaleDoc : String.Empty) +
                ((doDateCreate != DateTime.MinValue) ? ", дата подготовки " + doDateCreate.ToString("dd.MM.yyyy") + "г." : String.Empty) +
                ((doDateUpdate != DateTime.MinValue) ? ", дата обновления " + doDateUpdate.ToString("dd.MM.yyyy") + "г." : String.Empty);
        }
        /// <summary>
        /// Получить строку представления документа для приложений в форме отчетов.
        /// </summary>
        /// <returns></returns>
        public string GetDocInfoDop()
        {
            // pl receives a file name only when the image path is set and the file exists on disk;
            // otherwise the first line of the result is left out.
            string pl = string.Empty;
            if (doDocImagePath != string.Empty)
            {

                if (System.IO.File.Exists(doDocImagePath))
                {
                    FileInfo fi = new FileInfo(doDocImagePath);
                    if (fi != null)
                    {
                        // The extension is taken as the part after the last dot, so "scan.v2.pdf"
                        // yields "pdf"; a name with no dot yields the whole name.
                        string[] fia = fi.Name.Split('.');
                        // With ECP off the real file name is shown; with ECP on the name is
                        // rebuilt from the document Id, so Id 45 with "scan.pdf" gives
                        // "pfile45.pdf".
                        if (!doECP)
                        {
                            pl = fi.Name;
                        }
                        else
                        {
                            pl = "pfile" + Id.ToString() + "." + fia[fia.Length - 1];
                        }
                    }
                }
            }
            // Each part carries its own leading comma, so with no scale but with a creation date
            // the second line begins with ", дата создания".
            return
                (pl != string.Empty ? pl + System.Environment.NewLine : "") +
                ((doScaleDoc != null && doScaleDoc != String.Empty) ? "масштаб " + doScaleDoc : String.Empty) +
                ((doDateCreate != DateTime.MinValue) ? ", дата создания " + doDateCreate.ToString("dd.MM.yyyy") + "г." : String.Empty) +
                ((doDateUpdate != DateTime.MinValue) ? ", дата обновления " + doDateUpdate.ToString("dd.MM.yyyy") + "г." : String.Empty);
        }
        /// <summary>
        /// Прочитать информацию о документе.
        /// </summary>
        /// <param name="bii">Дело</param>
        /// <param name="_id">ID документа</param>
        /// <returns></returns>
        public static ALLDocInfoItem GetDoc(ALLBaseInfoItem bii, long _id)
        {
            // As in the full constructor, only an ALLFileInfoItem is accepted; it becomes the
            // parent of every document built from the rows.
            if (bii == null)
                throw new ArgumentNullException("Дело или проект должны быть заданы.");

            if (!(bii is ALLFileInfoItem))
                throw new ArgumentException("Допускается указание только дела или только проекта.");

            Object fileId = ((ALLFileInfoItem)(bii)).Id;

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                // zudDocumentSelectByID receives only the document key, @NZUDDOCID.
                cmd.CommandText = "zudDocumentSelectByID";

                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = _id;

                SqlDataReader r = cmd.ExecuteReader();

                ALLDocInfoItem item = null;
                // Every row becomes a document, and each one raises crQuery, but only a row whose
                // Id equals _id is kept; with several matches the last one wins, and with none the
                // result is null.
                while (r.Read())
                {
                    ALLDocInfoItem di = new ALLDocInfoItem(bii, r);
                    if (di.Id == _id) item = di;
                }

                // The reader is closed before returning; while an SqlDataReader is open, its
                // connection cannot run other commands unless multiple active result sets are
                // enabled.
                r.Close();

                return item;
            }
        }
        /// <summary>
        /// Returns dpFillDocName of the document loaded through GetDoc, or an empty string when no
        /// row matches; GetDoc's parent checks can still throw.
        /// </summary>
        public static string GetDocName(ALLBaseInfoItem bii, long _id)
        {
            string res = string.Empty;
            ALLDocInfoItem doc = GetDoc(bii, _id);
            if (doc != null)
                res = doc.dpFillDocName;
            return res;
        }

        /// <summary>
        /// Same as GetDocName, but returns dpFillDocNameNumber, which has no date part.
        /// </summary>
        public static string GetDocNameNumber(ALLBaseInfoItem bii, long _id)
        {
            string res = string.Empty;
            ALLDocInfoItem doc = GetDoc(bii, _id);
            if (doc != null)
                res = doc.dpFillDocNameNumber;
            return res;
        }


        /// <summary>
        /// Импортировать документ в дело.
        /// </summary>
        /// <param name="parent">Родительский объект</param>
        /// <param name="doc">Импортируемый документ</param>
        public static void Import(ALLBaseInfoItem parent, ALLDocInfoItem doc)
        {
            // Writes doc under parent through _import_zudDocumentAdd, copying doc's own key and
            // order instead of computing a new order with GetOrder. It builds no object and raises
            // no event.
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!(parent is ALLFileInfoItem))
                throw new ArgumentException("Документ может быть только в проекте или деле.");

            Object fileId = ((ALLFileInfoItem)(parent)).Id;

            // The ECP flag and the six КР flags are packed as Add and Alter pack them.
            int necp = 0;
            necp = ALLBaseInfoItem.SetFlag(necp, doc.bUseECP ? 1 : 0, 0);
            necp = ALLBaseInfoItem.SetFlag(necp, doc.krApprovalDocument ? 1 : 0, 1);
            necp = ALLBaseInfoItem.SetFlag(necp, doc.krUnderlyingDocument ? 1 : 0, 2);
            necp = ALLBaseInfoItem.SetFlag(necp, doc.krAgreementDocument ? 1 : 0, 3);
            necp = ALLBaseInfoItem.SetFlag(necp, doc.krConclusionsCommission ? 1 : 0, 4);
            necp = ALLBaseInfoItem.SetFlag(necp, doc.krSchemeGeodesicPlotting ? 1 : 0, 5);
            necp = ALLBaseInfoItem.SetFlag(necp, doc.krSchemeDisposition ? 1 : 0, 6);

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_import_zudDocumentAdd";
                cmd.Parameters.Add("@NZUDFILEID", SqlDbType.BigInt).Value = fileId;
                cmd.Parameters.Add("@NDOCID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(doc.nDocId);
                cmd.Parameters.Add("@CNAMEDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(doc.doDocName);
                cmd.Parameters.Add("@CSERIECDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(doc.doDocSeries);
                cmd.Parameters.Add("@CNUMDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(doc.doDocNum);
                cmd.Parameters.Add("@NISSUEORGID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(doc.doIssueOrgId);
                cmd.Parameters.Add("@CISSUEORG", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(doc.doIssueOrgName);
                cmd.Parameters.Add("@DDATEDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(doc.doDocDate);
                // The start date is read straight from the field, while most other values go
                // through the do* properties; as a result a missing number is written as "б/н".
                cmd.Parameters.Add("@DSTARTDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(doc.dStartDate);
                cmd.Parameters.Add("@NPAGE", SqlDbType.Int).Value = doc.nPages;
                cmd.Parameters.Add("@CSCANNERLINK", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(doc.doDocImagePath);
                cmd.Parameters.Add("@NTYPEDOC", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(doc.doDocTypeId);
                // dbScale is the raw scale text, so any source part after '|' is kept.
                cmd.Parameters.Add("@CSCALE", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(doc.dbScale);
                cmd.Parameters.Add("@DDATECREATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(doc.doDateCreate);
                cmd.Parameters.Add("@DDATEUPDATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(doc.doDateUpdate);
                cmd.Parameters.Add("@NINCLUDE", SqlDbType.Int).Value = doc.doInclude ? 1 : 0;
                cmd.Parameters.Add("@NINMPLAN", SqlDbType.Int).Value = doc.doInMPlan ? 1 : 0;
                cmd.Parameters.Add("@NINTEMP1", SqlDbType.Int).Value = doc.doInSoglasovanie ? 1 : 0;
                cmd.Parameters.Add("@NINTEMP2", SqlDbType.Int).Value = doc.doInDeclaration ? 1 : 0;
                cmd.Parameters.Add("@NECP", SqlDbType.Int).Value = necp;
                // doOrder is written here, so a negative stored order arrives as 1.
                cmd.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = doc.doOrder;
                // Here @NZUDDOCID is an input, not an output as in zudDocumentAdd: the procedure
                // receives doc's existing key.
                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = doc.nId;

                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Записать данные в рабочую БД.
        /// </summary>
        /// <param name="docNameId"></param>
        /// <param name="docName"></param>
        /// <param name="issueOrgId"></param>
        /// <param name="issueOrgName"></param>
        /// <param name="docNum"></param>
        /// <param name="docSeries"></param>
        /// <param name="docDate"></param>
        /// <param name="docStart"></param>
        /// <param name="pages"></param>
        /// <param name="path"></param>
        /// <param name="include"></param>
        /// <param name="doctypeid"></param>
        /// <param name="scale"></param>
        /// <param name="dcreate"></param>
        /// <param name="dupdate"></param>
        /// <param name="inmplan"></param>
        /// <param name="kpsoglasovanie"></param>
        /// <param name="oksdeclaration"></param>
        /// <param name="becp"></param>
        /// <param name="krapprovalDocument">Документ КР - документ об утверждении проекта организации работ</param>
        /// <param name="krunderlyingDocument">Документ КР - основание для разработки</param>
        /// <param name="kragreementDocument">Документ КР - согласование</param>
        /// <param name="krconclusionsCommission">Документ КР - Заключение/решение комиссии</param>
        /// <param name="krschemeGeodesicPlotting">Документ КР - Схема геодезических построений</param>
        /// <param name="krschemeDisposition">Документ КР - Исполнительная схема расположения объекта</param>
        /// <returns></returns>
        public bool Alter(int docNameId,
          string docName,
          int issueOrgId,
          string issueOrgName,
          string docNum,
          string docSeries,
          DateTime docDate,
          DateTime docStart,
          int pages,
          string path,
          bool include,
          int doctypeid,
          string scale,
          DateTime dcreate,
          DateTime dupdate,
          bool inmplan,
          bool kpsoglasovanie,
          bool oksdeclaration,
          bool becp,
          bool krapprovalDocument,
          bool krunderlyingDocument,
          bool kragreementDocument,
          bool krconclusionsCommission,
          bool krschemeGeodesicPlotting,
          bool krschemeDisposition)
        {
            // Flags are packed the same way as on insert, but the order is not recomputed from the
            // type.
            int necp = 0;
            necp = ALLBaseInfoItem.SetFlag(necp, becp ? 1 : 0, 0);
            necp = ALLBaseInfoItem.SetFlag(necp, krapprovalDocument ? 1 : 0, 1);
            necp = ALLBaseInfoItem.SetFlag(necp, krunderlyingDocument ? 1 : 0, 2);
            necp = ALLBaseInfoItem.SetFlag(necp, kragreementDocument ? 1 : 0, 3);
            necp = ALLBaseInfoItem.SetFlag(necp, krconclusionsCommission ? 1 : 0, 4);
            necp = ALLBaseInfoItem.SetFlag(necp, krschemeGeodesicPlotting ? 1 : 0, 5);
            necp = ALLBaseInfoItem.SetFlag(necp, krschemeDisposition ? 1 : 0, 6);

            // The current order is kept even when doctypeid changes; AlterOrder is the way to
            // change the order.
            int order = nOrder;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentUpdate";

                cmd.Parameters.Add("@NDOCID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(docNameId);
                cmd.Parameters.Add("@CNAMEDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docName);
                cmd.Parameters.Add("@CSERIECDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docSeries);
                cmd.Parameters.Add("@CNUMDOC", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(docNum);
                cmd.Parameters.Add("@NISSUEORGID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(issueOrgId);
                cmd.Parameters.Add("@CISSUEORG", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(issueOrgName);
                cmd.Parameters.Add("@DDATEDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(docDate);
                cmd.Parameters.Add("@DSTARTDOC", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(docStart);
                cmd.Parameters.Add("@NPAGE", SqlDbType.Int).Value = pages;
                cmd.Parameters.Add("@CSCANNERLINK", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(path);
                cmd.Parameters.Add("@NTYPEDOC", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(doctypeid);
                cmd.Parameters.Add("@CSCALE", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(scale);
                cmd.Parameters.Add("@DDATECREATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(dcreate);
                cmd.Parameters.Add("@DDATEUPDATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(dupdate);
                cmd.Parameters.Add("@NINCLUDE", SqlDbType.Int).Value = include ? 1 : 0;
                cmd.Parameters.Add("@NINMPLAN", SqlDbType.Int).Value = inmplan ? 1 : 0;
                cmd.Parameters.Add("@NINTEMP1", SqlDbType.Int).Value = kpsoglasovanie ? 1 : 0;
                cmd.Parameters.Add("@NINTEMP2", SqlDbType.Int).Value = oksdeclaration ? 1 : 0;
                cmd.Parameters.Add("@NECP", SqlDbType.Int).Value = necp;
                cmd.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = order;
                // The row is chosen by nId, so on an object built with the parameterless
                // constructor the key sent is int.MinValue.
                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = nId;

                cmd.ExecuteNonQuery();
            }

            // Fields are updated only after ExecuteNonQuery returns, so a database exception
            // leaves the object unchanged.
            nDocId = docNameId;
            cDocName = docName;
            nIssueOrgId = issueOrgId;
            cIssueOrgName = issueOrgName;
            cDocNum = docNum;
            cDocSeries = docSeries;
            dDocDate = docDate;
            dStartDate = docStart;
            nPages = pages;
            cDocImagePath = path;
            bInclude = include;
            // The child count is reset to zero here, as in the full constructor.
            nDocCount = 0;
            nDocTypeId = doctypeid;
            nOrder = order;
            cScale = scale;
            this.dDateCreate = dcreate;
            this.dDateUpdate = dupdate;
            this.bInMPlan = inmplan;
            this.bSoglasovanie = kpsoglasovanie;
            this.bDeclaration = oksdeclaration;
            this.bUseECP = becp;
            this.krApprovalDocument = krapprovalDocument;
            this.krUnderlyingDocument = krunderlyingDocument;
            this.krAgreementDocument = kragreementDocument;
            this.krConclusionsCommission = krconclusionsCommission;
            this.krSchemeGeodesicPlotting = krschemeGeodesicPlotting;
            this.krSchemeDisposition = krschemeDisposition;

            OnChanged(ALLICReason.crAlter);

            // Returns true on every path that completes; failures reach the caller as exceptions.
            return true;
        }

        /// <summary>
        /// Обновить путь к образу документа.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Alter(string path)
        {
            // Updates only the image path, through zudDocumentUpdatePath; the old file on disk is
            // neither moved nor deleted.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentUpdatePath";

                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = nId;
                cmd.Parameters.Add("@CSCANNERLINK", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(path);

                cmd.ExecuteNonQuery();
            }

            this.cDocImagePath = path;

            OnChanged(ALLICReason.crAlter);

            return true;
        }

        /// <summary>
        /// Returns one more than the largest doOrder among the parent's documents. For an
        /// ALLFileInfoItem with orders 1, 4 and 2 the result is 5. With no documents the loop
        /// leaves int.MinValue, giving int.MinValue + 1, and any other parent type gives -1 from
        /// the starting value -2.
        /// </summary>
        public static int GetNextMaxOrder(ALLBaseInfoItem bii)
        {
            int MaxOrder = -2;

            if (bii is ALLFileInfoItem)
            {
                ALLDocInfoItem[] docs = ((ALLFileInfoItem)(bii)).GetDocList();

                int maxOrder = int.MinValue;
                foreach (ALLDocInfoItem doc in docs)
                {
                    if (doc.doOrder > maxOrder) maxOrder = doc.doOrder;
                }

                MaxOrder = maxOrder;
            }

            return MaxOrder + 1;
        }

        public static long Copy(long fileId, long docId, string path)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentCopy";

                cmd.Parameters.Add("@NZUDFILEID", SqlDbType.BigInt).Value = fileId;
                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = docId;
                cmd.Parameters.Add("@CSCANNERLINK", SqlDbType.NVarChar).Value = NullConvertorMS.StringToDB(path);
                cmd.Parameters.Add("@NZUDDOCNEWID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                return Convert.ToInt64(cmd.Parameters["@NZUDDOCNEWID"].Value);
            }
        }

        /// <summary>
        /// Обновить порядок текущего документа.
        /// </summary>
        /// <param name="neworder">Абсолютный номер заказа документа</param>
        /// <returns></returns>
        public bool AlterOrder(int neworder)
        {
            // Stores neworder as given, so a negative value is written to the database, while
            // doOrder still reports it as 1.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentUpdateOrder";

                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = nId;
                cmd.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = neworder;

                cmd.ExecuteNonQuery();
            }

            this.nOrder = neworder;

            OnChanged(ALLICReason.crAlter);

            return true;
        }

        /// <summary>
        /// Static variant that writes the order by key only; it updates no object in memory and
        /// raises no event, so documents already loaded keep their old nOrder.
        /// </summary>
        public static bool AlterOrder(int neworder, long docid)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentUpdateOrder";

                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = docid;
                cmd.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = neworder;

                cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Удалить текущий документ.
        /// </summary>
        /// <returns></returns>
        public bool Del()
        {
            // The row is deleted before the user is asked about the image, so declining or a
            // failed file delete still leaves the row removed.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentDelete";

                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = nId;

                cmd.ExecuteNonQuery();
            }

            // The prompt appears only for a non-null, non-empty path; the file is removed only on
            // Yes and only when it exists.
            if (this.cDocImagePath != null)
            {
                if (this.cDocImagePath != string.Empty)
                {
                    DialogResult res;

                    res = MessageBox.Show("Документ содержит ссылку на образ " +
                                          this.cDocImagePath +
                                          System.Environment.NewLine + "Удалить этот образ?",
                                          "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == DialogResult.Yes)
                    {

                        // An error while deleting the file is shown in a message box and not
                        // rethrown, so Del still returns true.
                        try
                        {
                            if (System.IO.File.Exists(this.cDocImagePath))
                                System.IO.File.Delete(this.cDocImagePath);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Невозможно удалить образ \"" + this.cDocImagePath + "\"." +
                                System.Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // crDel is raised whatever happened to the image file.
            OnChanged(ALLICReason.crDel);

            return true;
        }

        /// <summary>
        /// Version of Del without prompts: it deletes the row, then tries to delete the image
        /// without asking, catching every exception, and raises no event.
        /// </summary>
        public bool DelNotMessage()
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            {
                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zudDocumentDelete";

                cmd.Parameters.Add("@NZUDDOCID", SqlDbType.BigInt).Value = nId;

                cmd.ExecuteNonQuery();
            }

            // For a non-null path the delete is attempted even when the string is empty;
            // File.Delete then throws ArgumentException, which the empty catch absorbs.
            if (this.cDocImagePath != null)
                try
                {
                    System.IO.File.Delete(this.cDocImagePath);
                }
                catch { }

            return true;
        }

        /// <summary>
        /// Скопировать файл и имя файла образа документа в каталог образов текущего дела
        /// </summary>
        /// <returns>Новое имя файла или null, если в диалоге было нажата кнопка Отмена</returns>
        public static string CopyImage(ALLBaseInfoItem bii)
        {
            // bii must be an ALLFileInfoItem or an ALLProjectInfoItem; any other type fails the
            // cast to ALLProjectInfoItem.
            string dir = bii is ALLFileInfoItem ? ((ALLFileInfoItem)(bii)).GetDocDir(true) : ((ALLProjectInfoItem)(bii)).GetDocDir(true);
            // null here means the directory is missing and the user declined to create it, or
            // creating it failed.
            if (!CheckDirectory(dir))
                return null;

            OpenFileDialog dlg = new OpenFileDialog();
            // Only parcel records (ftParcel) may pick any file type; every other parent gets a
            // PDF-only filter.
            if (bii is ALLFileInfoItem && ((ALLFileInfoItem)(bii)).flType == ALLFileType.ftParcel)
                dlg.Filter = "Файлы PDF | *.pdf| Все файлы| *.*";
            else
                dlg.Filter = "Файлы PDF | *.pdf";

            dlg.InitialDirectory = dir;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                try
                {
                    FileInfo fi = new FileInfo(dlg.FileName);
                    // The target keeps the source's file name and is placed directly in dir.
                    string fileName = dir + "\\" + fi.Name;

                    // The trimmed full paths are compared without regard to case: when the user
                    // picked a file already in dir, nothing is copied and its path is returned as
                    // it is.
                    if (dlg.FileName.Trim().ToLower() != fileName.Trim().ToLower())
                    {
                        // Если файл с таким именем уже существует, с подтверждением пользователя перезаписываем
                        if (System.IO.File.Exists(fileName))
                        {
                            if (!(DialogResult.Yes == MessageBox.Show("Файл \"" + fileName + "\" образа документа уже существует. Перезаписать его?",
                                                                      "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                                return null;
                        }

                        // The overwrite argument is true, since at this point either the user has
                        // confirmed or no target file existed.
                        System.IO.File.Copy(dlg.FileName, fileName, true);
                        // A signature file beside the source, named with ".sig" appended to the
                        // full name (scan.pdf.sig), is copied next to the target in the same way.
                        if (System.IO.File.Exists(dlg.FileName + ".sig"))
                        {
                            System.IO.File.Copy(dlg.FileName + ".sig", fileName + ".sig", true);
                        }
                    }

                    return fileName;
                }
                catch (Exception e)
                {
                    // Any exception, whether from FileInfo or from a copy, is reported and turned
                    // into null, the same value that a cancel returns.
                    MessageBox.Show("Невозможно скопировать образ \"" + dir + "\"." + System.Environment.NewLine +
                              e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            else return null;
        }
        /// <summary>
        /// Скопировать файл и имя файла образа документа в каталог образов текущего дела
        /// </summary>
        /// <returns>Новое имя файла или null при ошибке</returns>
        public static string CopyImageToFile(ALLFileInfoItem bii, string _file)
        {
            // Same copy rules as CopyImage, but the source path is given, so no file dialog is
            // shown.
            string dir = bii.GetDocDir(true);

            if (!CheckDirectory(dir))
                return null;

            try
            {
                FileInfo fi = new FileInfo(_file);
                string fileName = dir + "\\" + fi.Name;

                if (_file.Trim().ToLower() != fileName.Trim().ToLower())
                {
                    // Если файл с таким именем уже существует, с подтверждением пользователя перезаписываем
                    if (System.IO.File.Exists(fileName))
                    {
                        // Declining to overwrite returns the existing target path rather than
                        // null, so the caller links to the file already in dir.
                        if (!(DialogResult.Yes == MessageBox.Show("Файл \"" + fileName + "\" образа документа уже существует. Перезаписать его?",
                                                                  "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                            return fileName; //корректно, если файл нужно перезаписывать
                    }

                    System.IO.File.Copy(_file, fileName, true);
                    if (System.IO.File.Exists(_file + ".sig"))
                    {
                        System.IO.File.Copy(_file + ".sig", fileName + ".sig", true);
                    }
                }

                return fileName;
            }
            catch (Exception e)
            {
                MessageBox.Show("Невозможно скопировать образ \"" + dir + "\"." + System.Environment.NewLine +
                          e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Скопировать файл образа документа под новым именем в каталог образов текущего дела
        /// </summary>
        /// <returns>Новое имя файла или null при ошибке</returns>
        public static string CopyImageToNewFile(ALLFileInfoItem bii, string _file, string _newfile)
        {
            // Copies _file into dir under the name _newfile instead of its own name; unlike
            // CopyImage and CopyImageToFile, it copies no .sig file.
            string dir = bii.GetDocDir(true);
            
            if (!CheckDirectory(dir))
                return null;

            try
            {
                // _newfile is appended to dir as it is, without any check that it is a bare file
                // name.
                string fileName = dir + "\\" + _newfile;

                // _file is compared with the full target path, so a copy of a file onto itself is
                // skipped and its path is returned.
                if (_file.Trim().ToLower() != fileName.Trim().ToLower())
                {
                    // Если файл с таким именем уже существует, с подтверждением пользователя перезаписываем
                    if (System.IO.File.Exists(fileName))
                    {
                        if (!(DialogResult.Yes == MessageBox.Show("Файл \"" + fileName + "\" образа уже существует. Перезаписать его?",
                                                                  "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                            return fileName; //корректно, если файл нужно перезаписывать
                    }

                    System.IO.File.Copy(_file, fileName, true);
                }

                return fileName;
            }
            catch (Exception e)
            {
                MessageBox.Show("Невозможно скопировать образ \"" + dir + "\"." + System.Environment.NewLine +
                          e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Переименовать файл образа документа в каталоге образов текущего дела
        /// </summary>
        /// <returns>Новое имя файла или null при ошибке</returns>
        public static string RenameImageToNewFile(ALLFileInfoItem bii, string _oldfile, string _newfile)
        {
            // Both names are taken relative to dir and the file is moved with File.Move; declining
            // to overwrite returns the new name without moving anything.
            string dir = bii.GetDocDir(true);

            if (!CheckDirectory(dir))
                return null;

            try
            {
                string newfileName = dir + "\\" + _newfile;
                string oldfileName = dir + "\\" + _oldfile;

                // Names that differ only in letter case or surrounding spaces count as the same,
                // and the file is left untouched.
                if (oldfileName.Trim().ToLower() != newfileName.Trim().ToLower())
                {
                    // Если файл с таким именем уже существует, с подтверждением пользователя перезаписываем
                    if (System.IO.File.Exists(newfileName))
                    {
                        if (!(DialogResult.Yes == MessageBox.Show("Файл \"" + newfileName + "\" образа уже существует. Перезаписать его?",
                                                                  "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                            return newfileName; //корректно, если файл нужно перезаписывать
                    }

                    System.IO.File.Move(oldfileName, newfileName);
                }

                return newfileName;
            }
            catch (Exception e)
            {
                MessageBox.Show("Невозможно скопировать образ \"" + dir + "\"." + System.Environment.NewLine +
                          e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Version without prompts, apart from CheckDirectory's question: an existing target is
        /// replaced silently, and every failure (empty or missing source, declined directory, copy
        /// error) gives an empty string instead of null.
        /// </summary>
        public static string CopyImageToFileAuto(ALLFileInfoItem bii, string _file)
        {
            string res = string.Empty;

            if (_file != string.Empty)
            {
                if (System.IO.File.Exists(_file))
                {
                    string dir = bii.GetDocDir(true);

                    if (!CheckDirectory(dir))
                        return res;

                    try
                    {
                        FileInfo fi = new FileInfo(_file);
                        string fileName = dir + "\\" + fi.Name;

                        if (_file.Trim().ToLower() != fileName.Trim().ToLower())
                        {
                            // Overwrites without asking; the .sig file is copied under the same
                            // rule as in CopyImage.
                            System.IO.File.Copy(_file, fileName, true);
                            if (System.IO.File.Exists(_file + ".sig"))
                            {
                                System.IO.File.Copy(_file + ".sig", fileName + ".sig", true);
                            }
                        }

                        res = fileName;
                    }
                    catch (Exception)
                    {
                        res = string.Empty;
                    }
                }
                else
                {
                    res = string.Empty;
                }
            }
            else
            {
                res = string.Empty;
            }

            return res;   
        }

        /// <summary>
        /// Возможность редактирования документа.
        /// </summary>
        /// <returns></returns>
        public override bool CanEdit()
        {
            // Returns true whatever the state of the document.
            return true;
        }
        /// <summary>
        /// Проверить наличие папки для размещения образа документа.
        /// Если ее нет, то выдать сообщение и попытаться создать.
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static bool CheckDirectory(string dir)
        {
            // Returns true at once when dir exists; otherwise it asks, and creates the directory
            // only on Yes.
            if (!Directory.Exists(dir))
            {
                // MessageBoxOptions.ServiceNotification displays the box on the active desktop.
                DialogResult dr = MessageBox.Show("Директория \"" + dir + "\" для хранения образа документа не существует. Создать ее?",
                                                    "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);

                if (DialogResult.Yes != dr)
                    return false;
                else
                {
                    try
                    {
                        // CreateDirectory also creates any missing parent folders along the path.
                        Directory.CreateDirectory(dir);
                        return true;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Невозможно создать директорию \"" + dir + "\"." + System.Environment.NewLine +
                                  e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Same as CheckDirectory but without the question: the directory is created directly, and
        /// only a failure is reported.
        /// </summary>
        public static bool CheckDirectoryAuto(string dir)
        {
            if (!Directory.Exists(dir))
            {
                try
                {
                    Directory.CreateDirectory(dir);
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show("Невозможно создать директорию \"" + dir + "\"." + System.Environment.NewLine +
                              e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Plan images of a position in the folder dir: "PlanPosition" + id, then '#' or '.'
        /// ("PlanPosition5#500#<guid>.jpg"), so id 1 does not take the images of id 12.
        /// </summary>
        public static string[] GetPlanFiles(string dir, object id, string pattern)
        {
            // id is turned into text with ToString, so the number 5 and the string "5" give the
            // same prefix.
            string prefix = "PlanPosition" + id.ToString();
            // pattern is appended to the prefix to form the GetFiles search pattern, so "*.jpg"
            // searches for "PlanPosition5*.jpg"; only the top folder is searched.
            return Array.FindAll(Directory.GetFiles(dir, prefix + pattern, SearchOption.TopDirectoryOnly), delegate(string f)
            {
                // The character right after the prefix must be '#' or '.'; a file whose name is
                // exactly the prefix leaves an empty rest and is dropped.
                string rest = Path.GetFileName(f).Substring(prefix.Length);
                return rest.Length > 0 && (rest[0] == '#' || rest[0] == '.');
            });
        }

        /// <summary>
        /// Returns the same value as doStartDate.
        /// </summary>
        public System.DateTime GetStartDate()
        {
            return this.doStartDate;
        }
        /// <summary>
        /// Controls that display this object show the raw name, which may be null.
        /// </summary>
        public override string ToString()
        {
            return cDocName;
        }

        #region Определение порядка следования документа в дополнение к положенному в справочник возможным
        /// <summary>
        /// Определление порядка следования документа в дополнение к положенному в справочник возможным
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static int GetOrder(int typeId, ALLBaseInfoItem file)
        {
            // Starts from the type id itself, so a type that has no documents yet gets an order
            // equal to its id.
            int order = typeId;

            // Any other parent, such as a project, gets the type id unchanged.
            if (file is ALLFileInfoItem)
            {
                ALLDocInfoItem[] docs = ((ALLFileInfoItem)file).GetDocList();
                foreach (ALLDocInfoItem doc in docs)
                {
                    // Each document of the same type overwrites order, so the last one in
                    // GetDocList decides: type 7 with documents of order 12 and then 15 yields 15,
                    // and with none it yields 7.
                    if (doc.doDocTypeId == typeId) order = doc.doOrder;
                }
            }

            return order;
        }

        #endregion

        #region Implementation of ALLICItem

        /// <summary>
        /// Изменение объекта
        /// </summary>
        /// <param name="item">Объект, вызвавший изменение</param>
        /// <param name="reason">Вызвавшее событие изменения</param>
        public delegate void ChangedEventHandler(ALLDocInfoItem item, ALLICReason reason);

        /// <summary>
        /// Реализация события ALLICItem.ItemChangedEvent
        /// </summary>
        public static event ChangedEventHandler ItemChangedEvent;

        /// <summary>
        /// Реализация метода ALLICItem.OnChanged
        /// </summary>
        /// <param name="reason"></param>
        protected void OnChanged(ALLICReason reason)
        {
            // The event is static, so subscribers receive changes from every document; the null
            // check skips the call when nobody is subscribed.
            if (ItemChangedEvent != null)
                ItemChangedEvent(this, reason);
        }

        #endregion


        #region Свойства

        /// <summary>
        /// Родительский объект
        /// </summary>
        public ALLBaseInfoItem Parent
        {
            get
            {
                return bii;
            }
        }

        /// <summary>
        /// Ссылка на файл, содержащий текущий документ.
        /// </summary>
        public ALLFileInfoItem File
        {
            get
            {
                // null when the parent is a project.
                return this.bii as ALLFileInfoItem;
            }
        }

        /// <summary>
        /// Ссылка на проект, содержащий текущий документ.
        /// </summary>
        public ALLProjectInfoItem Project
        {
            get
            {
                return this.bii as ALLProjectInfoItem;
            }
        }

        /// <summary>
        /// Ссылка на файл, в котором содержится текущий документ либо в проекте или файле.
        /// </summary>
        public ALLFileInfoItem FileParent
        {
            get
            {
                // For a project parent, the project's own File is returned instead.
                ALLFileInfoItem fi = bii as ALLFileInfoItem;

                if (fi != null) return fi;

                return ((ALLProjectInfoItem)(bii)).File;
            }
        }

        /// <summary>
        /// Ид типа документа, соответствующий записи в spr
        /// </summary>
        public int doDocId
        {
            get
            {
                return nDocId;
            }
        }

        /// <summary>
        /// Название документа
        /// </summary>
        public string doDocName
        {
            get
            {
                return cDocName;
            }
        }

        /// <summary>
        /// Серия документа
        /// </summary>
        public string doDocSeries
        {
            get
            {
                // The series passes through NullConvertorMS.ToString; the formatting methods then
                // test it for null and empty.
                return NullConvertorMS.ToString(cDocSeries);
            }
        }
        /// <summary>
        /// Номер документа
        /// </summary>
        public string doDocNum
        {
            get
            {
                // A null or empty number both read as "б/н", so this property never returns null,
                // and the null checks in the dpFill* properties always pass.
                if (cDocNum != null)
                {
                    if (cDocNum != String.Empty)
                    {
                        return cDocNum;
                    }
                    else
                        return "б/н";
                }
                else return "б/н";
            }
        }
        //Кем выдан документ (структура ALLOrgInfo)
        public int doIssueOrgId
        {
            get
            {
                return nIssueOrgId;
            }
        }

        public string doIssueOrgName
        {
            get
            {
                return NullConvertorMS.ToString(cIssueOrgName);
            }
        }

        /// <summary>
        /// Дата документа
        /// </summary>
        public DateTime doDocDate
        {
            get
            {
                return dDocDate;
            }
        }
        /// <summary>
        /// Дата начала. Для документов опознавших и прав и ограничений
        /// использовать DDATEDOC
        /// </summary>
        public DateTime doStartDate
        {
            get
            {
                return dStartDate;
            }
        }
        /// <summary>
        /// Число страниц
        /// </summary>
        public int doPages
        {
            get
            {
                return nPages;
            }
        }
        /// <summary>
        /// Имя файла с образом документа
        /// </summary>
        public string doDocImagePath
        {
            get
            {
                return cDocImagePath;
            }
        }

        /// <summary>
        /// Тип документа в соответствии со списком
        /// </summary>
        public int doDocTypeId
        {
            get
            {
                return nDocTypeId;
            }
        }
        /// <summary>
        /// Порядок следования документа
        /// </summary>
        public int doOrder
        {
            get
            {
                // Negative stored orders read as 1, while zero and positive values pass through:
                // -3 gives 1 and 0 gives 0.
                return nOrder < 0 ? 1 : nOrder;
            }
        }
        /// <summary>
        /// Масштаб документа
        /// </summary>
        public string doScaleDoc
        {
            get
            {
                // Returns the part before the first '|': "1:500|X" gives "1:500", and text without
                // '|' is returned whole.
                string[] sp = cScale.Split('|');

                return sp[0];
            }
        }

        public string doSourceDoc
        {
            get
            {
                string[] sp = cScale.Split('|');
                // Returns only the second part: "A|B|C" gives "B", and text without '|' gives an
                // empty string.
                if (sp.Length > 1)
                    return sp[1];

                return string.Empty;
            }
        }
        /// <summary>
        /// Масштаб документа
        /// </summary>
        public string dbScale
        {
            get
            {
                return cScale;
            }
        }
        /// <summary>
        /// Дата создания документа
        /// </summary>
        public DateTime doDateCreate
        {
            get
            {
                return dDateCreate;
            }
        }
        /// <summary>
        /// Дата последнего обновления документа
        /// </summary>
        public DateTime doDateUpdate
        {
            get
            {
                return dDateUpdate;
            }
        }

        /// <summary>
        /// Используется для формирования МП
        /// </summary>
        public bool doInMPlan
        {
            get
            {
                return bInMPlan;
            }
        }
        /// <summary>
        /// Используется КПТ И КПТ И МП
        /// </summary>
        public bool doInSoglasovanie
        {
            get
            {
                return bSoglasovanie;
            }
        }
        /// <summary>
        /// ОКС или 1ОКС
        /// </summary>
        public bool doInDeclaration
        {
            get
            {
                return bDeclaration;
            }
        }
        /// <summary>
        /// Входит/не входит в проект
        /// </summary>
        public bool doInclude
        {
            get
            {
                return bInclude;
            }
        }
        /// <summary>
        /// Использование ЭЦП
        /// </summary>
        public bool doECP
        {
            get
            {
                return this.bUseECP;
            }
        }
        /// <summary>
        /// Документ КР - документ об утверждении проекта организации работ
        /// </summary>
        public bool doKrApprovalDocument
        {
            get
            {
                return krApprovalDocument;
            }
        }
        /// <summary>
        /// Документ КР - основание для разработки
        /// </summary>
        public bool doKrUnderlyingDocument
        {
            get
            {
                return krUnderlyingDocument;
            }
        }
        /// <summary>
        /// Документ КР - согласование
        /// </summary>
        public bool doKrAgreementDocument
        {
            get
            {
                return krAgreementDocument;
            }
        }
        /// <summary>
        /// Документ КР - Заключение/решение комиссии
        /// </summary>
        public bool doKrConclusionsCommission
        {
            get
            {
                return krConclusionsCommission;
            }
        }
        /// <summary>
        /// Документ КР - Схема геодезических построений
        /// </summary>
        public bool doKrSchemeGeodesicPlotting
        {
            get
            {
                return krSchemeGeodesicPlotting;
            }
        }
        /// <summary>
        /// Документ КР - Исполнительная схема расположения объекта
        /// </summary>
        public bool doKrSchemeDisposition
        {
            get
            {
                return krSchemeDisposition;
            }
        }

        /// <summary>
        /// Название типа документа
        /// </summary>
        public string dpDocTypeName
        {
            get
            {
                // Looks up the CNAME column of sprTypeDocSelect for nDocTypeId; a missing entry
                // gives an empty string.
                itIdNameItem it = itIdNameItem.GetItem("sprTypeDocSelect", "NTYPEDOCID", "CNAME", nDocTypeId);
                if (it == null)
                    return string.Empty;
                else
                    return it.Name;
            }
        }
        /// <summary>
        /// Код типа документа
        /// </summary>
        public string dpDocTypeCODE
        {
            get
            {
                // Same lookup as dpDocTypeName, but it returns the CKOD column, the one that
                // GetCodeDocument searches.
                itIdNameItem it = itIdNameItem.GetItem("sprTypeDocSelect", "NTYPEDOCID", "CKOD", nDocTypeId);
                if (it == null)
                    return string.Empty;
                else
                    return it.Name;
            }
        }
        /// <summary>
        /// Дата документа строкой
        /// </summary>
        public string dpDocDateStr
        {
            get
            {
                // Dates with a year before 1902, DateTime.MinValue among them, print as an empty
                // string.
                if (this.dDocDate.Year >= 1902)
                {
                    return this.dDocDate.ToString("dd.MM.yyyy");
                }

                return String.Empty;
            }
        }
        /// <summary>
        /// Заполненное в поля Document Node наименование документа (method move form СписокДокументов.cs)
        /// </summary>
        public string dpFillDocName
        {
            get
            {
                // The name, then ", № " and the number ("б/н" when missing), then " от " and
                // dpDocDateStr when the date is not DateTime.MinValue; a date from a year before
                // 1902 still adds " от " followed by nothing.
                string name = cDocName;
                if (doDocNum != null) name += ", № " + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;

                return name.ToString();
            }
        }
        public string dpFillDocNameNumber
        {
            get
            {
                string name = cDocName;
                // No date part: a document named "Акт" with no number gives "Акт №б/н".
                if (doDocNum != null) name += " №" + doDocNum;
                return name.ToString();
            }
        }
        /// <summary>
        /// Заполненное в поля Document Node наименование документа (method move form СписокДокументов.cs)
        /// </summary>
        public string dpFillDocNameAct
        {
            get
            {
                string name = cDocName;
                // Uses the raw cDocSeries, so the series appears only when it is neither null nor
                // empty.
                if (this.cDocSeries != null)
                    if (this.cDocSeries != string.Empty)
                        name += ", серия " + this.cDocSeries;
                if (doDocNum != null) name += ", № " + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;

                return name.ToString();
            }
        }
        /// <summary>
        /// Заполненное в поля Document Node наименование документа (method moved form СписокДокументов.cs)
        /// </summary>
        public string dpFillDovName
        {
            get
            {
                string name = String.Empty;
                // Starts without the name; the issuer is added after " выданной " when
                // doIssueOrgName is non-empty.
                if (doDocNum != null) name += "№ " + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;
                if (doIssueOrgName != String.Empty) name += " выданной " + doIssueOrgName;
                return name.ToString();
            }
        }
        /// <summary>
        /// Заполненное в поля Document Node наименование документа (method moved form СписокДокументов.cs)
        /// </summary>
        public string dpFillDovNameKPT
        {
            get
            {
                // Like dpFillDocName, but with " №" in place of ", № ".
                string name = cDocName;
                if (doDocNum != null) name += " №" + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;
                return name.ToString();
            }
        }
        /// <summary>
        /// Number and date only, like dpFillDovName without the issuer.
        /// </summary>
        public string dpFillLeterName
        {
            get
            {
                string name = String.Empty;
                if (doDocNum != null) name += "№ " + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;
                return name.ToString();
            }
        }
        /// <summary>
        /// Заполненное в поля Document Node наименование документа
        /// </summary>
        public string dpFillDovNameKP
        {
            get
            {
                string name = String.Empty;
                if (doDocNum != null) name += "№ " + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;
                // Same as dpFillDovName, but the issuer is introduced with " выдана ".
                if (doIssueOrgName != String.Empty) name += " выдана " + doIssueOrgName;
                return name.ToString();
            }
        }
        /// <summary>
        /// Заполненное в поля Document Node наименование документа (method moved form СписокДокументов.cs)
        /// </summary>
        public string dpFillDocNumKPT
        {
            get
            {
                // Number with no space after №, then the date part, without the name.
                string name = String.Empty;
                if (doDocNum != null) name += "№" + doDocNum;
                if (dDocDate != DateTime.MinValue) name += " от " + dpDocDateStr;
                return name.ToString();
            }
        }

        #endregion
    }
}
