/*
 * Keeps one row of the database object table in memory, and that one row serves land plots,
 * capital construction objects, premises, parking places, cadastral plan entries and zones, each
 * kind reading the shared po fields through its own property names. An instance is built in one of
 * three ways: with defaults, from the current row of a SqlDataReader, or as a copy of another
 * instance. A copy constructor first calls Save to get a new nId and then clones the source's
 * dependent rows under that id: numbers, positions, subjects, zones, parts, contours with points
 * and segments, children and parcels. Save calls zuObjectAdd while nId is still int.MinValue and
 * zuObjectUpdate otherwise, and each Alter method sends the full current field set back through
 * Save. A static ItemChangedEvent is raised by most constructors and by Save. Double.MinValue and
 * int.MinValue mark unset numbers, and the string getters show these as empty text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using alvaVel;

using allCommonTypeObmen;
using aldeLia;

namespace kiCommonType
{
    //
    // Карта (план), земельный участок, ОКС, ЧЗУ и зона
    //
    public class ALLObjectInfoItem : ALLBaseInfoItem, IComparer<ALLObjectInfoItem>
    {
        /// <summary>
        /// Signature of ItemChangedEvent handlers: the affected item and a reason code. This class
        /// raises crNew from the default-style constructors, crQuery from the reader constructor,
        /// and crAdd or crAlter from the two branches of Save.
        /// </summary>
        public delegate void ChangedEventHandler(ALLObjectInfoItem item, ALLICReason reason);
        /// <summary>
        /// Static, so one subscription receives changes from every instance of this class. A
        /// handler stays referenced by the class itself until it is removed, which keeps its target
        /// alive for as long as the subscription lasts.
        /// </summary>
        public static event ChangedEventHandler ItemChangedEvent;

        // Событие изменения объекта
        protected void OnChanged(ALLICReason reason)
        {
            // When no handler is subscribed, raising is skipped, because invoking a null delegate
            // would throw NullReferenceException.
            if (
                ItemChangedEvent != null)
            {
                // Handlers run synchronously inside the caller. A handler that throws therefore
                // aborts the constructor or the Save that raised the event, and any field
                // assignments made before the raise are kept.
                ItemChangedEvent(this, reason);
            }
        }

        // Базовый объект
        private ALLBaseInfoItem bii;

        // Поля записи
        // Операция
        private ALLZUOperation poOperation;

        // Кадастровый номер ОКС
        private string poVellenixlNumber;

        // Кадастровый квартал
        private string poVellenixlBlock;

        // Код записи в словаре зу
        private string poNameCode;

        // Уточненная площадь
        private Double poAdjustSquare;

        // Декларированная площадь
        private Double poSquare;

        // Дельта между площадьюи согласно сведениям ГКН
        private Double poError;

        // Расположен в границах
        private bool poInBounds;

        // ДКК
        private string poPlacedDKK;

        // Адрес помещения
        private string poAddress;

        // Id типового документа адреса
        private long poAddressDocId;

        // Категория
        private string poCategoryCode;

        // Id типового документа категории
        private long poCategoryDocId;

        // ВРИ ФЛЮН
        private string poUtilizationCode;

        // ВРИ по классификатору
        private string poUtilizationByDoc;

        // Id типового документа ВРИ
        private long poUtilizationDocId;

        // Минимальный размер
        private Double poMinSize;

        // Максимальный размер
        private Double poMaxSize;

        // Примечание
        private string poNote;

        // Дополнительные сведения
        private string poDopName;

        // Формула
        private string poFormula;

        // Система координат
        private string poSystemCoord;

        // Родительская запись в та же таблице для сложных ЗУ
        private long poParentZUId;

        // Тип объекта (ЗУ, ОКС(КУВИ), Шапка...)
        private ALLObjectType poTypeObject;

        // Вид разрешенного использования ЗУ
        private string poForest_Kind;

        // Вид разрешенного использования по документу ЗУ
        private string poForest_Protective;

        // Id типового документа вида разрешенного использования ЗУ
        private string poForest_Union;

        public string oksEONNUM = string.Empty;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="parent">родитель - Файл или Проект</param>
        public ALLObjectInfoItem(ALLBaseInfoItem parent)
        {
            // Null is rejected before the type test, so a missing parent is reported as
            // ArgumentNullException and not as the ArgumentException below.
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            // Only ALLFileInfoItem and ALLProjectInfoItem owners pass this test. Save later relies
            // on this when it chooses whether bii.Id goes to @NFILEID or to @NPROJECTID.
            if (!(parent is ALLFileInfoItem) && !(parent is ALLProjectInfoItem))
                throw new ArgumentException("Объект может быть только в проекте, деле или другом объекте.");

            // bii is the only owner reference this object keeps. Parent, File, Project, FileParent
            // and the parent lookup in Object are all derived from it, so it must be set before
            // any of them is read.
            bii = parent;

            // A fresh object starts with the ooNop operation. The copy constructors instead take
            // the operation from their source.
            poOperation = ALLZUOperation.ooNop;

            poVellenixlNumber = string.Empty;
            poVellenixlBlock = string.Empty;
            poNameCode = string.Empty;

            // Double.MinValue marks an area, delta or size as not set. zuSquare falls back to the
            // declared area while the adjusted one still has this value, and the ...Str getters
            // print nothing for it.
            poAdjustSquare = Double.MinValue;
            poSquare = Double.MinValue;
            poError = Double.MinValue;

            poInBounds = false;

            poPlacedDKK = string.Empty;
            poSystemCoord = string.Empty;

            poDopName = string.Empty;
            poFormula = string.Empty;

            poAddress = string.Empty;
            // int.MinValue marks a missing document id. It is stored in a long field, so the value
            // widens to the same negative number, and Save passes it through IntIdToDB.
            poAddressDocId = int.MinValue;
            poCategoryCode = string.Empty;
            poCategoryDocId = int.MinValue;
            poUtilizationCode = string.Empty;
            poUtilizationByDoc = string.Empty;
            poUtilizationDocId = int.MinValue;

            poMinSize = Double.MinValue;
            poMaxSize = Double.MinValue;

            poNote = string.Empty;

            // int.MinValue means that the object has no parent record. The Object property only
            // looks up a parent when this id is greater than zero, so the marker always reads as
            // having no parent.
            poParentZUId = int.MinValue;

            // onNone leaves the object type undecided. The other constructors take the type from
            // the caller or from a source object.
            poTypeObject = ALLObjectType.onNone;

            poForest_Kind = string.Empty;
            poForest_Union = string.Empty;
            poForest_Protective = string.Empty;

            // The event is raised last, after every field is assigned, so handlers see a complete
            // object. This constructor writes nothing to the database, and the record is stored
            // only when Save runs.
            OnChanged(ALLICReason.crNew);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="parent">родитель - Файл или Проект</param>
        /// <param name="typeo">тип объекта</param>
        public ALLObjectInfoItem(ALLBaseInfoItem parent, ALLObjectType typeo)
        {
            // Validation and defaults here match the parent-only constructor step for step. Only
            // the assignment of poTypeObject differs.
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!(parent is ALLFileInfoItem) && !(parent is ALLProjectInfoItem))
                throw new ArgumentException("Объект может быть только в проекте, деле или другом объекте.");

            bii = parent;

            poOperation = ALLZUOperation.ooNop;

            poVellenixlNumber = string.Empty;
            poVellenixlBlock = string.Empty;
            poNameCode = string.Empty;

            poAdjustSquare = Double.MinValue;
            poSquare = Double.MinValue;
            poError = Double.MinValue;

            poInBounds = false;

            poPlacedDKK = string.Empty;
            poSystemCoord = string.Empty;

            poDopName = string.Empty;
            poFormula = string.Empty;

            poAddress = string.Empty;
            poAddressDocId = int.MinValue;
            poCategoryCode = string.Empty;
            poCategoryDocId = int.MinValue;
            poUtilizationCode = string.Empty;
            poUtilizationByDoc = string.Empty;
            poUtilizationDocId = int.MinValue;

            poMinSize = Double.MinValue;
            poMaxSize = Double.MinValue;

            poNote = string.Empty;

            poParentZUId = int.MinValue;

            // The caller's type replaces onNone. This line is the only difference from the
            // parent-only constructor.
            poTypeObject = typeo;

            poForest_Kind = string.Empty;
            poForest_Union = string.Empty;
            poForest_Protective = string.Empty;

            OnChanged(ALLICReason.crNew);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="parent">родитель - Файл или Проект</param>
        /// <param name="objectId">Id родительской записи, если сложное ЗУ = ЕЗП</param>
        /// <param name="typeo">тип объекта</param>
        public ALLObjectInfoItem(ALLBaseInfoItem parent, long objectId, ALLObjectType typeo)
        {
            // This constructor is the typed constructor plus a parent id. It creates the object as
            // a child of an existing record in the same table.
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!(parent is ALLFileInfoItem) && !(parent is ALLProjectInfoItem))
                throw new ArgumentException("Объект может быть только в проекте, деле или другом объекте.");

            bii = parent;

            poOperation = ALLZUOperation.ooNop;

            poVellenixlNumber = string.Empty;
            poVellenixlBlock = string.Empty;
            poNameCode = string.Empty;

            poAdjustSquare = Double.MinValue;
            poSquare = Double.MinValue;
            poError = Double.MinValue;

            poInBounds = false;

            poPlacedDKK = string.Empty;
            poSystemCoord = string.Empty;

            poDopName = string.Empty;
            poFormula = string.Empty;

            poAddress = string.Empty;
            poAddressDocId = int.MinValue;
            poCategoryCode = string.Empty;
            poCategoryDocId = int.MinValue;
            poUtilizationCode = string.Empty;
            poUtilizationByDoc = string.Empty;
            poUtilizationDocId = int.MinValue;

            poMinSize = Double.MinValue;
            poMaxSize = Double.MinValue;

            poNote = string.Empty;

            // objectId becomes the parent link that GetChildList queries by and that the Object
            // property resolves. A positive value therefore makes the new object a child once it
            // is saved.
            poParentZUId = objectId;

            poTypeObject = typeo;

            poForest_Kind = string.Empty;
            poForest_Union = string.Empty;
            poForest_Protective = string.Empty;

            OnChanged(ALLICReason.crNew);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="parent">родитель - Файл или Проект</param>
        /// <param name="r">запись из БД</param>
        public ALLObjectInfoItem(ALLBaseInfoItem parent, SqlDataReader r)
        {
            if (parent == null)
                throw new ArgumentNullException("Родительский объект должен быть задан.");

            if (!(parent is ALLFileInfoItem) && !(parent is ALLProjectInfoItem))
                throw new ArgumentException("Объект может быть только в проекте, деле или другом объекте.");

            bii = parent;

            // The reader must already be on a row, because the caller advances it and closes it,
            // as GetChildList and GetParcelList do. nId comes from the row, so a later Save on
            // this instance takes the update branch.
            nId = NullConvertorMS.DBToInt(r["nId"]);

            // Convert.ToInt32 is applied to the raw column value. A DBNull in poOperation
            // therefore throws InvalidCastException instead of giving a default operation.
            this.poOperation = (ALLZUOperation)Convert.ToInt32(r["poOperation"]);

            poVellenixlNumber = NullConvertorMS.ToString(r["poVellenixlNumber"]);
            poVellenixlBlock = NullConvertorMS.ToString(r["poVellenixlBlock"]);
            poNameCode = NullConvertorMS.ToString(r["poNameCode"]);

            poAdjustSquare = NullConvertorMS.DBToDouble(r["poAdjustSquare"]);
            poSquare = NullConvertorMS.DBToDouble(r["poSquare"]);
            poError = NullConvertorMS.DBToDouble(r["poError"]);

            // The flag is stored as an integer. A positive value reads as true, and zero or a
            // negative value reads as false, which matches the 1 or 0 that Save writes.
            poInBounds = NullConvertorMS.DBToInt(r["poInBounds"]) > 0;

            poPlacedDKK = NullConvertorMS.ToString(r["poPlacedDKK"]);
            poDopName = NullConvertorMS.ToString(r["poDopName"]);
            poFormula = NullConvertorMS.ToString(r["poFormula"]);
            poSystemCoord = NullConvertorMS.ToString(r["poSystemCoord"]);

            poAddress = NullConvertorMS.ToString(r["poAddress"]);
            poAddressDocId = NullConvertorMS.DBToInt(r["poAddressDocId"]);
            poCategoryCode = NullConvertorMS.ToString(r["poCategoryCode"]);
            poCategoryDocId = NullConvertorMS.DBToInt(r["poCategoryDocId"]);
            poUtilizationCode = NullConvertorMS.ToString(r["poUtilizationCode"]);
            poUtilizationByDoc = NullConvertorMS.ToString(r["poUtilizationByDoc"]);
            poUtilizationDocId = NullConvertorMS.DBToInt(r["poUtilizationDocId"]);

            poMinSize = NullConvertorMS.DBToDouble(r["poMinSize"]);
            poMaxSize = NullConvertorMS.DBToDouble(r["poMaxSize"]);

            poNote = NullConvertorMS.ToString(r["poNote"]);

            poParentZUId = NullConvertorMS.DBToInt(r["poParentZUId"]);

            // The object type is stored in the poVellenixlCost column. Save writes (int)type into
            // @poVellenixlCost, so the read and the write must stay paired.
            poTypeObject = (ALLObjectType)NullConvertorMS.DBToInt(r["poVellenixlCost"]);

            poForest_Kind = NullConvertorMS.ToString(r["poForest_Kind"]);
            // The poForest_Use column fills poForest_Union. Save writes this field back under the
            // parameter name @poForest_Use, so the two names must stay paired.
            poForest_Union = NullConvertorMS.ToString(r["poForest_Use"]);
            poForest_Protective = NullConvertorMS.ToString(r["poForest_Protective"]);

            // crQuery tells listeners that the object was loaded from the database, as opposed to
            // crNew for an object built with defaults.
            OnChanged(ALLICReason.crQuery);
        }

        /// <summary>
        /// A lightweight constructor that sets only the owner and takes the id from nPlotZuId. It
        /// has no owner-type check, assigns no field defaults and raises no event, so the private
        /// string fields keep their default null until something assigns them.
        /// </summary>
        public ALLObjectInfoItem(ALLBaseInfoItem parent, DataRow r)
        {
            bii = parent;
            nId = Convert.ToInt32(r["nPlotZuId"]);
        }

        /// <summary>
        /// Like the DataRow constructor, but reads NBUILDINGID and shifts it by offset. For
        /// example, NBUILDINGID 15 with an offset of 1000000 gives an nId of 1000015.
        /// </summary>
        public ALLObjectInfoItem(ALLBaseInfoItem parent, DataRow r, long offset)
        {
            bii = parent;
            nId = Convert.ToInt32(r["NBUILDINGID"]) + offset;
        }  

        /// <summary>
        /// Копирование с проекта на проект
        /// </summary>
        /// <param name="pii">проект</param>
        /// <param name="src">исходная запись</param>
        /// <param name="cadnum">новый Кадастровый номер ОКС</param>
        /// <param name="name">новый код записи в словаре зу</param>        
        /// <param name="otype">тип объекта</param>
        /// <param name="bPlace">брать ли старые сведения о местоположении</param>
        /// <param name="bUsing">брать ли старые сведения об использовании</param>
        /// <param name="bCat">брать ли старые сведения о категории</param>
        /// <param name="bAxes">брать ли старые сведения о прикреплении к схеме</param>
        /// <param name="copyGeometry">Копировать ли геометрию</param>
        /// <param name="parentnumbers">массив Прежних номеров замкнутого ЗУ (контура)</param>
        /// <param name="parentZuID">id родительской записи, если сложное ЗУ = ЕЗП</param> 
        public ALLObjectInfoItem(ALLProjectInfoItem pii, ALLObjectInfoItem src,
            string cadnum, string name, ALLObjectType otype, bool bPlace, bool bUsing, bool bCat, bool bAxes,
            bool copyGeometry, string[] parentnumbers, long parentZuID
            )
        {
            // Copies src into a project in four stages: it validates both arguments, copies or
            // resets the fields, stores the new record with Save, and then clones each dependent
            // record of src under the new id. The order matters, because every Add call below uses
            // nId or Id, and these hold the new key only after Save.
            if (pii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = pii;

            // The source's operation, block, areas, delta and bounds flag are kept. cadnum and
            // name replace the number and the name code, and otype replaces the object type.
            poOperation = src.poOperation;

            poVellenixlNumber = cadnum;
            poVellenixlBlock = src.poVellenixlBlock;

            // Изменить код произвольно, так как будет добавлена еще запись в базу характеристик
            // что можно использовать при копировании проекта в тот же файл
            poNameCode = name;

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            // bAxes decides whether the coordinate-system text is inherited from src; otherwise
            // the text is cleared.
            if (bAxes)
            {
                poSystemCoord = src.poSystemCoord;
            }
            else
            {
                poSystemCoord = string.Empty;
            }

            poDopName = src.poDopName;

            // With bPlace, the address and its document id are copied together. When the flag is
            // false, both are cleared, and the document id goes back to the int.MinValue marker.
            if (bPlace)
            {
                poAddress = src.poAddress;
                poAddressDocId = src.poAddressDocId;
            }
            else
            {
                poAddress = string.Empty;
                poAddressDocId = int.MinValue;
            }

            // bCat treats the category code and the category document id the same way bPlace
            // treats the address pair.
            if (bCat)
            {
                poCategoryCode = src.poCategoryCode;
                poCategoryDocId = src.poCategoryDocId;
            }
            else
            {
                poCategoryCode = string.Empty;
                poCategoryDocId = int.MinValue;
            }

            // The utilization code, the classifier utilization and its document id are copied from
            // src no matter which flags were passed.
            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            // parentZuID becomes this object's parent link. The copy can therefore hang under a
            // different record from src's parent, as happens when children are copied recursively
            // further down.
            poParentZUId = parentZuID;

            poTypeObject = otype;

            // On its insert branch, Save fills nId from the @NID output parameter and raises
            // crAdd. Every dependent row created after this call is keyed by that new id.
            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);

            // Добавить Прежние номера замкнутого ЗУ (контура)
            foreach (string s in parentnumbers)
            {
                // Each supplied previous number is stored under the new id with the ftOKS file
                // type. The copy thus records which numbers it was derived from.
                AllPrevVellenixlNumber.Add(nId, s, ALLICFileType.ftOKS);
            }

            // Добавить Старые номера
            AllOldNumber[] ona = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZU);
            // Old numbers are read with the ftZU type. Each one is added back with its own
            // Type_Object, so the stored type is kept and is not forced to ftZU.
            foreach (AllOldNumber on in ona)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }

            // Добавить Внутренние номера
            AllInnerVellenixlNumber[] ina = AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.nId, ALLICFileType.ftZU);
            // Inner numbers are read with ftZU and added back with each entry's own Type_Object,
            // in the same way as the old numbers.
            foreach (AllInnerVellenixlNumber inc in ina)
            {
                AllInnerVellenixlNumber.Add(nId, inc.VellenixlNumber, inc.Type_Object);
            }

            // Добавить Обеспечительный ПАСПОРТ - Кадастровые номера
            AllProvidingPassVellenixlNumber[] pca = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntVellenixl);
            // The same query runs four times, once for each of ntVellenixl, ntDefinition, ntDoc
            // and ntOther, each time with int.MinValue as the second argument. Id_Contour and
            // Id_Doc are copied unchanged and are not remapped to the contours created later in
            // this constructor.
            foreach (AllProvidingPassVellenixlNumber pc in pca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, 
                    pc.Id_Contour, 
                    pc.Id_Doc, 
                    pc.Number, 
                    pc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Определенные номера
            AllProvidingPassVellenixlNumber[] pda = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDefinition);
            foreach (AllProvidingPassVellenixlNumber pd in pda)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, 
                    pd.Id_Contour, 
                    pd.Id_Doc, 
                    pd.Number, 
                    pd.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Документные номера
            AllProvidingPassVellenixlNumber[] dca = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDoc);
            foreach (AllProvidingPassVellenixlNumber dc in dca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, 
                    dc.Id_Contour, 
                    dc.Id_Doc, 
                    dc.Number, 
                    dc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - другой номер
            AllProvidingPassVellenixlNumber[] oca = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntOther);
            foreach (AllProvidingPassVellenixlNumber oc in oca)
            {
                AllProvidingPassVellenixlNumber.Add(
                   nId, 
                    oc.Id_Contour, 
                    oc.Id_Doc, 
                    oc.Number, 
                    oc.Type_Number);
            }

#region Полезности

            // Добавить полезности
            ALLObjectSubject[] targetllos = ALLObjectSubject.GetList(src);
            // The new ALLObjectSubject instances are not kept in a variable. Each call is made for
            // what the ALLObjectSubject constructor does when it is given this object as its
            // owner.
            foreach (ALLObjectSubject llos in targetllos)
            {
                new ALLObjectSubject(this, 
                    llos.IdSubject,
                    llos.IdPred,
                    llos.IdDov,
                    llos.RightType,
                    llos.RightChisl,
                    llos.RightZnam);
            }

#endregion

            // Previous numbers are copied one file type at a time: ftCadBlock, ftOKS, ftParcel,
            // ftFlatOKS, ftMetod and ftBuildOKS. Each entry is added back under the same type it
            // was read with, so numbers of different types never mix.
            AllPrevVellenixlNumber[] cbks = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id, ALLICFileType.ftCadBlock);
            foreach (AllPrevVellenixlNumber pcn in cbks)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftCadBlock);
            }

            // до переноса бубло запрещено редактировать формулу переноса предыдущих кадастровых номеров
            AllPrevVellenixlNumber[] pcobja = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftOKS);
            // src may already hold ftOKS previous numbers. These are added after the ones from
            // parentnumbers, so the new record holds both sets.
            foreach (AllPrevVellenixlNumber pcn in pcobja)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftOKS);
            }

            // до переноса участков запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pczua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftParcel);
            foreach (AllPrevVellenixlNumber pcn in pczua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftParcel);
            }

            AllPrevVellenixlNumber[] oncka = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftFlatOKS);
            foreach (AllPrevVellenixlNumber pcn in oncka)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftFlatOKS);
            }

            AllPrevVellenixlNumber[] mnova = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftMetod);
            foreach (AllPrevVellenixlNumber pcn in mnova)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftMetod);
            }

            // до переноса Сооружений запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pbua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftBuildOKS);
            foreach (AllPrevVellenixlNumber pcn in pbua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftBuildOKS);
            }

            // до переноса Помещений запрещено редактировать формулу переноса старых номеров
            AllOldNumber[] ona1 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftFlatOKS);
            // Old numbers are copied again for ftFlatOKS, ftOKS and ftBuildOKS. This time each
            // entry is added back with the type constant it was queried with, not with the entry's
            // Type_Object.
            foreach (AllOldNumber on in ona1)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftFlatOKS, on.Date, on.Organ);
            }

            AllOldNumber[] ona2 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftOKS);
            foreach (AllOldNumber on in ona2)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftOKS, on.Date, on.Organ);
            }

            // до переноса Сооружений запрещено редактировать формулу переноса старых номеров
            AllOldNumber[] ona3 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftBuildOKS);
            foreach (AllOldNumber on in ona3)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftBuildOKS, on.Date, on.Organ);
            }

            // Whole-object position rows of type ftObject are added back with their level number,
            // level type code and plan number.
            AllPositionInObject[] pca1 = AllPositionInObject.GetPositionInObject(src.Id, ALLTypePositionInObject.ftObject);
            foreach (AllPositionInObject pn in pca1)
            {
                AllPositionInObject.Add(this.Id, ALLTypePositionInObject.ftObject, pn.NumberLevel, pn.TypeLevelCode, pn.NumberOnPlan);
            }

            // Территориальные зоны
            ALLTerritorialZone[] targetllos2 = ALLTerritorialZone.GetList(src);
            // Territorial zones are recreated on this object with src's use type, use, use code,
            // minimum, maximum and extra text.
            foreach (ALLTerritorialZone llos2 in targetllos2)
            {
                new ALLTerritorialZone(this,
                    llos2.TypeUse,
                    llos2.Use,
                    llos2.UseCode,
                    llos2.Min,
                    llos2.Max,
                    llos2.Dop);
            }

            // копирование геометрии если требуется
            if (copyGeometry)
            {
                // контуры
                geomContourItem[] gca = geomContourItem.GetContourList(src.Id, geomContourTypeObject.ctZU, src.zuVellenixlNumber);
                // This block does inline what CopyContours does. Each contour selected by src.Id,
                // ctZU and src's number is recreated on this.nId, with its record number, area,
                // inaccuracy, types, zone number, coordinate system and formula.
                foreach (geomContourItem gc in gca)
                {
                    // The new contour is built first, because its Id has to exist before points
                    // can be attached to it.
                    geomContourItem gci = new
                        geomContourItem(
                            false,
                            this.nId,
                            gc.cnNumberRecord,
                            gc.cnArea,
                            gc.cnInaccuracy,
                            gc.cnTypeObject,
                            gc.cnTypeContour,
                            gc.cnVidContour,
                            gc.cnNumZone,
                            gc.cnSystemCoordinat,
                            gc.cnFormula
                            );

                    // точки
                    geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);

                    // границы
                    geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                    // Maps each source point id to its copy. Segments refer to points by id, so
                    // this lookup lets them be rebuilt between the copied points.
                    Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                    // новые точки
                    foreach (geomPointItem gp in gpa)
                    {
                        // Each new point belongs to gci.Id. Its number, order, X and Y, both
                        // heights, error, status, method, way, kind, deletion flag, formula and
                        // pntUtPointId come from the source point, while both status arguments are
                        // set to mpsNone and both reference slots to null.
                        geomPointItem npi = new geomPointItem(
                            gci.Id,
                            null,
                            null,
                            geomPointStatus.mpsNone,
                            geomPointStatus.mpsNone,
                            gp.pntNum,
                            gp.pntOrder,
                            gp.pntX,
                            gp.pntY,
                            gp.pntHDown,
                            gp.pntHUp,
                            gp.pntError,
                            gp.pntStatus,
                            gp.pntMethod,
                            gp.pntWay,
                            gp.pntKind,
                            gp.pntIsDel,
                            true, // !Не сохранять точку в базе!
                            gp.pntFormula,
                            gp.pntUtPointId,
                            false,
                            false,
                            false
                            );

                        // Dictionary.Add throws ArgumentException if GetContourPoints returns the
                        // same point id twice.
                        npa.Add(gp.Id, npi);
                    }

                    // новые границы
                    foreach (geomSegmentItem gs in gsa)
                    {
                        // определить новую начальную точку границы
                        geomPointItem npib = null;
                        geomPointItem npie = null;

                        // If an end of a segment is not among this contour's points, the matching
                        // variable stays null.
                        if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                        if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                        // The non-short-circuit & evaluates both null tests. A segment is rebuilt
                        // only when both of its ends were copied, and is skipped otherwise.
                        if (npib != null & npie != null)
                        {
                            // добавить границу
                            geomSegmentItem npi = new geomSegmentItem(
                               npib,
                               npie,
                               gs.segAgree,
                               geomSegmentStatus.mssExist,
                               gs.segError,
                               gs.segDescr,
                               gs.segNear,
                               gs.segNote,
                               gs.segIsDel,
                               true // !Не сохранять границу в базе!
                               );
                        }
                    }
                }
            }

            // части ЗУ
            ALLObjPartInfoItem[] opiiArr = src.GetPartList();
            // Each source part is recreated under this object, with int.MinValue in the fifth
            // argument. Its positions follow, and its contours too when copyGeometry is set, all
            // keyed by the new part's Id.
            foreach (ALLObjPartInfoItem opii in opiiArr)
            {
                ALLObjPartInfoItem newPart = new ALLObjPartInfoItem(
                    this,                               // Родитель
                    opii.partNumberRecord,              // Идентификационный номер части ЗУ
                    opii.partSquare,                    // Площадь части ЗУ
                    opii.partEncumbranceName,           // Name Обременения
                    int.MinValue,
                    opii.partInaccuracy,                // Погрешность вычисления
                    opii.partFormula,                   // Формула вычисления площади
                    opii.partObjectRealtyName,          // Номер кадастровый (ОКС)
                    opii.partObjectRealtyNumber,        // Номер государственный учетный (ОКС)
                    opii.partIsObjectRealty,            // Вхождение состав ОНД?
                    opii.partDocumentId,                // Document Type id

                    opii.partEncumbranceType,           // Encumbrance Type
                    opii.partEncumbranceAccountNumber,  // Учетный номер обременения
                    opii.partEncumbranceVellenixlNumberRestriction, // Кадастровый номер ограничения (обременения)
                    opii.partIsNew,
                    opii.partIsFull
                    );

                //Добавить сведения о расположении
                AllPositionInObject[] bpa = AllPositionInObject.GetPositionInObject(opii.Id, ALLTypePositionInObject.ftPart);
                foreach (AllPositionInObject bp in bpa)
                {
                    // Part positions are added under newPart.Id with the ftPart type, so they
                    // follow the part and not the whole object.
                    AllPositionInObject.Add(
                        newPart.Id, ALLTypePositionInObject.ftPart, bp.NumberLevel,
                        bp.TypeLevelCode, bp.NumberOnPlan);
                }

                // копирование геометрии если требуется
                if (copyGeometry)
                {
                    // контуры
                    geomContourItem[] gca = geomContourItem.GetContourList(opii.Id, geomContourTypeObject.ctZUPart, opii.partNumberRecord);
                    // Part contours are selected with ctZUPart and the part's record number, then
                    // recreated on newPart.Id using the same point map and segment rebuild as
                    // above.
                    foreach (geomContourItem gc in gca)
                    {
                        geomContourItem gci = new
                            geomContourItem(
                                false,
                                newPart.Id,
                                gc.cnNumberRecord,
                                gc.cnArea,
                                gc.cnInaccuracy,
                                gc.cnTypeObject,
                                gc.cnTypeContour,
                                gc.cnVidContour,
                                gc.cnNumZone,
                                gc.cnSystemCoordinat,
                                gc.cnFormula
                                );

                        // точки
                        geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);

                        // границы
                        geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                        Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                        // новые точки
                        foreach (geomPointItem gp in gpa)
                        {
                            geomPointItem npi = new geomPointItem(
                                gci.Id,
                                null,
                                null,
                                geomPointStatus.mpsNone,
                                geomPointStatus.mpsNone,
                                gp.pntNum,
                                gp.pntOrder,
                                gp.pntX,
                                gp.pntY,
                                gp.pntHDown,
                                gp.pntHUp,
                                gp.pntError,
                                gp.pntStatus,
                                gp.pntMethod,
                                gp.pntWay,
                                gp.pntKind,
                                gp.pntIsDel,
                                true, // !Не сохранять точку в базе!
                                gp.pntFormula,
                                gp.pntUtPointId,
                                false,
                                false,
                                false
                                );

                            npa.Add(gp.Id, npi);
                        }

                        // новые границы
                        foreach (geomSegmentItem gs in gsa)
                        {
                            // определить новую начальную точку границы
                            geomPointItem npib = null;
                            geomPointItem npie = null;

                            if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                            if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                            if (npib != null & npie != null)
                            {
                                // добавить границу
                                geomSegmentItem npi = new geomSegmentItem(
                                   npib,
                                   npie,
                                   gs.segAgree,
                                   geomSegmentStatus.mssExist,
                                   gs.segError,
                                   gs.segDescr,
                                   gs.segNear,
                                   gs.segNote,
                                   gs.segIsDel,
                                   true // !Не сохранять границу в базе!
                                   );
                            }
                        }
                    }
                }
            }

            // Children are copied into the same project through the constructor that takes a
            // string name and no type. All four flags are true, each child's own number is its
            // only previous number, and this object's Id is its parent. oksName, which reads
            // poPlacedDKK, is passed as the child's new name code.
            ALLObjectInfoItem[] allParking = src.GetChildList(true);
            foreach (ALLObjectInfoItem parking in allParking)
                new ALLObjectInfoItem(pii, parking, parking.oksVellenixlNumber, parking.oksName, true, true, true, true, copyGeometry, new string[] { parking.oksVellenixlNumber }, Id);

            // Документ на ЕЗП
            ALLParcelInfoItem[] allParcel = src.GetParcelList();
            // Parcels linked to src are recreated under this object, with int.MinValue as the
            // third argument.
            foreach (ALLParcelInfoItem parcel in allParcel)
                new ALLParcelInfoItem(this, parcel, int.MinValue);
        }

        /// <summary>
        /// Копирование с проекта на проект
        /// </summary>
        /// <param name="pii">проект</param>
        /// <param name="src">исходная запись</param>
        /// <param name="cadnum">новый Кадастровый номер ОКС</param>
        /// <param name="name">новый код записи в словаре зу</param>        
        /// <param name="bPlace">брать ли старые сведения о местоположении</param>
        /// <param name="bUsing">брать ли старые сведения об использовании</param>
        /// <param name="bCat">брать ли старые сведения о категории</param>
        /// <param name="bAxes">брать ли старые сведения о прикреплении к схеме</param>
        /// <param name="copyGeometry">Копировать ли геометрию</param>
        /// <param name="parentnumbers">массив Прежних номеров замкнутого ЗУ (контура)</param>
        /// <param name="parentZuID">id родительской записи, если сложное ЗУ = ЕЗП</param> 
        public ALLObjectInfoItem(ALLProjectInfoItem pii, ALLObjectInfoItem src,
            string cadnum, string name, bool bPlace, bool bUsing, bool bCat, bool bAxes,
            bool copyGeometry, string[] parentnumbers, long parentZuID
            )
        {
            // Runs the same copy sequence as the constructor that takes an explicit type. The one
            // difference is that the object type is inherited from src.
            if (pii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = pii;

            poOperation = src.poOperation;

            poVellenixlNumber = cadnum;
            poVellenixlBlock = src.poVellenixlBlock;

            // Изменить код произвольно, так как будет добавлена еще запись в базу характеристик
            // что можно использовать при копировании проекта в тот же файл
            poNameCode = name;

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            if (bAxes)
            {
                poSystemCoord = src.poSystemCoord;
            }
            else
            {
                poSystemCoord = string.Empty;
            }

            poDopName = src.poDopName;

            if (bPlace)
            {
                poAddress = src.poAddress;
                poAddressDocId = src.poAddressDocId;
            }
            else
            {
                poAddress = string.Empty;
                poAddressDocId = int.MinValue;
            }

            if (bCat)
            {
                poCategoryCode = src.poCategoryCode;
                poCategoryDocId = src.poCategoryDocId;
            }
            else
            {
                poCategoryCode = string.Empty;
                poCategoryDocId = int.MinValue;
            }

            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            poParentZUId = parentZuID;

            // This is the only field assignment that differs from the typed copy constructor: the
            // type comes from src.
            poTypeObject = src.poTypeObject;

            // The dependent records below are keyed by the nId that this Save assigns, so nothing
            // may be added before this call.
            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);

            // Добавить Прежние номера замкнутого ЗУ (контура)
            foreach (string s in parentnumbers)
            {
                // As in the typed copy, the supplied previous numbers are stored with the ftOKS
                // type.
                AllPrevVellenixlNumber.Add(nId, s, ALLICFileType.ftOKS);
            }

            // Добавить Старые номера
            AllOldNumber[] ona = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllOldNumber on in ona)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }

            // Добавить Внутренние номера
            AllInnerVellenixlNumber[] ina = AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllInnerVellenixlNumber inc in ina)
            {
                AllInnerVellenixlNumber.Add(nId, inc.VellenixlNumber, inc.Type_Object);
            }

            // Добавить Обеспечительный ПАСПОРТ - Кадастровые номера
            AllProvidingPassVellenixlNumber[] pca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntVellenixl);
            // The four pass blocks differ only in the number type they request. Contour and
            // document ids are copied unchanged.
            foreach (AllProvidingPassVellenixlNumber pc in pca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pc.Id_Contour, pc.Id_Doc, pc.Number, pc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Определенные номера
            AllProvidingPassVellenixlNumber[] pda =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDefinition);
            foreach (AllProvidingPassVellenixlNumber pd in pda)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pd.Id_Contour, pd.Id_Doc, pd.Number, pd.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Документные номера
            AllProvidingPassVellenixlNumber[] dca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDoc);
            foreach (AllProvidingPassVellenixlNumber dc in dca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, dc.Id_Contour, dc.Id_Doc, dc.Number, dc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - другой номер
            AllProvidingPassVellenixlNumber[] oca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntOther);
            foreach (AllProvidingPassVellenixlNumber oc in oca)
            {
                AllProvidingPassVellenixlNumber.Add(
                   nId, oc.Id_Contour, oc.Id_Doc, oc.Number, oc.Type_Number);
            }

            #region Полезности

            // Добавить полезности
            ALLObjectSubject[] targetllos = ALLObjectSubject.GetList(src);
            foreach (ALLObjectSubject llos in targetllos)
            {
                new ALLObjectSubject(this, 
                llos.IdSubject,
                llos.IdPred,
                llos.IdDov,
                llos.RightType,
                llos.RightChisl,
                llos.RightZnam);
            }

            #endregion

            AllPrevVellenixlNumber[] cbks = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id, ALLICFileType.ftCadBlock);
            foreach (AllPrevVellenixlNumber pcn in cbks)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftCadBlock);
            }

            // до переноса бубло запрещено редактировать формулу переноса предыдущих кадастровых номеров
            AllPrevVellenixlNumber[] pcobja = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftOKS);
            foreach (AllPrevVellenixlNumber pcn in pcobja)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftOKS);
            }

            // до переноса участков запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pczua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftParcel);
            foreach (AllPrevVellenixlNumber pcn in pczua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftParcel);
            }

            AllPrevVellenixlNumber[] oncka = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftFlatOKS);
            foreach (AllPrevVellenixlNumber pcn in oncka)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftFlatOKS);
            }

            AllPrevVellenixlNumber[] mnova = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftMetod);
            foreach (AllPrevVellenixlNumber pcn in mnova)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftMetod);
            }

            // до переноса Сооружений запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pbua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftBuildOKS);
            foreach (AllPrevVellenixlNumber pcn in pbua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftBuildOKS);
            }

            // до переноса Помещений запрещено редактировать формулу переноса старых номеров
            AllOldNumber[] ona1 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftFlatOKS);
            foreach (AllOldNumber on in ona1)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftFlatOKS, on.Date, on.Organ);
            }

            AllOldNumber[] ona2 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftOKS);
            foreach (AllOldNumber on in ona2)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftOKS, on.Date, on.Organ);
            }

            // до переноса Сооружений запрещено редактировать формулу переноса старых номеров
            AllOldNumber[] ona3 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftBuildOKS);
            foreach (AllOldNumber on in ona3)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftBuildOKS, on.Date, on.Organ);
            }

            AllPositionInObject[] pca1 = AllPositionInObject.GetPositionInObject(src.Id, ALLTypePositionInObject.ftObject);
            foreach (AllPositionInObject pn in pca1)
            {
                AllPositionInObject.Add(this.Id, ALLTypePositionInObject.ftObject, pn.NumberLevel, pn.TypeLevelCode, pn.NumberOnPlan);
            }

            // Территориальные зоны
            ALLTerritorialZone[] targetllos2 = ALLTerritorialZone.GetList(src);
            foreach (ALLTerritorialZone llos2 in targetllos2)
            {
                new ALLTerritorialZone(this,
                    llos2.TypeUse,
                    llos2.Use,
                    llos2.UseCode,
                    llos2.Min,
                    llos2.Max,
                    llos2.Dop);
            }

            // копирование геометрии если требуется
            if (copyGeometry)
            {
                // контуры
                geomContourItem[] gca = geomContourItem.GetContourList(src.Id, geomContourTypeObject.ctZU, src.zuVellenixlNumber);
                // Inline contour copy on this.nId. It works the same way as CopyContours,
                // including the rule that segments with an uncopied end are skipped.
                foreach (geomContourItem gc in gca)
                {
                    geomContourItem gci = new
                        geomContourItem(
                            false,
                            this.nId,
                            gc.cnNumberRecord,
                            gc.cnArea,
                            gc.cnInaccuracy,
                            gc.cnTypeObject,
                            gc.cnTypeContour,
                            gc.cnVidContour,
                            gc.cnNumZone,
                            gc.cnSystemCoordinat,
                            gc.cnFormula
                            );

                    // точки
                    geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);

                    // границы
                    geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                    Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                    // новые точки
                    foreach (geomPointItem gp in gpa)
                    {
                        geomPointItem npi = new geomPointItem(
                            gci.Id,
                            null,
                            null,
                            geomPointStatus.mpsNone,
                            geomPointStatus.mpsNone,
                            gp.pntNum,
                            gp.pntOrder,
                            gp.pntX,
                            gp.pntY,
                            gp.pntHDown,
                            gp.pntHUp,
                            gp.pntError,
                            gp.pntStatus,
                            gp.pntMethod,
                            gp.pntWay,
                            gp.pntKind,
                            gp.pntIsDel,
                            true, // !Не сохранять точку в базе!
                            gp.pntFormula,
                            gp.pntUtPointId,
                            false,
                            false,
                            false
                            );

                        npa.Add(gp.Id, npi);
                    }

                    // новые границы
                    foreach (geomSegmentItem gs in gsa)
                    {
                        // определить новую начальную точку границы
                        geomPointItem npib = null;
                        geomPointItem npie = null;

                        if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                        if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                        if (npib != null & npie != null)
                        {
                            // добавить границу
                            geomSegmentItem npi = new geomSegmentItem(
                               npib,
                               npie,
                               gs.segAgree,
                               geomSegmentStatus.mssExist,
                               gs.segError,
                               gs.segDescr,
                               gs.segNear,
                               gs.segNote,
                               gs.segIsDel,
                               true // !Не сохранять границу в базе!
                               );
                        }
                    }
                }
            }

            // части ЗУ
            ALLObjPartInfoItem[] opiiArr = src.GetPartList();
            // Parts are rebuilt with int.MinValue in the fifth position. Their positions and their
            // optional contours move under each new part's Id.
            foreach (ALLObjPartInfoItem opii in opiiArr)
            {
                ALLObjPartInfoItem newPart = new ALLObjPartInfoItem(
                    this,                           // Родитель
                    opii.partNumberRecord,          // Идентификационный номер части ЗУ
                    opii.partSquare,                // Площадь части ЗУ
                    opii.partEncumbranceName,       // Name Обременения
                    int.MinValue,
                    opii.partInaccuracy,            // Погрешность вычисления
                    opii.partFormula,               // Формула вычисления площади
                    opii.partObjectRealtyName,      // Номер кадастровый (ОКС)
                    opii.partObjectRealtyNumber,    // Номер государственный учетный (ОКС)
                    opii.partIsObjectRealty,        // Вхождение состав ОНД?
                    opii.partDocumentId,            // Document Type id

                    opii.partEncumbranceType,           // Encumbrance Type
                    opii.partEncumbranceAccountNumber,  // Учетный номер обременения
                    opii.partEncumbranceVellenixlNumberRestriction, // Кадастровый номер ограничения (обременения)
                    opii.partIsNew,
                    opii.partIsFull
                    );

                //Добавить сведения о расположении
                AllPositionInObject[] bpa = AllPositionInObject.GetPositionInObject(opii.Id, ALLTypePositionInObject.ftPart);
                foreach (AllPositionInObject bp in bpa)
                {
                    AllPositionInObject.Add(
                        newPart.Id, ALLTypePositionInObject.ftPart, bp.NumberLevel,
                        bp.TypeLevelCode, bp.NumberOnPlan);
                }

                // копирование геометрии если требуется
                if (copyGeometry)
                {
                    // контуры
                    geomContourItem[] gca = geomContourItem.GetContourList(opii.Id, geomContourTypeObject.ctZUPart, opii.partNumberRecord);
                    foreach (geomContourItem gc in gca)
                    {
                        geomContourItem gci = new
                            geomContourItem(
                                false,
                                newPart.Id,
                                gc.cnNumberRecord,
                                gc.cnArea,
                                gc.cnInaccuracy,
                                gc.cnTypeObject,
                                gc.cnTypeContour,
                                gc.cnVidContour,
                                gc.cnNumZone,
                                gc.cnSystemCoordinat,
                                gc.cnFormula
                                );

                        // точки
                        geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);

                        // границы
                        geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                        Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                        // новые точки
                        foreach (geomPointItem gp in gpa)
                        {
                            geomPointItem npi = new geomPointItem(
                                gci.Id,
                                null,
                                null,
                                geomPointStatus.mpsNone,
                                geomPointStatus.mpsNone,
                                gp.pntNum,
                                gp.pntOrder,
                                gp.pntX,
                                gp.pntY,
                                gp.pntHDown,
                                gp.pntHUp,
                                gp.pntError,
                                gp.pntStatus,
                                gp.pntMethod,
                                gp.pntWay,
                                gp.pntKind,
                                gp.pntIsDel,
                                true, // !Не сохранять точку в базе!
                                gp.pntFormula,
                                gp.pntUtPointId,
                                false,
                                false,
                                false
                                );

                            npa.Add(gp.Id, npi);
                        }

                        // новые границы
                        foreach (geomSegmentItem gs in gsa)
                        {
                            // определить новую начальную точку границы
                            geomPointItem npib = null;
                            geomPointItem npie = null;

                            if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                            if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                            if (npib != null & npie != null)
                            {
                                // добавить границу
                                geomSegmentItem npi = new geomSegmentItem(
                                   npib,
                                   npie,
                                   gs.segAgree,
                                   geomSegmentStatus.mssExist,
                                   gs.segError,
                                   gs.segDescr,
                                   gs.segNear,
                                   gs.segNote,
                                   gs.segIsDel,
                                   true // !Не сохранять границу в базе!
                                   );
                            }
                        }
                    }
                }
            }

            // Each child is copied again through this same constructor, under this object's Id.
            // Deeper descendants are therefore reproduced as well, following the tree depth-first.
            ALLObjectInfoItem[] allParking = src.GetChildList(true);
            foreach (ALLObjectInfoItem parking in allParking)
                new ALLObjectInfoItem(pii, parking, parking.oksVellenixlNumber, parking.oksName, true, true, true, true,
                                        copyGeometry, new string[] { parking.oksVellenixlNumber }, Id);

            // Документ на ЕЗП
            ALLParcelInfoItem[] allParcel = src.GetParcelList();
            // Parcels of src are recreated under this object, in the order GetParcelList returns
            // them, which is sorted.
            foreach (ALLParcelInfoItem parcel in allParcel)
                new ALLParcelInfoItem(this, parcel, int.MinValue);
        }

        /// <summary>
        /// Копирование с проекта на проект (ЗУ по типу из словаря)
        /// </summary>
        /// <param name="pii">проект</param>
        /// <param name="src">исходная запись</param>
        /// <param name="cadnum">новый Кадастровый номер</param>
        /// <param name="name">тип ЗУ</param>        
        /// <param name="bPlace">брать ли старые сведения о местоположении</param>
        /// <param name="bUsing">брать ли старые сведения об использовании</param>
        /// <param name="bCat">брать ли старые сведения о категории</param>
        /// <param name="bAxes">брать ли старые сведения о прикреплении к схеме</param>
        /// <param name="copyGeometry">Копировать ли геометрию</param>
        /// <param name="parentnumbers">массив Прежних номеров родительских ЗУ</param>
        /// <param name="parentZuID">id родительской записи, если сложное ЗУ = ЕЗП</param> 
        public ALLObjectInfoItem(ALLProjectInfoItem pii, ALLObjectInfoItem src,
            string cadnum, ALLZUName name, bool bPlace, bool bUsing, bool bCat, bool bAxes,
            bool copyGeometry, string[] parentnumbers, long parentZuID
            )
        {
            // Copies into a project, with the name code set from an ALLZUName value. This variant
            // copies old, inner and pass numbers, geometry, parts, subjects, children of united
            // land use objects, and parcels. It copies neither previous numbers by file type, nor
            // whole-object positions, nor territorial zones.
            if (pii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = pii;

            poOperation = src.poOperation;

            poVellenixlNumber = cadnum;
            poVellenixlBlock = src.poVellenixlBlock;

            // GetNameCode turns the enum into its two-digit dictionary code. For example,
            // onConditional gives "03", and zuName turns "03" back into onConditional.
            poNameCode = GetNameCode(name);

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            if (bAxes)
            {
                poSystemCoord = src.poSystemCoord;
            }
            else
            {
                poSystemCoord = string.Empty;
            }

            poDopName = src.poDopName;

            if (bPlace)
            {
                poAddress = src.poAddress;
                poAddressDocId = src.poAddressDocId;
            }
            else
            {
                poAddress = string.Empty;
                poAddressDocId = int.MinValue;
            }

            if (bCat)
            {
                poCategoryCode = src.poCategoryCode;
                poCategoryDocId = src.poCategoryDocId;
            }
            else
            {
                poCategoryCode = string.Empty;
                poCategoryDocId = int.MinValue;
            }

            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poParentZUId = parentZuID;

            // The object type is inherited from src, as in the other copies that do not take a
            // type.
            poTypeObject = src.poTypeObject;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);

            // Прежние номера родительских ЗУ
            foreach (string prevNumber in parentnumbers)
            {
                // Here the supplied numbers are stored as ftZU previous numbers, whereas the
                // copies that take a string name use ftOKS.
                AllPrevVellenixlNumber.Add(nId, prevNumber, ALLICFileType.ftZU);
            }

            // Старые номера
            foreach (AllOldNumber oldNumber in AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZU))
            {
                AllOldNumber.Add(nId, oldNumber.Type_Number, oldNumber.Number, oldNumber.Type_Object, oldNumber.Date, oldNumber.Organ);
            }

            // Внутренние номера
            foreach (AllInnerVellenixlNumber innerNumber in AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.nId, ALLICFileType.ftZU))
            {
                AllInnerVellenixlNumber.Add(nId, innerNumber.VellenixlNumber, innerNumber.Type_Object);
            }

            // Обеспечительный ПАСПОРТ - кадастровые, определенные, документные и другие номера
            ALLICNumberType[] passTypes = new ALLICNumberType[]
            {
                ALLICNumberType.ntVellenixl,
                ALLICNumberType.ntDefinition,
                ALLICNumberType.ntDoc,
                ALLICNumberType.ntOther
            };
            // One loop over the four pass number types does the work of the four separate blocks
            // in the other copy constructors. The order is the same: ntVellenixl, ntDefinition,
            // ntDoc, ntOther.
            foreach (ALLICNumberType passType in passTypes)
            {
                foreach (AllProvidingPassVellenixlNumber passNumber in
                    AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, passType))
                {
                    AllProvidingPassVellenixlNumber.Add(
                        nId, passNumber.Id_Contour, passNumber.Id_Doc, passNumber.Number, passNumber.Type_Number);
                }
            }

            // копирование геометрии если требуется
            if (copyGeometry)
                CopyContours(src.Id, geomContourTypeObject.ctZU, src.zuVellenixlNumber, nId);

            // части ЗУ
            foreach (ALLObjPartInfoItem srcPart in src.GetPartList())
            {
                // The part is rebuilt with the same argument list as in the other copies,
                // including int.MinValue in the fifth position.
                ALLObjPartInfoItem copiedPart = new ALLObjPartInfoItem(
                    this,
                    srcPart.partNumberRecord,
                    srcPart.partSquare,
                    srcPart.partEncumbranceName,
                    int.MinValue,
                    srcPart.partInaccuracy,
                    srcPart.partFormula,
                    srcPart.partObjectRealtyName,
                    srcPart.partObjectRealtyNumber,
                    srcPart.partIsObjectRealty,
                    srcPart.partDocumentId,
                    srcPart.partEncumbranceType,
                    srcPart.partEncumbranceAccountNumber,
                    srcPart.partEncumbranceVellenixlNumberRestriction,
                    srcPart.partIsNew,
                    srcPart.partIsFull
                    );

                // сведения о расположении
                foreach (AllPositionInObject position in AllPositionInObject.GetPositionInObject(srcPart.Id, ALLTypePositionInObject.ftPart))
                {
                    // Part positions follow the new part's Id with the ftPart type.
                    AllPositionInObject.Add(
                        copiedPart.Id, ALLTypePositionInObject.ftPart, position.NumberLevel,
                        position.TypeLevelCode, position.NumberOnPlan);
                }

                // Part contours are copied through CopyContours with ctZUPart and the part's
                // record number, onto copiedPart.Id.
                if (copyGeometry)
                    CopyContours(srcPart.Id, geomContourTypeObject.ctZUPart, srcPart.partNumberRecord, copiedPart.Id);
            }

            // Добавить полезности
            foreach (ALLObjectSubject subject in ALLObjectSubject.GetList(src))
            {
                // Subjects are recreated with this object as owner. The instances are not kept,
                // because the calls are made for the constructor's effect.
                new ALLObjectSubject(this, subject.IdSubject, subject.IdPred, subject.IdDov,
                    subject.RightType, subject.RightChisl, subject.RightZnam);
            }

            // если признак сложного ЗУ то копируем дочерние ЗУ
            if (src.zuName == ALLZUName.onUnitedLandUse)
            {
                // Children are copied only when src's name code maps to onUnitedLandUse, that is
                // "02". Each child goes through this same constructor with its own number and
                // zuName, all flags true, and this Id as parent.
                ALLObjectInfoItem[] allZuChild = src.GetChildList(true);
                foreach (ALLObjectInfoItem child in allZuChild)
                    new ALLObjectInfoItem(pii, child, child.zuVellenixlNumber, child.zuName, true, true, true, true,
                        copyGeometry, new string[] { child.zuVellenixlNumber }, Id);
            }

            // Документ на ЕЗП
            ALLParcelInfoItem[] allParcel = src.GetParcelList();
            // Parcels of src are recreated under this object, whatever its name code.
            foreach (ALLParcelInfoItem parcel in allParcel)
                new ALLParcelInfoItem(this, parcel, int.MinValue);
        }

        /// <summary>
        /// Скопировать контуры с точками и границами на новый объект
        /// </summary>
        /// <param name="srcId">Id исходного объекта</param>
        /// <param name="contourType">тип объекта контура</param>
        /// <param name="number">номер объекта для выборки контуров</param>
        /// <param name="targetId">Id нового объекта</param>
        private static void CopyContours(long srcId, geomContourTypeObject contourType, string number, long targetId)
        {
            // Copies every contour of one owner to another. Points are created first and indexed
            // by their old ids, then segments are rebuilt only between copied points. For example,
            // a triangle with points 11, 12 and 13 and segments 11-12, 12-13 and 13-11 becomes
            // three new points and three segments joining them, and a segment that refers to a
            // point outside the list is dropped.
            geomContourItem[] gca = geomContourItem.GetContourList(srcId, contourType, number);
            foreach (geomContourItem gc in gca)
            {
                // false is passed first, as in the inline copies, and the new contour is attached
                // to targetId. targetId may be an object or a part, depending on contourType.
                geomContourItem gci = new geomContourItem(
                    false,
                    targetId,
                    gc.cnNumberRecord,
                    gc.cnArea,
                    gc.cnInaccuracy,
                    gc.cnTypeObject,
                    gc.cnTypeContour,
                    gc.cnVidContour,
                    gc.cnNumZone,
                    gc.cnSystemCoordinat,
                    gc.cnFormula
                    );

                // Points and segments are both read from the source contour's Id. The segment
                // query receives true as its second argument, as the inline copies do.
                geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);
                geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                // The map is local to one contour, so segments can only join points of their own
                // contour.
                Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                // новые точки
                foreach (geomPointItem gp in gpa)
                {
                    // The copied point belongs to the new contour. Coordinates, heights, status,
                    // method, way, kind, formula and pntUtPointId are taken from the source point.
                    geomPointItem npi = new geomPointItem(
                        gci.Id,
                        null,
                        null,
                        geomPointStatus.mpsNone,
                        geomPointStatus.mpsNone,
                        gp.pntNum,
                        gp.pntOrder,
                        gp.pntX,
                        gp.pntY,
                        gp.pntHDown,
                        gp.pntHUp,
                        gp.pntError,
                        gp.pntStatus,
                        gp.pntMethod,
                        gp.pntWay,
                        gp.pntKind,
                        gp.pntIsDel,
                        true, // !Не сохранять точку в базе!
                        gp.pntFormula,
                        gp.pntUtPointId,
                        false,
                        false,
                        false
                        );

                    // A point id that appears twice in one contour makes Add throw
                    // ArgumentException and ends the copy.
                    npa.Add(gp.Id, npi);
                }

                // новые границы
                foreach (geomSegmentItem gs in gsa)
                {
                    geomPointItem npib = null;
                    geomPointItem npie = null;

                    // An id that is missing from the map leaves the variable null, which the test
                    // below turns into a skipped segment.
                    if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                    if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                    // Both ends must exist. The new segment is created with the status mssExist
                    // and is not stored in a variable.
                    if (npib != null & npie != null)
                    {
                        new geomSegmentItem(
                           npib,
                           npie,
                           gs.segAgree,
                           geomSegmentStatus.mssExist,
                           gs.segError,
                           gs.segDescr,
                           gs.segNear,
                           gs.segNote,
                           gs.segIsDel,
                           true // !Не сохранять границу в базе!
                           );
                    }
                }
            }
        }

        /// <summary>
        /// Копирование с проекта на проект
        /// </summary>
        /// <param name="pii">проект</param>
        /// <param name="src">исходная запись</param>
        public ALLObjectInfoItem(ALLProjectInfoItem pii, ALLObjectInfoItem src)
        {
            // Makes a full copy in a project, with no renaming. Every field comes from src,
            // including the number, name code and parent id. Old numbers, positions, previous
            // numbers, inner and pass numbers and subjects are cloned, while geometry, parts,
            // zones, children and parcels are not.
            if (pii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = pii;

            poOperation = src.poOperation;

            poVellenixlNumber = src.poVellenixlNumber;
            poVellenixlBlock = src.poVellenixlBlock;

            poNameCode = src.poNameCode;

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            poSystemCoord = src.poSystemCoord;

            poDopName = src.poDopName;

            poAddress = src.poAddress;
            poAddressDocId = src.poAddressDocId;
            poCategoryCode = src.poCategoryCode;
            poCategoryDocId = src.poCategoryDocId;
            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            // The copy keeps src's parent id, so it becomes a sibling of src and not a top-level
            // record.
            poParentZUId = src.poParentZUId;

            poTypeObject = src.poTypeObject;

            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);

            // Old numbers are read here with the ftOKS type, not with the ftZU type used by the
            // renaming copies, and each is added back with its own Type_Object.
            AllOldNumber[] ona = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftOKS);
            foreach (AllOldNumber on in ona)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }


            AllPositionInObject[] pca = AllPositionInObject.GetPositionInObject(src.nId, ALLTypePositionInObject.ftObject);
            foreach (AllPositionInObject pn in pca)
            {
                AllPositionInObject.Add(nId, ALLTypePositionInObject.ftObject, pn.NumberLevel, pn.TypeLevelCode, pn.NumberOnPlan);
            }

            // до переноса бубло запрещено редактировать формулу переноса предыдущих кадастровых номеров
            // Прежние номера кадастрового квартала
            AllPrevVellenixlNumber[] pcbk = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftCadBlock);
            // Previous numbers are copied for ftCadBlock, ftOKS, ftBuildOKS, ftFlatOKS and
            // ftMetod, each under its own type.
            foreach (AllPrevVellenixlNumber pcn in pcbk)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftCadBlock);
            }

            // Прежние номера объекта капитального строительства
            AllPrevVellenixlNumber[] pcobj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftOKS);
            foreach (AllPrevVellenixlNumber pcn in pcobj)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftOKS);
            }

            // Прежние номера Сооружения
            AllPrevVellenixlNumber[] pbua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftBuildOKS);
            foreach (AllPrevVellenixlNumber pcn in pbua)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftBuildOKS);
            }

            // Прежние номера помещения
            AllPrevVellenixlNumber[] oncka = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftFlatOKS);
            foreach (AllPrevVellenixlNumber pcn in oncka)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftFlatOKS);
            }
            // Прежние номера методом перенести лист l_metod
            AllPrevVellenixlNumber[] pczum = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftMetod);
            foreach (AllPrevVellenixlNumber pcn in pczum)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftMetod);
            }

            // Добавить Внутренние номера
            AllInnerVellenixlNumber[] ina = AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.nId, ALLICFileType.ftZU);
            // Inner numbers are still read with the ftZU type, as in every other copy.
            foreach (AllInnerVellenixlNumber inc in ina)
            {
                AllInnerVellenixlNumber.Add(nId, inc.VellenixlNumber, inc.Type_Object);
            }

            // Добавить Обеспечительный ПАСПОРТ - Кадастровые номера
            AllProvidingPassVellenixlNumber[] pca1 =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntVellenixl);
            foreach (AllProvidingPassVellenixlNumber pc in pca1)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pc.Id_Contour, pc.Id_Doc, pc.Number, pc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Определенные номера
            AllProvidingPassVellenixlNumber[] pda =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDefinition);
            foreach (AllProvidingPassVellenixlNumber pd in pda)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pd.Id_Contour, pd.Id_Doc, pd.Number, pd.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Документные номера
            AllProvidingPassVellenixlNumber[] dca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDoc);
            foreach (AllProvidingPassVellenixlNumber dc in dca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, dc.Id_Contour, dc.Id_Doc, dc.Number, dc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - другой номер
            AllProvidingPassVellenixlNumber[] oca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntOther);
            foreach (AllProvidingPassVellenixlNumber oc in oca)
            {
                AllProvidingPassVellenixlNumber.Add(
                   nId, oc.Id_Contour, oc.Id_Doc, oc.Number, oc.Type_Number);
            }

            // Добавить полезности
            ALLObjectSubject[] targetllos = ALLObjectSubject.GetList(src);
            foreach (ALLObjectSubject llos in targetllos)
            {
                // Subjects are recreated with the same fields, with this object as owner.
                new ALLObjectSubject(this,
                llos.IdSubject,
                llos.IdPred,
                llos.IdDov,
                llos.RightType,
                llos.RightChisl,
                llos.RightZnam);
            }
        }

        /// <summary>
        /// Копирование из другого Объекта в текущий Объект
        /// </summary>
        /// <param name="pii"></param>
        /// <param name="src"></param>
        /// <param name="cadnum"></param>
        public ALLObjectInfoItem(ALLProjectInfoItem pii, ALLObjectInfoItem src, string cadnum)
        {
            // Copies src and replaces only the number. Compared with the same-number copy, it also
            // copies ftZU old numbers and ftZU previous numbers, and, like that copy, it leaves
            // out geometry, parts, zones, children and parcels.
            if (pii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = pii;

            poOperation = src.poOperation;

            // Only the vellenixl number is replaced; everything else is taken from the source.
            poVellenixlNumber = cadnum;
            poVellenixlBlock = src.poVellenixlBlock;

            poNameCode = src.poNameCode;

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            poSystemCoord = src.poSystemCoord;

            poDopName = src.poDopName;

            poAddress = src.poAddress;
            poAddressDocId = src.poAddressDocId;
            poCategoryCode = src.poCategoryCode;
            poCategoryDocId = src.poCategoryDocId;
            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            poParentZUId = src.poParentZUId;

            poTypeObject = src.poTypeObject;

            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);

            // Old numbers are copied for both the ftZU and the ftOKS types. Each keeps its own
            // Type_Object.
            AllOldNumber[] ona = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllOldNumber on in ona)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }

            AllOldNumber[] on1 = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftOKS);
            foreach (AllOldNumber on in on1)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }


            // Whole-object positions move to the new nId with the same level data.
            AllPositionInObject[] pca = AllPositionInObject.GetPositionInObject(src.nId, ALLTypePositionInObject.ftObject);
            foreach (AllPositionInObject pn in pca)
            {
                AllPositionInObject.Add(nId, ALLTypePositionInObject.ftObject, pn.NumberLevel, pn.TypeLevelCode, pn.NumberOnPlan);
            }

            // до переноса бубло запрещено редактировать формулу переноса предыдущих кадастровых номеров
            // Прежние номера кадастрового квартала
            AllPrevVellenixlNumber[] pcbk = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftCadBlock);
            foreach (AllPrevVellenixlNumber pcn in pcbk)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftCadBlock);
            }

            // Прежние номера земельного участка
            AllPrevVellenixlNumber[] pczu = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftZU);
            // ftZU previous numbers are included here. The same-number copy does not include them.
            foreach (AllPrevVellenixlNumber pcn in pczu)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftZU);
            }

            // Прежние номера объекта капитального строительства
            AllPrevVellenixlNumber[] pcobj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftOKS);
            foreach (AllPrevVellenixlNumber pcn in pcobj)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftOKS);
            }

            // Прежние номера объекта сооружения
            AllPrevVellenixlNumber[] pcbu = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftBuildOKS);
            foreach (AllPrevVellenixlNumber pcn in pcbu)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftBuildOKS);
            }

            // Прежние номера помещения
            AllPrevVellenixlNumber[] oncka = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftFlatOKS);
            foreach (AllPrevVellenixlNumber pcn in oncka)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftFlatOKS);
            }
            // Прежние номера методом перенести лист l_metod
            AllPrevVellenixlNumber[] pczum = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.nId, ALLICFileType.ftMetod);
            foreach (AllPrevVellenixlNumber pcn in pczum)
            {
                AllPrevVellenixlNumber.Add(nId, pcn.VellenixlNumber, ALLICFileType.ftMetod);
            }

            // Добавить Внутренние номера
            AllInnerVellenixlNumber[] ina = AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllInnerVellenixlNumber inc in ina)
            {
                AllInnerVellenixlNumber.Add(nId, inc.VellenixlNumber, inc.Type_Object);
            }

            // Добавить Обеспечительный ПАСПОРТ - Кадастровые номера
            AllProvidingPassVellenixlNumber[] pca1 =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntVellenixl);
            // The pass numbers of all four types are copied in turn, with contour and document ids
            // unchanged.
            foreach (AllProvidingPassVellenixlNumber pc in pca1)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pc.Id_Contour, pc.Id_Doc, pc.Number, pc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Определенные номера
            AllProvidingPassVellenixlNumber[] pda =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDefinition);
            foreach (AllProvidingPassVellenixlNumber pd in pda)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pd.Id_Contour, pd.Id_Doc, pd.Number, pd.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Документные номера
            AllProvidingPassVellenixlNumber[] dca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDoc);
            foreach (AllProvidingPassVellenixlNumber dc in dca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, dc.Id_Contour, dc.Id_Doc, dc.Number, dc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - другой номер
            AllProvidingPassVellenixlNumber[] oca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntOther);
            foreach (AllProvidingPassVellenixlNumber oc in oca)
            {
                AllProvidingPassVellenixlNumber.Add(
                   nId, oc.Id_Contour, oc.Id_Doc, oc.Number, oc.Type_Number);
            }

            // Добавить полезности
            ALLObjectSubject[] targetllos = ALLObjectSubject.GetList(src);
            foreach (ALLObjectSubject llos in targetllos)
            {
                new ALLObjectSubject(this,
                llos.IdSubject,
                llos.IdPred,
                llos.IdDov,
                llos.RightType,
                llos.RightChisl,
                llos.RightZnam);
            }
        }
        

        /// <summary>
        /// Копирование с файла на файл
        /// </summary>
        /// <param name="pii">проект</param>
        /// <param name="src">исходная запись</param>
        /// <param name="cadnum">новый Кадастровый номер ОКС</param>
        /// <param name="name">новый код записи в словаре зу</param>        
        /// <param name="bPlace">брать ли старые сведения о местоположении</param>
        /// <param name="bUsing">брать ли старые сведения об использовании</param>
        /// <param name="bCat">брать ли старые сведения о категории</param>
        /// <param name="bAxes">брать ли старые сведения о прикреплении к схеме</param>
        /// <param name="copyGeometry">Копировать ли геометрию</param>
        /// <param name="parentnumbers">массив Прежних номеров родительских ОКС</param>
        public ALLObjectInfoItem(ALLProjectInfoItem pii, ALLObjectInfoItem src,
            string cadnum, ALLZUName name, bool bPlace, bool bUsing, bool bCat, bool bAxes,
            bool copyGeometry, string[] parentnumbers
            )
        {
            // Copies into a project, with a new number and a name code from ALLZUName, as a
            // top-level record. Geometry, parts, zones, children and parcels are not copied by
            // this variant.
            if (pii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = pii;

            poOperation = src.poOperation;

            poVellenixlNumber = cadnum;
            poVellenixlBlock = src.poVellenixlBlock;

            // Изменить код произвольно, так как будет добавлена еще запись в базу характеристик
            // что можно использовать при копировании проекта в тот же файл
            poNameCode = GetNameCode(name);

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            if (bAxes)
            {
                poSystemCoord = src.poSystemCoord;
            }
            else
            {
                poSystemCoord = string.Empty;
            }

            poDopName = src.poDopName;

            if (bPlace)
            {
                poAddress = src.poAddress;
                poAddressDocId = src.poAddressDocId;
            }
            else
            {
                poAddress = string.Empty;
                poAddressDocId = int.MinValue;
            }

            if (bCat)
            {
                poCategoryCode = src.poCategoryCode;
                poCategoryDocId = src.poCategoryDocId;
            }
            else
            {
                poCategoryCode = string.Empty;
                poCategoryDocId = int.MinValue;
            }

            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            // Признак нового ЗУ
            poParentZUId = int.MinValue;

            // Because the line above forces the parent id to int.MinValue, the copy starts as a
            // top-level record, and its Object property returns null.
            poTypeObject = src.poTypeObject;

            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);

            // The supplied numbers are stored as ftZU previous numbers under the new id.
            foreach (string s in parentnumbers)
            {
                AllPrevVellenixlNumber.Add(nId, s, ALLICFileType.ftZU);
            }

            AllOldNumber[] ona = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllOldNumber on in ona)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }

            // Добавить Внутренние номера
            AllInnerVellenixlNumber[] ina = AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllInnerVellenixlNumber inc in ina)
            {
                AllInnerVellenixlNumber.Add(nId, inc.VellenixlNumber, inc.Type_Object);
            }

            // Добавить Обеспечительный ПАСПОРТ - Кадастровые номера
            AllProvidingPassVellenixlNumber[] pca1 =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntVellenixl);
            foreach (AllProvidingPassVellenixlNumber pc in pca1)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pc.Id_Contour, pc.Id_Doc, pc.Number, pc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Определенные номера
            AllProvidingPassVellenixlNumber[] pda =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDefinition);
            foreach (AllProvidingPassVellenixlNumber pd in pda)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pd.Id_Contour, pd.Id_Doc, pd.Number, pd.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Документные номера
            AllProvidingPassVellenixlNumber[] dca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDoc);
            foreach (AllProvidingPassVellenixlNumber dc in dca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, dc.Id_Contour, dc.Id_Doc, dc.Number, dc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - другой номер
            AllProvidingPassVellenixlNumber[] oca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntOther);
            foreach (AllProvidingPassVellenixlNumber oc in oca)
            {
                AllProvidingPassVellenixlNumber.Add(
                   nId, oc.Id_Contour, oc.Id_Doc, oc.Number, oc.Type_Number);
            }


            // Previous numbers are copied for six file types in the same order as the typed copy:
            // ftCadBlock, ftOKS, ftParcel, ftFlatOKS, ftMetod, ftBuildOKS.
            AllPrevVellenixlNumber[] cbks = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id, ALLICFileType.ftCadBlock);
            foreach (AllPrevVellenixlNumber pcn in cbks)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftCadBlock);
            }

            // до переноса бубло запрещено редактировать формулу переноса предыдущих кадастровых номеров
            AllPrevVellenixlNumber[] pcobja = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftOKS);
            foreach (AllPrevVellenixlNumber pcn in pcobja)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftOKS);
            }

            // до переноса участков запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pczua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftParcel);
            foreach (AllPrevVellenixlNumber pcn in pczua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftParcel);
            }

            AllPrevVellenixlNumber[] oncka = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftFlatOKS);
            foreach (AllPrevVellenixlNumber pcn in oncka)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftFlatOKS);
            }

            AllPrevVellenixlNumber[] mnova = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftMetod);
            foreach (AllPrevVellenixlNumber pcn in mnova)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftMetod);
            }

            // до переноса Сооружений запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pbua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftBuildOKS);
            foreach (AllPrevVellenixlNumber pcn in pbua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftBuildOKS);
            }

            // до переноса Помещений запрещено редактировать формулу переноса старых номеров
            AllOldNumber[] ona1 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftFlatOKS);
            // Old numbers are copied again for ftFlatOKS and ftOKS under those constant types.
            // There is no ftBuildOKS pass in this variant.
            foreach (AllOldNumber on in ona1)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftFlatOKS, on.Date, on.Organ);
            }

            AllOldNumber[] ona2 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftOKS);
            foreach (AllOldNumber on in ona2)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftOKS, on.Date, on.Organ);
            }

            // Whole-object positions are added under this.Id.
            AllPositionInObject[] pca = AllPositionInObject.GetPositionInObject(src.Id, ALLTypePositionInObject.ftObject);
            foreach (AllPositionInObject pn in pca)
            {
                AllPositionInObject.Add(this.Id, ALLTypePositionInObject.ftObject, pn.NumberLevel, pn.TypeLevelCode, pn.NumberOnPlan);
            }

            // Добавить полезности
            ALLObjectSubject[] targetllos = ALLObjectSubject.GetList(src);
            foreach (ALLObjectSubject llos in targetllos)
            {
                new ALLObjectSubject(this, 
                    llos.IdSubject,
                    llos.IdPred,
                    llos.IdDov,
                    llos.RightType,
                    llos.RightChisl,
                    llos.RightZnam);
            }
        }

        /// <summary>
        /// Копирование с файла на файл
        /// </summary>
        /// <param name="fii">проект</param>
        /// <param name="src">исходный объект</param>
        /// <param name="parentZuID">Родительский объект</param>
        public ALLObjectInfoItem(ALLFileInfoItem fii, ALLObjectInfoItem src, long parentZuID)
        {
            // Copies src into a file instead of a project. All fields come from src except the
            // parent id, and src's own number is recorded as a previous ftZU number. Geometry,
            // parts, children, parcels and subjects are always copied, whatever the source is.
            if (fii == null)
                throw new ArgumentNullException("Проект должен быть задан.");

            if (src == null)
                throw new ArgumentNullException("Исходный объект должен быть задан.");

            bii = fii;

            poOperation = src.poOperation;

            poVellenixlNumber = src.poVellenixlNumber;
            poVellenixlBlock = src.poVellenixlBlock;

            poNameCode = src.poNameCode;

            poAdjustSquare = src.poAdjustSquare;
            poSquare = src.poSquare;
            poError = src.poError;

            poInBounds = src.poInBounds;

            poPlacedDKK = src.poPlacedDKK;
            poFormula = src.poFormula;

            poSystemCoord = src.poSystemCoord;

            poDopName = src.poDopName;

            poAddress = src.poAddress;
            poAddressDocId = src.poAddressDocId;
            poCategoryCode = src.poCategoryCode;
            poCategoryDocId = src.poCategoryDocId;
            poUtilizationCode = src.poUtilizationCode;
            poUtilizationByDoc = src.poUtilizationByDoc;
            poUtilizationDocId = src.poUtilizationDocId;

            poMinSize = src.poMinSize;
            poMaxSize = src.poMaxSize;

            poNote = src.poNote;

            poForest_Kind = src.poForest_Kind;
            poForest_Protective = src.poForest_Protective;
            poForest_Union = src.poForest_Union;

            poParentZUId = parentZuID;

            poTypeObject = src.poTypeObject;

            Save(poOperation,
                 poVellenixlNumber, poVellenixlBlock, poNameCode,
                 poAdjustSquare, poSquare, poError,
                 poInBounds,
                 poPlacedDKK, poDopName, poFormula, poSystemCoord,
                 poAddress, poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode,
                 poUtilizationByDoc, poUtilizationDocId,
                 poMinSize, poMaxSize,
                 poNote, poParentZUId, poTypeObject, poForest_Kind, poForest_Protective, poForest_Union);
            // Added right after Save, so that the copy keeps a link to the number of the object it
            // came from.
            AllPrevVellenixlNumber.Add(nId, src.zuVellenixlNumber, ALLICFileType.ftZU);

            // Old numbers of type ftZU come first. ftZUOKS old numbers are added further down.
            AllOldNumber[] ona = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZU);
            foreach (AllOldNumber on in ona)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }

            // Добавить Обеспечительный ПАСПОРТ - Кадастровые номера
            AllProvidingPassVellenixlNumber[] pca1 =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntVellenixl);
            foreach (AllProvidingPassVellenixlNumber pc in pca1)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pc.Id_Contour, pc.Id_Doc, pc.Number, pc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Определенные номера
            AllProvidingPassVellenixlNumber[] pda =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDefinition);
            foreach (AllProvidingPassVellenixlNumber pd in pda)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, pd.Id_Contour, pd.Id_Doc, pd.Number, pd.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - Документные номера
            AllProvidingPassVellenixlNumber[] dca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntDoc);
            foreach (AllProvidingPassVellenixlNumber dc in dca)
            {
                AllProvidingPassVellenixlNumber.Add(
                    nId, dc.Id_Contour, dc.Id_Doc, dc.Number, dc.Type_Number);
            }

            // Добавить Обеспечительный ПАСПОРТ - другой номер
            AllProvidingPassVellenixlNumber[] oca =
                AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(src.nId, int.MinValue, ALLICNumberType.ntOther);
            foreach (AllProvidingPassVellenixlNumber oc in oca)
            {
                AllProvidingPassVellenixlNumber.Add(
                   nId, oc.Id_Contour, oc.Id_Doc, oc.Number, oc.Type_Number);
            }

            // Внутренние номера
            AllInnerVellenixlNumber[] ina = AllInnerVellenixlNumber.GetInnerVellenixlNumber(src.Id, ALLICFileType.ftZU);
            foreach (AllInnerVellenixlNumber inc in ina)
            {
                AllInnerVellenixlNumber.Add(nId, inc.VellenixlNumber, inc.Type_Object);
            }

            // ftZUOKS old numbers are the second half of what the OKSZu property lists, so copying
            // them here keeps that list intact on the copy.
            AllOldNumber[] ona1 = AllOldNumber.GetOldNumber(src.nId, ALLICFileType.ftZUOKS);
            foreach (AllOldNumber on in ona1)
            {
                AllOldNumber.Add(nId, on.Type_Number, on.Number, on.Type_Object, on.Date, on.Organ);
            }


            // Previous numbers are copied by file type, in the same order and under the same types
            // as the project copies.
            AllPrevVellenixlNumber[] pca2 = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id, ALLICFileType.ftCadBlock);
            foreach (AllPrevVellenixlNumber pcn in pca2)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftCadBlock);
            }

            // до переноса бубло запрещено редактировать формулу переноса предыдущих кадастровых номеров
            AllPrevVellenixlNumber[] pcobja = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftOKS);
            foreach (AllPrevVellenixlNumber pcn in pcobja)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftOKS);
            }

            // до переноса участков запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pczua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftParcel);
            foreach (AllPrevVellenixlNumber pcn in pczua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftParcel);
            }

            AllPrevVellenixlNumber[] oncka = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftFlatOKS);
            foreach (AllPrevVellenixlNumber pcn in oncka)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftFlatOKS);
            }

            AllPrevVellenixlNumber[] mnova = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftMetod);
            foreach (AllPrevVellenixlNumber pcn in mnova)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftMetod);
            }

            // до переноса Сооружений запрещено редактировать формулу переноса
            AllPrevVellenixlNumber[] pbua = AllPrevVellenixlNumber.GetPrevVellenixlNumber(src.Id,
                ALLICFileType.ftBuildOKS);
            foreach (AllPrevVellenixlNumber pcn in pbua)
            {
                AllPrevVellenixlNumber.Add(this.Id, pcn.VellenixlNumber, ALLICFileType.ftBuildOKS);
            }

            // до переноса Помещений запрещено редактировать формулу переноса старых номеров
            AllOldNumber[] ona2 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftFlatOKS);
            foreach (AllOldNumber on in ona2)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftFlatOKS, on.Date, on.Organ);
            }

            AllOldNumber[] ona3 = AllOldNumber.GetOldNumber(src.Id, ALLICFileType.ftOKS);
            foreach (AllOldNumber on in ona3)
            {
                AllOldNumber.Add(this.Id, on.Type_Number, on.Number, ALLICFileType.ftOKS, on.Date, on.Organ);
            }

            AllPositionInObject[] pca3 = AllPositionInObject.GetPositionInObject(src.Id, ALLTypePositionInObject.ftObject);
            foreach (AllPositionInObject pn in pca3)
            {
                AllPositionInObject.Add(this.Id, ALLTypePositionInObject.ftObject, pn.NumberLevel, pn.TypeLevelCode, pn.NumberOnPlan);
            }

            // копирование геометрии
            // контуры
            geomContourItem[] gca = geomContourItem.GetContourList(src.Id, geomContourTypeObject.ctZU, src.zuVellenixlNumber);
            // In this variant geometry is copied unconditionally, with no copyGeometry flag. The
            // method is the same as CopyContours.
            foreach (geomContourItem gc in gca)
            {
                geomContourItem gci = new
                    geomContourItem(
                        false,
                        this.nId,
                        gc.cnNumberRecord,
                        gc.cnArea,
                        gc.cnInaccuracy,
                        gc.cnTypeObject,
                        gc.cnTypeContour,
                        gc.cnVidContour,
                        gc.cnNumZone,
                        gc.cnSystemCoordinat,
                        gc.cnFormula
                        );

                // точки
                geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);

                // границы
                geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                // новые точки
                foreach (geomPointItem gp in gpa)
                {
                    geomPointItem npi = new geomPointItem(
                        gci.Id,
                        null,
                        null,
                        geomPointStatus.mpsNone,
                        geomPointStatus.mpsNone,
                        gp.pntNum,
                        gp.pntOrder,
                        gp.pntX,
                        gp.pntY,
                        gp.pntHDown,
                        gp.pntHUp,
                        gp.pntError,
                        gp.pntStatus,
                        gp.pntMethod,
                        gp.pntWay,
                        gp.pntKind,
                        gp.pntIsDel,
                        true, // !Не сохранять точку в базе!
                        gp.pntFormula,
                        gp.pntUtPointId,
                        false,
                        false,
                        false
                        );

                    npa.Add(gp.Id, npi);
                }

                // новые границы
                foreach (geomSegmentItem gs in gsa)
                {
                    // определить новую начальную точку границы
                    geomPointItem npib = null;
                    geomPointItem npie = null;

                    if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                    if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                    if (npib != null & npie != null)
                    {
                        // добавить границу
                        geomSegmentItem npi = new geomSegmentItem(
                           npib,
                           npie,
                           gs.segAgree,
                           geomSegmentStatus.mssExist,
                           gs.segError,
                           gs.segDescr,
                           gs.segNear,
                           gs.segNote,
                           gs.segIsDel,
                           true // !Не сохранять границу в базе!
                           );
                    }
                }
            }


            // части ЗУ
            ALLObjPartInfoItem[] opiiArr = src.GetPartList();
            // Each part is recreated with its positions and, unconditionally, its contours.
            foreach (ALLObjPartInfoItem opii in opiiArr)
            {
                ALLObjPartInfoItem newPart = new ALLObjPartInfoItem(
                    this,                               // Родитель
                    opii.partNumberRecord,              // Идентификационный номер части ЗУ
                    opii.partSquare,                    // Площадь части ЗУ
                    opii.partEncumbranceName,           // Name Обременения
                    int.MinValue,
                    opii.partInaccuracy,                // Погрешность вычисления
                    opii.partFormula,                   // Формула вычисления площади
                    opii.partObjectRealtyName,          // Номер кадастровый (ОКС)
                    opii.partObjectRealtyNumber,        // Номер государственный учетный (ОКС)
                    opii.partIsObjectRealty,            // Вхождение состав ОНД?
                    opii.partDocumentId,                // Document Type id

                    opii.partEncumbranceType,           // Encumbrance Type
                    opii.partEncumbranceAccountNumber,  // Учетный номер обременения
                    opii.partEncumbranceVellenixlNumberRestriction, // Кадастровый номер ограничения (обременения)
                    opii.partIsNew,
                    opii.partIsFull
                    );

                //Добавить сведения о расположении
                AllPositionInObject[] bpa = AllPositionInObject.GetPositionInObject(opii.Id, ALLTypePositionInObject.ftPart);
                foreach (AllPositionInObject bp in bpa)
                {
                    AllPositionInObject.Add(
                        newPart.Id, ALLTypePositionInObject.ftPart, bp.NumberLevel,
                        bp.TypeLevelCode, bp.NumberOnPlan);
                }

                // копирование геометрии
                // контуры
                gca = geomContourItem.GetContourList(opii.Id, geomContourTypeObject.ctZUPart, opii.partNumberRecord);
                // The outer gca variable is reused for the part's contours. Each part's contours
                // are fetched afresh, so no list is shared between parts.
                foreach (geomContourItem gc in gca)
                {
                    geomContourItem gci = new
                        geomContourItem(
                            false,
                            newPart.Id,
                            gc.cnNumberRecord,
                            gc.cnArea,
                            gc.cnInaccuracy,
                            gc.cnTypeObject,
                            gc.cnTypeContour,
                            gc.cnVidContour,
                            gc.cnNumZone,
                            gc.cnSystemCoordinat,
                            gc.cnFormula
                            );

                    // точки
                    geomPointItem[] gpa = geomPointItem.GetContourPoints(gc.Id);

                    // границы
                    geomSegmentItem[] gsa = geomSegmentItem.GetContourSegments(gc.Id, true);

                    Dictionary<long, geomPointItem> npa = new Dictionary<long, geomPointItem>();

                    // новые точки
                    foreach (geomPointItem gp in gpa)
                    {
                        geomPointItem npi = new geomPointItem(
                            gci.Id,
                            null,
                            null,
                            geomPointStatus.mpsNone,
                            geomPointStatus.mpsNone,
                            gp.pntNum,
                            gp.pntOrder,
                            gp.pntX,
                            gp.pntY,
                            gp.pntHDown,
                            gp.pntHUp,
                            gp.pntError,
                            gp.pntStatus,
                            gp.pntMethod,
                            gp.pntWay,
                            gp.pntKind,
                            gp.pntIsDel,
                            true, // !Не сохранять точку в базе!
                            gp.pntFormula,
                            gp.pntUtPointId,
                            false,
                            false,
                            false
                            );

                        npa.Add(gp.Id, npi);
                    }

                    // новые границы
                    foreach (geomSegmentItem gs in gsa)
                    {
                        // определить новую начальную точку границы
                        geomPointItem npib = null;
                        geomPointItem npie = null;

                        if (npa.ContainsKey(gs.segBegPointId)) npa.TryGetValue(gs.segBegPointId, out npib);
                        if (npa.ContainsKey(gs.segEndPointId)) npa.TryGetValue(gs.segEndPointId, out npie);

                        if (npib != null & npie != null)
                        {
                            // добавить границу
                            geomSegmentItem npi = new geomSegmentItem(
                               npib,
                               npie,
                               gs.segAgree,
                               geomSegmentStatus.mssExist,
                               gs.segError,
                               gs.segDescr,
                               gs.segNear,
                               gs.segNote,
                               gs.segIsDel,
                               true // !Не сохранять границу в базе!
                               );
                        }
                    }
                }
            }

            // Each child is copied into the same file by this constructor, parented to this Id.
            // The whole tree below src is therefore reproduced depth-first.
            ALLObjectInfoItem[] allZuChild = src.GetChildList(true);
            foreach (ALLObjectInfoItem child in allZuChild)
                new ALLObjectInfoItem(fii, child, this.Id);

            // Документ на ЕЗП
            ALLParcelInfoItem[] allParcel = src.GetParcelList();
            // Parcels of src are recreated under this object with int.MinValue as the third
            // argument.
            foreach (ALLParcelInfoItem parcel in allParcel)
                new ALLParcelInfoItem(this, parcel, int.MinValue);

            // Добавить полезности
            ALLObjectSubject[] llos = ALLObjectSubject.GetList(src);
            // Subjects are copied last, after the children and parcels.
            foreach (ALLObjectSubject ol in llos)
                new ALLObjectSubject(this, ol.IdSubject, ol.IdPred, ol.IdDov, ol.RightType, ol.RightChisl, ol.RightZnam);
        }

        /// <summary>
        /// Сохранить запись как новую или обновить существующую
        /// </summary>
        /// <param name="apoOperation">Операция с объектом недвижимости</param>
        /// <param name="apoVellenixlNumber">Кадастровый номер ОКС</param>
        /// <param name="apoVellenixlBlock">Кадастровый квартал</param>
        /// <param name="apoNameCode">Код записи в словаре зу</param>
        /// <param name="apoAdjustSquare">Уточненная площадь</param>
        /// <param name="apoSquare">Декларированная площадь</param>
        /// <param name="apoError">Дельта между площадьюи согласно сведениям ГКН</param>
        /// <param name="apoInBounds">Расположен в границах</param>
        /// <param name="apoPlacedDKK">ДКК или Обременение</param>
        /// <param name="apoDopName">Дополнительные сведения</param>
        /// <param name="apoFormula">Формула</param>
        /// <param name="apoSystemCoord">Система Пулково</param>
        /// <param name="apoAddress">Адрес помещения</param>
        /// <param name="apoAddressDocId">Id типового документа адреса</param>
        /// <param name="apoCategoryCode">Категория</param>
        /// <param name="apoCategoryDocId">Id типового документа категории</param>
        /// <param name="apoUtilizationCode">ВРИ ФЛЮН</param>
        /// <param name="apoUtilizationByDoc">ВРИ по классификатору</param>
        /// <param name="apoUtilizationDocId">Id типового документа ВРИ</param>
        /// <param name="apoMinSize">Минимальный размер</param>
        /// <param name="apoMaxSize">Максимальный размер</param>
        /// <param name="apoNote">Примечание</param>
        /// <param name="apoParentZUId">Родительская запись в та же таблице для сложных ЗУ</param>
        /// <param name="apoTypeObject">Тип объекта (ЗУ, ОКС(КУВИ), Шапка...)</param>
        /// <param name="apoForest_Kind">включает: Вид разрешенного использования ЗУ</param>
        /// <param name="apoForest_Protective">включает: Вид разрешенного использования по документу ЗУ</param>
        /// <param name="apoForest_Union">включает: Id типового документа вида разрешенного использования ЗУ</param>
        /// <returns>True - если запись была добавлена или обновлена успешно</returns>
        public bool Save(
                ALLZUOperation apoOperation,
                string apoVellenixlNumber,
                string apoVellenixlBlock,
                string apoNameCode,
                Double apoAdjustSquare,
                Double apoSquare,
                Double apoError,
                bool apoInBounds,
                string apoPlacedDKK,
                string apoDopName,
                string apoFormula,
                string apoSystemCoord,
                string apoAddress,
                long apoAddressDocId,
                string apoCategoryCode,
                long apoCategoryDocId,
                string apoUtilizationCode,
                string apoUtilizationByDoc,
                long apoUtilizationDocId,
                Double apoMinSize,
                Double apoMaxSize,
                string apoNote,
                long apoParentZUId,
                ALLObjectType apoTypeObject,
                string apoForest_Kind,
                string apoForest_Protective,
                string apoForest_Union)
        {
            // Задание на новую запись
            object zFILEID = bii is ALLFileInfoItem ? (object)bii.Id : DBNull.Value;

            // Задание на новую запись
            object zPROJECTID = bii is ALLProjectInfoItem ? (object)bii.Id : DBNull.Value;

            // Before this test, bii.Id has gone to @NFILEID or @NPROJECTID according to the
            // owner's type, and the other parameter has been set to DBNull. An nId equal to
            // int.MinValue means the record was never stored, so it is inserted; any other nId
            // updates the existing row.
            if (nId == int.MinValue)
            {
                // Задание на новую запись
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                // The lifetime of the connection is left to MSSQLConnections. This method only
                // creates a stored-procedure command on the connection it receives.
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                // zuObjectAdd is called by name, so the parameter names below must match the
                // procedure's parameter list exactly.
                cmd.CommandText = "zuObjectAdd";

                // Both owner parameters are always sent. Exactly one holds an id and the other
                // holds DBNull, because the constructors accept only the two owner types.
                cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = zFILEID;
                cmd.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Value = zPROJECTID;
                cmd.Parameters.Add("@poOperation", SqlDbType.Int).Value = (int)apoOperation;
                cmd.Parameters.Add("@poVellenixlNumber", SqlDbType.NVarChar).Value = apoVellenixlNumber;
                cmd.Parameters.Add("@poVellenixlBlock", SqlDbType.NVarChar).Value = apoVellenixlBlock;
                cmd.Parameters.Add("@poNameCode", SqlDbType.NVarChar).Value = apoNameCode;
                // Areas go through DoubleToDB, so the Double.MinValue marker is handed to that
                // converter and not sent as a raw number.
                cmd.Parameters.Add("@poAdjustSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoAdjustSquare);
                cmd.Parameters.Add("@poSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoSquare);
                cmd.Parameters.Add("@poError", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoError);
                // The bounds flag is sent as 1 or 0. This matches the reader constructor's
                // greater-than-zero test.
                cmd.Parameters.Add("@poInBounds", SqlDbType.Int).Value = apoInBounds ? 1 : 0;
                cmd.Parameters.Add("@poPlacedDKK", SqlDbType.NVarChar).Value = apoPlacedDKK;
                cmd.Parameters.Add("@poFormula", SqlDbType.NVarChar).Value = apoFormula;
                cmd.Parameters.Add("@poSystemCoord", SqlDbType.NVarChar).Value = apoSystemCoord;
                cmd.Parameters.Add("@poDopName", SqlDbType.NVarChar).Value = apoDopName;
                cmd.Parameters.Add("@poAddress", SqlDbType.NVarChar).Value = apoAddress;
                // Document ids go through IntIdToDB, so the int.MinValue marker is handled by that
                // converter in the same way as the areas.
                cmd.Parameters.Add("@poAddressDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoAddressDocId);
                cmd.Parameters.Add("@poCategoryCode", SqlDbType.NVarChar).Value = apoCategoryCode;
                cmd.Parameters.Add("@poCategoryDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoCategoryDocId);
                cmd.Parameters.Add("@poUtilizationCode", SqlDbType.NVarChar).Value = apoUtilizationCode;
                cmd.Parameters.Add("@poUtilizationByDoc", SqlDbType.NVarChar).Value = apoUtilizationByDoc;
                cmd.Parameters.Add("@poUtilizationDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoUtilizationDocId);
                cmd.Parameters.Add("@poMinSize", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoMinSize);
                cmd.Parameters.Add("@poMaxSize", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoMaxSize);
                cmd.Parameters.Add("@poNote", SqlDbType.NVarChar).Value = apoNote;

                // Вид разрешенного использования ЗУ
                cmd.Parameters.Add("@poForest_Kind", SqlDbType.NVarChar).Value = apoForest_Kind;
                cmd.Parameters.Add("@poForest_Protective", SqlDbType.NVarChar).Value = apoForest_Protective;
                // The poForest_Union field is sent as @poForest_Use, the same name the reader
                // constructor reads it back from.
                cmd.Parameters.Add("@poForest_Use", SqlDbType.NVarChar).Value = apoForest_Union;

                cmd.Parameters.Add("@poParentZUId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoParentZUId);
                // The enum is cast to int before it is sent.
                cmd.Parameters.Add("@poVellenixlCost", SqlDbType.Decimal).Value = (int)apoTypeObject;

                // @NID is output-only on insert. The procedure returns the new key in it.
                cmd.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                // If this call throws, none of the assignments below has happened, so nId and the
                // fields keep their old values and no event is raised.
                cmd.ExecuteNonQuery();

                // Записать полученный идентификатор записи ОКС
                nId = Convert.ToInt32(cmd.Parameters["@NID"].Value);

                // Заполнить свойства объекта
                
                poOperation = apoOperation;
           
                // Fields are copied from the arguments only after the database call has returned
                // and nId has been read. Convert.ToInt32 on that key throws OverflowException if
                // the key is outside the int range.
                poVellenixlNumber = apoVellenixlNumber;
                poVellenixlBlock = apoVellenixlBlock;
               
                poNameCode = apoNameCode;
               
                poAdjustSquare = apoAdjustSquare;
                poSquare = apoSquare;
                poError = apoError;
               
                poInBounds = apoInBounds;
             
                poPlacedDKK = apoPlacedDKK;
                poFormula = apoFormula;

                poDopName = apoDopName;

                poSystemCoord = apoSystemCoord;

                poAddress = apoAddress;
                poAddressDocId = apoAddressDocId;
                poCategoryCode = apoCategoryCode;
                poCategoryDocId = apoCategoryDocId;
                poUtilizationCode = apoUtilizationCode;
            
                poUtilizationByDoc = apoUtilizationByDoc;
                poUtilizationDocId = apoUtilizationDocId;
               
                poMinSize = apoMinSize;
                poMaxSize = apoMaxSize;
               
                poNote = apoNote;
               
                poParentZUId = apoParentZUId;
               
                poTypeObject = apoTypeObject;

                poForest_Kind = apoForest_Kind;
                poForest_Protective = apoForest_Protective;
                poForest_Union = apoForest_Union;

                // crAdd tells listeners that a new row exists. By this point nId already holds its
                // key.
                OnChanged(ALLICReason.crAdd);

                // Returns true on every path that completes, and failures surface as exceptions.
                // Callers that test the result therefore never see false from Save.
                return true;
            }
            else
            {
                // Задание на обновление записи
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                // zuObjectUpdate receives the same data parameters as zuObjectAdd but no owner
                // ids. An update never moves a record to another file or project.
                cmd.CommandText = "zuObjectUpdate";

                cmd.Parameters.Add("@poOperation", SqlDbType.Int).Value = (int)apoOperation;
                cmd.Parameters.Add("@poVellenixlNumber", SqlDbType.NVarChar).Value = apoVellenixlNumber;
                cmd.Parameters.Add("@poVellenixlBlock", SqlDbType.NVarChar).Value = apoVellenixlBlock;
                cmd.Parameters.Add("@poNameCode", SqlDbType.NVarChar).Value = apoNameCode;
                cmd.Parameters.Add("@poAdjustSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoAdjustSquare);
                cmd.Parameters.Add("@poSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoSquare);
                cmd.Parameters.Add("@poError", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoError);
                cmd.Parameters.Add("@poInBounds", SqlDbType.Int).Value = apoInBounds ? 1 : 0;
                cmd.Parameters.Add("@poPlacedDKK", SqlDbType.NVarChar).Value = apoPlacedDKK;
                cmd.Parameters.Add("@poFormula", SqlDbType.NVarChar).Value = apoFormula;
                cmd.Parameters.Add("@poSystemCoord", SqlDbType.NVarChar).Value = apoSystemCoord;
                cmd.Parameters.Add("@poDopName", SqlDbType.NVarChar).Value = apoDopName;
                cmd.Parameters.Add("@poAddress", SqlDbType.NVarChar).Value = apoAddress;
                cmd.Parameters.Add("@poAddressDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoAddressDocId);
                cmd.Parameters.Add("@poCategoryCode", SqlDbType.NVarChar).Value = apoCategoryCode;
                cmd.Parameters.Add("@poCategoryDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoCategoryDocId);
                cmd.Parameters.Add("@poUtilizationCode", SqlDbType.NVarChar).Value = apoUtilizationCode;
                cmd.Parameters.Add("@poUtilizationByDoc", SqlDbType.NVarChar).Value = apoUtilizationByDoc;
                cmd.Parameters.Add("@poUtilizationDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoUtilizationDocId);
                cmd.Parameters.Add("@poMinSize", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoMinSize);
                cmd.Parameters.Add("@poMaxSize", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoMaxSize);
                cmd.Parameters.Add("@poNote", SqlDbType.NVarChar).Value = apoNote;

                // Вид разрешенного использования ЗУ
                cmd.Parameters.Add("@poForest_Kind", SqlDbType.NVarChar).Value = apoForest_Kind;
                cmd.Parameters.Add("@poForest_Protective", SqlDbType.NVarChar).Value = apoForest_Protective;
                cmd.Parameters.Add("@poForest_Use", SqlDbType.NVarChar).Value = apoForest_Union;

                cmd.Parameters.Add("@poParentZUId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoParentZUId);
                cmd.Parameters.Add("@poVellenixlCost", SqlDbType.Decimal).Value = (int)apoTypeObject;

                // @NID is an input parameter here and carries the existing key. Reading it back
                // below returns the id that was sent.
                cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;

                // As on the insert branch, an exception here leaves every field unchanged and
                // raises no event.
                cmd.ExecuteNonQuery();

                // Записать полученный идентификатор записи ОКС
                nId = Convert.ToInt32(cmd.Parameters["@NID"].Value);

                // Заполнить свойства объекта
                poOperation = apoOperation;

                // The in-memory fields are replaced by the arguments, so any Alter method leaves
                // the object matching what was written.
                poVellenixlNumber = apoVellenixlNumber;
                poVellenixlBlock = apoVellenixlBlock;

                poNameCode = apoNameCode;

                poAdjustSquare = apoAdjustSquare;
                poSquare = apoSquare;
                poError = apoError;

                poInBounds = apoInBounds;

                poPlacedDKK = apoPlacedDKK;
                poFormula = apoFormula;

                poDopName = apoDopName;

                poSystemCoord = apoSystemCoord;

                poAddress = apoAddress;
                poAddressDocId = apoAddressDocId;
                poCategoryCode = apoCategoryCode;
                poCategoryDocId = apoCategoryDocId;
                poUtilizationCode = apoUtilizationCode;

                poUtilizationByDoc = apoUtilizationByDoc;
                poUtilizationDocId = apoUtilizationDocId;

                poMinSize = apoMinSize;
                poMaxSize = apoMaxSize;

                poNote = apoNote;

                poParentZUId = apoParentZUId;

                poTypeObject = apoTypeObject;

                poForest_Kind = apoForest_Kind;
                poForest_Protective = apoForest_Protective;
                poForest_Union = apoForest_Union;

                // crAlter separates an update from the crAdd of the insert branch.
                OnChanged(ALLICReason.crAlter);

                return true;
            }
        }

        /// <summary>
        /// Сохранить запись как новую или обновить существующую при ипортирвании ОЦО и КПТ
        /// </summary>
        /// <param name="apoOperation">Операция с объектом недвижимости</param>
        /// <param name="apoVellenixlNumber">Кадастровый номер ОКС</param>
        /// <param name="apoVellenixlBlock">Кадастровый квартал</param>
        /// <param name="apoNameCode">Код записи в словаре зу</param>
        /// <param name="apoAdjustSquare">Уточненная площадь</param>
        /// <param name="apoSquare">Декларированная площадь</param>
        /// <param name="apoError">Дельта между площадьюи согласно сведениям ГКН</param>
        /// <param name="apoInBounds">Расположен в границах</param>
        /// <param name="apoPlacedDKK">ДКК или Обременение</param>
        /// <param name="apoDopName">Дополнительные сведения</param>
        /// <param name="apoFormula">Формула</param>
        /// <param name="apoSystemCoord">Система Пулково</param>
        /// <param name="apoAddress">Адрес помещения</param>
        /// <param name="apoAddressDocId">Id типового документа адреса</param>
        /// <param name="apoCategoryCode">Категория</param>
        /// <param name="apoCategoryDocId">Id типового документа категории</param>
        /// <param name="apoUtilizationCode">ВРИ ФЛЮН</param>
        /// <param name="apoUtilizationByDoc">ВРИ по классификатору</param>
        /// <param name="apoUtilizationDocId">Id типового документа ВРИ</param>
        /// <param name="apoMinSize">Минимальный размер</param>
        /// <param name="apoMaxSize">Максимальный размер</param>
        /// <param name="apoNote">Примечание</param>
        /// <param name="apoParentZUId">Родительская запись в та же таблице для сложных ЗУ</param>
        /// <param name="apoTypeObject">Тип объекта (ЗУ, ОКС(КУВИ), Шапка...)</param>
        /// <returns>True - если запись была добавлена или обновлена успешно</returns>
        public static bool Import(
                long FILEID,
                long PROJECTID,
                long nId,
                ALLZUOperation apoOperation,
                string apoVellenixlNumber,
                string apoVellenixlBlock,
                string apoNameCode,
                Double apoAdjustSquare,
                Double apoSquare,
                Double apoError,
                bool apoInBounds,
                string apoPlacedDKK,
                string apoDopName,
                string apoFormula,
                string apoSystemCoord,
                string apoAddress,
                long apoAddressDocId,
                string apoCategoryCode,
                Int32 apoCategoryDocId,
                string apoUtilizationCode,
                string apoUtilizationByDoc,
                long apoUtilizationDocId,
                Double apoMinSize,
                Double apoMaxSize,
                string apoNote,
                Int32 apoParentZUId,
                ALLObjectType apoTypeObject
                )
        {
            // Задание на новую запись
            object zFILEID = FILEID > 0 ? (object)FILEID : DBNull.Value;

            // Задание на новую запись
            object zPROJECTID = PROJECTID > 0 ? (object)PROJECTID : DBNull.Value;

            // Import writes only when nId is greater than zero: it then calls zuObjectImport with
            // the caller's id, and otherwise returns false without touching the database. Owner
            // ids of zero or less become DBNull, which differs from Save, where the choice depends
            // on the owner's type. No instance is created and no event is raised.
            if (nId > 0)
            {
                // Задание на новую запись
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "zuObjectImport";

                // At most one of the two owner ids needs to be positive. If both are, both are
                // sent.
                cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = zFILEID;
                cmd.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Value = zPROJECTID;
                cmd.Parameters.Add("@poOperation", SqlDbType.Int).Value = (int)apoOperation;
                cmd.Parameters.Add("@poVellenixlNumber", SqlDbType.NVarChar).Value = apoVellenixlNumber;
                cmd.Parameters.Add("@poVellenixlBlock", SqlDbType.NVarChar).Value = apoVellenixlBlock;
                cmd.Parameters.Add("@poNameCode", SqlDbType.NVarChar).Value = apoNameCode;
                cmd.Parameters.Add("@poAdjustSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoAdjustSquare);
                cmd.Parameters.Add("@poSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoSquare);
                cmd.Parameters.Add("@poError", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoError);
                cmd.Parameters.Add("@poInBounds", SqlDbType.Int).Value = apoInBounds ? 1 : 0;
                cmd.Parameters.Add("@poPlacedDKK", SqlDbType.NVarChar).Value = apoPlacedDKK;
                cmd.Parameters.Add("@poFormula", SqlDbType.NVarChar).Value = apoFormula;
                cmd.Parameters.Add("@poSystemCoord", SqlDbType.NVarChar).Value = apoSystemCoord;
                cmd.Parameters.Add("@poDopName", SqlDbType.NVarChar).Value = apoDopName;
                cmd.Parameters.Add("@poAddress", SqlDbType.NVarChar).Value = apoAddress;
                cmd.Parameters.Add("@poAddressDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoAddressDocId);
                cmd.Parameters.Add("@poCategoryCode", SqlDbType.NVarChar).Value = apoCategoryCode;
                cmd.Parameters.Add("@poCategoryDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoCategoryDocId);
                cmd.Parameters.Add("@poUtilizationCode", SqlDbType.NVarChar).Value = apoUtilizationCode;
                cmd.Parameters.Add("@poUtilizationByDoc", SqlDbType.NVarChar).Value = apoUtilizationByDoc;
                cmd.Parameters.Add("@poUtilizationDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoUtilizationDocId);
                cmd.Parameters.Add("@poMinSize", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoMinSize);
                cmd.Parameters.Add("@poMaxSize", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(apoMaxSize);
                cmd.Parameters.Add("@poNote", SqlDbType.NVarChar).Value = apoNote;

                // The parent id and the category document id arrive here as Int32 and go through
                // the same IntIdToDB conversion as the long ids.
                cmd.Parameters.Add("@poParentZUId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(apoParentZUId);
                cmd.Parameters.Add("@poVellenixlCost", SqlDbType.Decimal).Value = (int)apoTypeObject;
                // The three forest parameters are always sent as empty strings on import. Their
                // values do not come from any argument.
                cmd.Parameters.Add("@poForest_Kind", SqlDbType.NVarChar).Value = string.Empty;
                cmd.Parameters.Add("@poForest_Protective", SqlDbType.NVarChar).Value = string.Empty;
                cmd.Parameters.Add("@poForest_Use", SqlDbType.NVarChar).Value = string.Empty;

                // The caller's id is sent as input. The procedure decides how that key is used.
                cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;

                cmd.ExecuteNonQuery();

                // true means only that the procedure call returned without throwing.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Удалить запись и все связанные записи
        /// </summary>
        /// <returns>Возвращает True если все записи удалены успешно</returns>
        public bool Del()
        {
            // An Id equal to int.MinValue means the object was never saved, so there is no row to
            // delete.
            if (Id == int.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            // Удалить все дочерние объекты
            ALLObjectInfoItem[] ois = this.GetChildList(true);
            // Children are deleted first, each through its own Del, which recurses through their
            // descendants. Parts, contours and measures follow, and the object row goes last, so
            // dependents are removed before their owner.
            foreach (ALLObjectInfoItem oi in ois)
                oi.Del();

            // Удалить все ЧЗУ
            ALLObjPartInfoItem[] opiiArr = GetPartList();
            // Parts are fetched with GetPartList and deleted one at a time.
            foreach (ALLObjPartInfoItem opii in opiiArr)
                opii.Del();

            // Удалить все контуры
            geomContourItem[] cia = geomContourItem.GetContourList(Id, geomContourTypeObject.ctZU, "");
            // Contours are selected by this Id and the ctZU type with an empty number string, and
            // each one is deleted.
            foreach (geomContourItem ci in cia) ci.Del();

            // Удалить замеры
            if (Project != null)
            {
                // Measures are looked up by project id, so they are removed only when the owner is
                // a project.
                geomMeasureItem[] mia = geomMeasureItem.GetMeasures(Project.Id, Id);
                foreach (geomMeasureItem mi in mia) mi.Del(true);
            }

            // Задание на удаление записи
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // The object row itself is removed last, by zuObjectDelete.
            cmd.CommandText = "zuObjectDelete";

            cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;

            cmd.ExecuteNonQuery();

            // Always returns true. A failure partway through throws and leaves the deletions
            // already made in place.
            return true;
        }

        #region Implementation of IComparer 
        /// <summary>
        /// An explicit interface implementation, so List.Sort reaches it through an instance passed
        /// as the IComparer. The method reads only its two arguments, so it does not matter which
        /// instance is used.
        /// </summary>
        int IComparer<ALLObjectInfoItem>.Compare(ALLObjectInfoItem oii1, ALLObjectInfoItem oii2)
        {
            // A null vellenixl number sorts before any non-null one, and two nulls compare equal.
            if (oii1.poVellenixlNumber == null) return oii2.poVellenixlNumber == null ? 0 : -1;
            else if (oii2.poVellenixlNumber == null) return oii1.poVellenixlNumber == null ? 0 : -1;
            else
            {
                // Removes the "ЗУ" marker and the brackets here, and the spaces on the next line,
                // before splitting on ':'. For example, "(ЗУ 12:34:0101:5)" becomes "12:34:0101:5"
                // and splits into four parts.
                string a = oii1.poVellenixlNumber.Replace("ЗУ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty);
                string b = oii2.poVellenixlNumber.Replace("ЗУ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty);

                string[] as1 = a.Replace(" ",string.Empty).Split(':');
                string[] as2 = b.Replace(" ",string.Empty).Split(':');

                // With four parts on each side, the parts are left-padded to 2, 2, 7 and 7 digits,
                // so that comparing the strings gives numeric order. For example, 12:34:101:5
                // becomes 123400001010000005 and 12:34:20:7 becomes 123400000200000007, so 101
                // sorts after 20.
                if (as1.Length == 4 && as2.Length == 4)
                {
                    string aa = as1[0].PadLeft(2, '0') + as1[1].PadLeft(2, '0') + as1[2].PadLeft(7, '0') + as1[3].PadLeft(7, '0');
                    string bb = as2[0].PadLeft(2, '0') + as2[1].PadLeft(2, '0') + as2[2].PadLeft(7, '0') + as2[3].PadLeft(7, '0');

                    return aa.CompareTo(bb);
                }

                else
                if (as1.Length == 5 && as2.Length == 5)
                {
                    // Five-part numbers add a third 7-digit field after the fourth part. Padding
                    // never shortens a part, so a part longer than its width is compared at full
                    // length.
                    string aa = as1[0].PadLeft(2, '0') + as1[1].PadLeft(2, '0') + as1[2].PadLeft(7, '0') + as1[3].PadLeft(7, '0') + as1[4].PadLeft(7, '0');
                    string bb = as2[0].PadLeft(2, '0') + as2[1].PadLeft(2, '0') + as2[2].PadLeft(7, '0') + as2[3].PadLeft(7, '0') + as2[4].PadLeft(7, '0');

                    return aa.CompareTo(bb);
                }

                else
                if (as1.Length == 2 && as2.Length == 2)
                {
                    // Two-part numbers pad each part to 10 digits. For example, 5:3 becomes
                    // 00000000050000000003.
                    string aa = as1[0].PadLeft(10, '0') + as1[1].PadLeft(10, '0');
                    string bb = as2[0].PadLeft(10, '0') + as2[1].PadLeft(10, '0');

                    return aa.CompareTo(bb);
                }
                else
                if (as1.Length == 1 && as2.Length == 1)
                {
                    // A single part is padded to 10 digits. Only when the two padded values are
                    // equal is the address consulted to break the tie.
                    string aa = as1[0].PadLeft(10, '0');
                    string bb = as2[0].PadLeft(10, '0');
                    
                    // A tie is broken by the apartment level parsed from each address: first by
                    // its type and then by its name, each padded to 15 characters. An empty type
                    // or name is replaced by the record's Id. So the name decides only when both
                    // records have the same non-empty type, as with two records numbered 7 whose
                    // names 3 and 12 compare as 000000000000003 and 000000000000012.
                    if (aa == bb)
                    {
                        KLADRLevel szstr = refKLADR.XMLApartment(oii1.zuAddress);
                        KLADRLevel szstr2 = refKLADR.XMLApartment(oii2.zuAddress);
                        
                        // Both Id defaults are computed before the address parts are inspected, so
                        // a missing level part falls back to the padded Id.
                        string aa1 = oii1.Id.ToString().PadLeft(15, '0');
                        string bb1 = oii2.Id.ToString().PadLeft(15, '0');

                        string aa2 = oii1.Id.ToString().PadLeft(15, '0');
                        string bb2 = oii2.Id.ToString().PadLeft(15, '0');

                        
                        // A non-empty apartment name replaces the Id as the name key.
                        if (szstr.isEmptyName == false) // если не пустой, берем номер квартиры
                        {
                            aa1 = szstr.NameLevel.PadLeft(15, '0');
                        }
                        if (szstr2.isEmptyName == false)
                        {
                            bb1 = szstr2.NameLevel.PadLeft(15, '0');
                        }

                        if (szstr.isEmptyType == false) // если не пустой
                        {
                            aa2 = szstr.TypeLevel.PadLeft(15, '0');
                        }
                        if (szstr2.isEmptyType == false) // если не пустой
                        {
                            bb2 = szstr2.TypeLevel.PadLeft(15, '0');
                        }

                        // Equal types hand the decision to the names. Otherwise the types decide,
                        // and when both types are empty they fall back to Ids, which differ for
                        // distinct records.
                        if (aa2 == bb2)
                            return aa1.CompareTo(bb1);
                        else
                            return aa2.CompareTo(bb2);
                    }
                    else
                        return aa.CompareTo(bb);
                }
                else
                {
                    // If the part counts differ, or match none of the handled shapes, the raw
                    // numbers are compared as plain strings, including any brackets and markers.
                    return oii1.poVellenixlNumber.CompareTo(oii2.poVellenixlNumber);
                }
            }
        }

        #endregion //IComparer
        #region Методы

        public override bool CanEdit()
        {
            // Whether this object may be edited is decided by its owning file or project.
            return Parent.CanEdit();
        }

        /// <summary>
        /// Получить список Частей зу
        /// </summary>
        /// <returns>Массив с данными</returns>
        public ALLObjPartInfoItem[] GetPartList()
        {
            // Parts are looked up by nId, so an unsaved object raises ArgumentNullException before
            // any query runs.
            if (nId == int.MinValue)
                throw new ArgumentNullException("Для получения списка ЧЗУ объект должен быть создан в базе!");

            List<ALLObjPartInfoItem> package = new List<ALLObjPartInfoItem>();

            // Открытие таблицы
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectPartSelectByObject";
            cmd.Parameters.Add("@nObjectID", SqlDbType.BigInt).Value = nId;
            // Each row becomes an ALLObjPartInfoItem owned by this object, in the order the
            // procedure returns. This list is not sorted.
            SqlDataReader sqlDataReader = cmd.ExecuteReader();

            // Теперь читаем записи
            while (sqlDataReader.Read())
            {
                package.Add(new ALLObjPartInfoItem(this, sqlDataReader));
            }

            sqlDataReader.Close();

            // An object without parts gives an empty array, not null.
            return package.ToArray();
        }

        /// <summary>
        /// Получить список сложных ОКС
        /// </summary>
        /// <param name="closecon"></param>
        /// <returns></returns>
        public ALLObjectInfoItem[] GetChildList(bool closecon = true)
        {
            // The instance overload forwards to the static one with this object's owner and Id.
            // The children it returns therefore have this object's file or project as their
            // Parent, not this object.
            return GetChildList(this.Parent, Id, true);
        }

        /// <summary>
        /// Получить список дочерних ОКС
        /// </summary>
        /// <param name="parent">Родительстий объект</param>
        /// <param name="nID">ObjectID родительского ОКС</param>
        /// <param name="closecon">завершить запись в БД</param>
        /// <returns></returns>
        public static ALLObjectInfoItem[] GetChildList(ALLBaseInfoItem parent, long nID, bool closecon)
        {
            // Children are rows whose parent id equals nID, read through zuObjectSelectByParentID.
            // An unsaved parent is rejected first.
            if (nID == int.MinValue) throw new ArgumentNullException("Для получения списка ЕЗП объект должен быть создан в базе!");

            List<ALLObjectInfoItem> package = new List<ALLObjectInfoItem>();

            // Открытие для чтения находящихся в файле сложных ОКС
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectSelectByParentID";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nID;
            SqlDataReader sqlDataReader = cmd.ExecuteReader();

            // Теперь читаем записи
            while (sqlDataReader.Read())
            {
                package.Add(new ALLObjectInfoItem(parent, sqlDataReader));
            }

            sqlDataReader.Close();
            // The count test avoids indexing an empty list. The first element serves only as the
            // comparer, so the order follows the cadastral-number rules in Compare.
            if (package.Count > 0) package.Sort(package[0]);

            return package.ToArray();
        }

        /// <summary>
        /// Получить список дочерних ОКС
        /// </summary>
        /// <param name="parent">Родительстий объект</param>
        /// <param name="nID">ObjectID родительского ОКС</param>
        /// <param name="closecon">завершить запись в БД</param>
        /// <param name="park">Если True - то возвращают машино-места, иначе- помещения </param>
        /// <returns></returns>
        public static ALLObjectInfoItem[] GetChildList(ALLBaseInfoItem parent, long nID, bool closecon, bool park)
        {
            // Same query as the three-argument overload. The park flag filters the rows as they
            // are read.
            if (nID == int.MinValue) throw new ArgumentNullException("Для получения списка ЕЗП объект должен быть создан в базе!");

            List<ALLObjectInfoItem> package = new List<ALLObjectInfoItem>();

            // Открытие для чтения находящихся в файле сложных ОКС
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectSelectByParentID";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nID;
            SqlDataReader sqlDataReader = cmd.ExecuteReader();

            // Теперь читаем записи
            while (sqlDataReader.Read())
            {
                ALLObjectInfoItem oii = new ALLObjectInfoItem(parent, sqlDataReader);
                // Filters on oksFlatCar, which reads poForest_Kind. With park true only rows equal
                // to "CarPlace" are kept; with park false every other row is kept, including those
                // whose value is empty or null.
                if ((park && oii.oksFlatCar == "CarPlace") || !park && oii.oksFlatCar != "CarPlace")
                    package.Add(oii);
            }

            sqlDataReader.Close();
            // The filtered children are sorted with the same comparer as the unfiltered list.
            if (package.Count > 0) package.Sort(package[0]);

            return package.ToArray();
        }

        /// <summary>
        /// Получить список дочерних Помещений
        /// </summary>
        /// <param name="closecon">завершить запись в БД</param>
        /// <returns></returns>
        public ALLObjectInfoItem[] GetChildFlatList(bool closecon)
        {
            // Premises are the children that are not parking places, under this object's owner and
            // Id.
            return GetChildList(this.Parent, Id, closecon, false);
        }

        /// <summary>
        /// Получить список дочерних Машино-мест
        /// </summary>
        /// <param name="closecon">завершить запись в БД</param>
        /// <returns></returns>
        public ALLObjectInfoItem[] GetChildParkList(bool closecon)
        {
            // Parking places are the children whose oksFlatCar is "CarPlace".
            return GetChildList(this.Parent, Id, closecon, true);
        }

        /// <summary>
        /// Получить список земельных участков
        /// </summary>
        /// <returns>Массив с данными</returns>
        public ALLParcelInfoItem[] GetParcelList()
        {
            // Parcels are tied to this object's id, so an unsaved object is rejected. The check
            // tests Id, while the query below uses nId.
            if (Id == int.MinValue)
                throw new ArgumentNullException("Для получения списка участка объект должен быть создан в базе!");

            List<ALLParcelInfoItem> package = new List<ALLParcelInfoItem>();

            // Открытие таблицы
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zuParcelSelectByObject";
            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = nId;
            // Each parcel row is turned into an ALLParcelInfoItem owned by this object.
            SqlDataReader sqlDataReader = cmd.ExecuteReader();

            // Теперь читаем записи
            while (sqlDataReader.Read())
            {
                package.Add(new ALLParcelInfoItem(this, sqlDataReader));
            }

            sqlDataReader.Close();
            // Sorted with the first parcel as the comparer, that is, by whatever ordering
            // ALLParcelInfoItem's IComparer implementation defines.
            if (package.Count > 0) package.Sort(package[0]);

            return package.ToArray();
        }

        #region Парсер
        // Привязка дочерних объектов
        // ЗУ
        // ОКС
        //

        // Привязаться к родительскому ОКС
        public ALLObjectInfoItem[] GetParentOKS()
        {
            // Candidates are matched when their vellenixl number equals one of this record's
            // previous OKS numbers. One object is added once for each matching number.
            AllPrevVellenixlNumber[] astr = AllPrevVellenixlNumber.GetPrevVellenixlNumber(Id, ALLICFileType.ftOKS);

            List<ALLObjectInfoItem> objs = new List<ALLObjectInfoItem>();

            // FileParent finds the file through the project when needed. If neither owner resolves
            // to a file, it is null, and this call throws NullReferenceException.
            ALLObjectInfoItem[] allobj = FileParent.GetObjectList(true);

            foreach (ALLObjectInfoItem ainf in allobj)
            {
                foreach (AllPrevVellenixlNumber str in astr)
                {
                    if (ainf.oksVellenixlNumber == str.VellenixlNumber)
                        objs.Add(ainf);
                }
            }

            return objs.ToArray();
        }

        // Привязаться к родительскому ЗУ
        public ALLObjectInfoItem[] GetParentParcel()
        {
            // Matches like GetParentOKS, but against this record's previous numbers of type ftZU.
            AllPrevVellenixlNumber[] astr = AllPrevVellenixlNumber.GetPrevVellenixlNumber(Id, ALLICFileType.ftZU);

            List<ALLObjectInfoItem> objs = new List<ALLObjectInfoItem>();

            // Every object in the owning file is a candidate, so the cost grows with the number of
            // objects times the number of previous numbers.
            ALLObjectInfoItem[] allobj = FileParent.GetObjectList(true);

            foreach (ALLObjectInfoItem ainf in allobj)
            {
                foreach (AllPrevVellenixlNumber str in astr)
                {
                    // The previous ZU numbers are compared against the candidates' OKS number
                    // property, which holds the same vellenixl number field.
                    if (ainf.oksVellenixlNumber == str.VellenixlNumber)
                        objs.Add(ainf);
                }
            }

            // An object is added once for every previous number it matches, so duplicates are
            // possible when previous numbers repeat.
            return objs.ToArray();
        }

        #endregion

        #region ЗУ
        /// <summary>
        /// Получить ЗУ по кадастровому номеру 
        /// </summary>
        /// <param name="CadNum"> Кадастровый номер зу </param>
        /// <returns> Объект АИС ЗУ </returns>
        public ALLParcelInfoItem GetParcelByCadNum(string CadNum)
        {
            List<ALLParcelInfoItem> pii = new List<ALLParcelInfoItem>(); //Обобщенный множественный специализированный список Объектов АИС "Земельный участок"

            // Each linked parcel is searched together with one level of its children. The list
            // keeps matches in that order, each parent before its own children.
            ALLParcelInfoItem[] pa = this.GetParcelList(); // Получение ЗУ

            foreach (ALLParcelInfoItem pieces in pa) // Переборный цикл с заполнением по Кадастровому номеру
            {
                if (pieces.zuVellenixlNumber == CadNum)
                    pii.Add(pieces);

                ALLParcelInfoItem[] chf = pieces.GetChildList();
                foreach (ALLParcelInfoItem chfs in chf)
                {
                    if (chfs.zuVellenixlNumber == CadNum)
                        pii.Add(chfs);
                }
            }

            // The first match in search order is returned, or null when nothing matches.
            if (pii.Count > 0) return pii.ToArray()[0];
            else
                return null;
        }

        #endregion
       
        
        
        /// <summary>
        /// Добавить запись о выносе границ ЗУ
        /// </summary>
        /// <param name="_x">Величина сдвига вдоль отрезка границ ЗУ</param>
        /// <param name="_y">Величина сдвига поперек отрезка границ ЗУ</param>
        /// <returns>True, если была добвлена, инчаче - False</returns>
        public bool AddXYPrefix(double _x, double _y)
        {
            // Задание на добавление записи о сдвиге
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // prefZUAdd records a shift for this nId. The method returns true whenever the call
            // does not throw.
            cmd.CommandText = "prefZUAdd";

            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = nId;
            // Both shifts are sent as Decimal values without any marker conversion, so 0 is stored
            // as 0.
            cmd.Parameters.Add("@pX", SqlDbType.Decimal).Value = _x;
            cmd.Parameters.Add("@pY", SqlDbType.Decimal).Value = _y;
            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Сохранить запись как новую или обновить существующую
        /// </summary>
        /// <returns>True - если запись была добавлена или обновлена успешно</returns>
        public bool AlterOperation(
            ALLZUOperation operation,
            bool closecon)
        {
            // Sends every current field back through Save with only the operation replaced: an
            // update when nId is set, an insert otherwise. zuForest_Use returns only the text
            // before the first '#', so whatever follows it in poForest_Union, the piece
            // oksHeritage reads, is not sent back.
            return Save(operation, 
                this.zuVellenixlNumber,
                this.zuVellenixlBlock,
                this.zuNameCode,
                this.zuAdjustSquare,
                this.zuDeclaredSquare,
                this.zuErrorSquare,
                this.zuOrient,
                this.zuDKK,
                this.zuDopName,
                this.zuFormula,
                this.zuSystemCoord,
                this.zuAddress,
                this.zuAddressDocId,
                this.zuCategoryCode,
                this.zuCategoryDocId,
                this.zuUtilizationCode,
                this.zuUtilizationByDoc,
                this.zuUtilizationDocId,
                this.zuMinSize,
                this.zuMaxSize,
                this.zuNote,
                this.zuParentId,
                this.objType,

                this.zuForest_Kind,
                this.zuForest_Protective,
                this.zuForest_Use
                );
        }

        /// <summary>
        /// Сохранить запись как новую или обновить существующую
        /// </summary>
        /// <returns>True - если запись была добавлена или обновлена успешно</returns>
        public bool AlterAdjustSquare(Double adjsq, bool closecon)
        {
            // Replaces only the adjusted area and resends the remaining fields as they are, with
            // the same narrowing of the forest-use value as AlterOperation.
            return Save(this.zuOperation, 
                this.zuVellenixlNumber,
                this.zuVellenixlBlock,
                this.zuNameCode,
                adjsq,
                this.zuDeclaredSquare,
                this.zuErrorSquare,
                this.zuOrient,
                this.zuDKK,
                this.zuDopName,
                this.zuFormula,
                this.zuSystemCoord,
                this.zuAddress,
                this.zuAddressDocId,
                this.zuCategoryCode,
                this.zuCategoryDocId,
                this.zuUtilizationCode,
                this.zuUtilizationByDoc,
                this.zuUtilizationDocId,
                this.zuMinSize,
                this.zuMaxSize,
                this.zuNote,
                this.zuParentId,
                this.objType,

                this.zuForest_Kind,
                this.zuForest_Protective,
                this.zuForest_Use
                );
        }

        /// <summary>
        /// Сохранить запись как новую или обновить существующую, изменить обе площади
        /// </summary>
        /// <param name="declsq">Декларированная площадь</param>
        /// <returns>True - если запись была добавлена или обновлена успешно</returns>
        public bool AlterSquares(Double declsq, Double adjsq, bool closecon)
        {
            // The parameters come in declared-then-adjusted order and are passed to Save in
            // adjusted-then-declared order, so both areas are stored at once.
            return Save(this.zuOperation, 
                this.zuVellenixlNumber,
                this.zuVellenixlBlock,
                this.zuNameCode,
                adjsq,
                declsq,
                this.zuErrorSquare,
                this.zuOrient,
                this.zuDKK,
                this.zuDopName,
                this.zuFormula,
                this.zuSystemCoord,
                this.zuAddress,
                this.zuAddressDocId,
                this.zuCategoryCode,
                this.zuCategoryDocId,
                this.zuUtilizationCode,
                this.zuUtilizationByDoc,
                this.zuUtilizationDocId,
                this.zuMinSize,
                this.zuMaxSize,
                this.zuNote,
                this.zuParentId,
                this.objType,

                this.zuForest_Kind,
                this.zuForest_Protective,
                this.zuForest_Use
                );
        }

        /// <summary>
        /// Сохранить запись как новую или обновить существующую
        /// только dite!
        /// </summary>
        /// <returns>True - если запись была добавлена или обновлена успешно</returns>
        public bool AlterDelta(Double delta)
        {
            // Replaces only the area delta. Passing Double.MinValue stores the delta as unset.
            return Save(this.zuOperation, 
                this.zuVellenixlNumber,
                this.zuVellenixlBlock,
                this.zuNameCode,
                this.zuAdjustSquare,
                this.zuDeclaredSquare,
                delta,
                this.zuOrient,
                this.zuDKK,
                this.zuDopName,
                this.zuFormula,
                this.zuSystemCoord,
                this.zuAddress,
                this.zuAddressDocId,
                this.zuCategoryCode,
                this.zuCategoryDocId,
                this.zuUtilizationCode,
                this.zuUtilizationByDoc,
                this.zuUtilizationDocId,
                this.zuMinSize,
                this.zuMaxSize,
                this.zuNote,
                this.zuParentId,
                this.objType,

                this.zuForest_Kind,
                this.zuForest_Protective,
                this.zuForest_Use

                );
        }

        /// <summary>
        /// Сложение площадей в ЕЗП
        /// </summary>
        /// <returns> Сумма площадей</returns>
        public double ezpSquare()
        {
            // The sum starts at zero, so an object without children returns 0.
            double zsq = 0;
            ALLObjectInfoItem[] oiiarr = this.GetChildList(true);
            foreach (ALLObjectInfoItem oii in oiiarr)
            {
                // Each child contributes its zuSquare, which is the adjusted area or else the
                // declared one, and a child with neither set is skipped. For example, children
                // with an adjusted 100.5, a declared-only 50, and no area at all sum to 150.5.
                if (oii.zuSquare != Double.MinValue) zsq += oii.zuSquare;
            }
            return zsq;
        }


        /// <summary>
        /// Сформировать список регионов по замерам
        /// </summary>
        /// <param name="dict">Замеры, сгруппированные по наименованию региона</param>
        /// <returns>Список регионов с контурами</returns>
        public static actListRegion GetMeasureRegions(SortedDictionary<string, List<geomMeasureItem>> dict)
        {
            // Builds one region per dictionary key, in the sorted key order, and passes 0 as the
            // second argument of each region.
            actListRegion arrObjRegions = new actListRegion();
            SortedDictionary<string, List<geomMeasureItem>>.Enumerator e1 = dict.GetEnumerator();
            while (e1.MoveNext())
            {
                actObjRegion objReg = new actObjRegion(e1.Current.Key, 0);
                actObjContur objCnt = new actObjContur();
                // Each region gets a single contour whose X and Y lists follow the measures in
                // list order. No closing point is added here, because CalcSquare closes the ring
                // itself.
                foreach (geomMeasureItem mi in e1.Current.Value)
                {
                    objCnt.X.Add(mi.measX);
                    objCnt.Y.Add(mi.measY);
                }
                objReg.objContur.Add(objCnt);
                arrObjRegions.objRegion.Add(objReg);
            }
            return arrObjRegions;
        }

        #region Сдвиг ЗУ по внутричережным геоданным
        /// <summary>
        /// Результат запроса сведений по координатному сдвигу выбранного ЗУ
        /// </summary>
        /// <returns>Возвращает столбец X в строковом представлении</returns>
        public string GetPrefixX()
        {
            string tmpx = string.Empty;

            // Задание на выборку записи о сдвиге
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "prefZUSelect";

            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = nId;
            SqlDataReader sdr = cmd.ExecuteReader();
            // If several shift rows exist, the last one read wins. Both a zero value and the
            // absence of any row return empty text.
            while (sdr.Read())
            {
                Double valx = Convert.ToDouble(sdr["pX"]);
                // Convert.ToString uses the current culture, so a shift of 1.5 may come back as
                // "1,5". A DBNull in pX throws in the conversion above.
                tmpx = Convert.ToString(valx);
                if (valx == 0) tmpx = string.Empty;
            }
            sdr.Close();

            return tmpx;
        }

        /// <summary>
        /// Результат запроса сведений по координатному сдвигу выбранного ЗУ
        /// </summary>
        /// <returns>Возвращает столбец Y в строковом представлении</returns>
        public string GetPrefixY()
        {
            string tmpy = string.Empty;

            // Задание на выборку записи о сдвиге
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "prefZUSelect";

            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = nId;
            SqlDataReader sdr = cmd.ExecuteReader();
            // Same reading as GetPrefixX but on pY. The last row wins, and zero gives empty text.
            while (sdr.Read())
            {
                Double valy = Convert.ToDouble(sdr["pY"]);
                tmpy = Convert.ToString(valy);
                if(valy == 0) tmpy = string.Empty;
            }
            sdr.Close();

            return tmpy;
        }


        /// <summary>
        /// Функция перебора контурных точек для вычисления площади объекта(контурной геометрии)
        /// </summary>
        /// <param name="_contur">Контура с геометрией</param>
        /// <returns>Значение вычисленной площади объекта</returns>
        public static double CalcSquare(actObjContur _contur)
        {
            // Shoelace formula over a copy of the points that repeats the first point at the end.
            // Half the absolute sum of the cross terms gives the area. Y is indexed by the count
            // of X, so the two lists must be the same length.
            double[] x = new double[_contur.X.Count + 1];
            double[] y = new double[_contur.Y.Count + 1];
            for (int i = 0; i < _contur.X.Count; i++)
            {
                x[i] = _contur.X[i];
                y[i] = _contur.Y[i];
            }
            // The closing point is the first point. An empty contour throws
            // ArgumentOutOfRangeException here.
            x[_contur.X.Count] = _contur.X[0];
            y[_contur.X.Count] = _contur.Y[0];

            double d = 0;
            for (int i = 1; i < x.Length; i++)
            {
                // For the square (0,0), (2,0), (2,2), (0,2), the terms are 0, -4, -4 and 0. Their
                // sum of -8 gives an area of 4 after the absolute value and the halving.
                d += x[i] * y[i - 1] - x[i - 1] * y[i];
            }
            // Taking the absolute value makes the result independent of the direction in which the
            // points run.
            d = Math.Abs(d) * .5;

            return d;
        }
        /// <summary>
        /// Вычисление площади региона: внешний контур минус внутренние
        /// </summary>
        /// <param name="_region">Регион с контурами</param>
        /// <returns>Значение вычисленной площади объекта</returns>
        public static double CalcSquareRegion(actObjRegion _region)
        {
            double _s = 0;
            // A region marked as a line has no area and returns 0 before any contour is read.
            if (_region.prLine) return _s;

            // The first contour is the outer ring and every later one is a hole to subtract. For
            // example, an outer area of 100 with holes of 10 and 5 gives 85, and a region without
            // contours gives 0.
            if (_region.objContur.Count > 0) _s = CalcSquare(_region.objContur[0]);
            if (_region.objContur.Count > 1)
            {
                for (int i = 1; i < _region.objContur.Count; i++)
                    _s -= CalcSquare(_region.objContur[i]);
            }
            return _s;
        }
        #endregion

        /// <summary>
        /// Сохранить как новую ЗУ из ЕЗП Образ
        /// </summary>
        /// <param name="address">Адрес</param>
        /// <param name="ri">ВРИ по классификатору</param>
        /// <returns></returns>
        public bool SaveNewZuFromEZP(string address, string ri)
        {
            // Resaves with only the address and the classifier utilization replaced. Save's result
            // is ignored and true is returned.
            Save(
            this.zuOperation,
            this.zuVellenixlNumber,
            this.zuVellenixlBlock,
            this.zuNameCode,
            this.zuAdjustSquare,
            this.zuDeclaredSquare,
            this.zuErrorSquare,
            this.zuOrient,
            this.zuDKK,
            this.zuDopName,
            this.zuFormula,
            this.zuSystemCoord,
            address,
            this.zuAddressDocId,
            this.zuCategoryCode,
            this.zuCategoryDocId,
            this.zuUtilizationCode,
            ri,
            this.zuUtilizationDocId,
            this.zuMinSize,
            this.zuMaxSize,
            this.zuNote,
            this.zuParentId,
            this.objType,

            this.zuForest_Kind,
            this.zuForest_Protective,
            this.zuForest_Use
                );
            return true;
        }

      

        public override string ToString()
        {
            // Returns empty text, so a control that displays items through ToString shows them
            // blank.
            return string.Empty;
        }

        public void ImportDataCSV()
        {
            // Writes this object's contour points, then its segments, to a fixed CSV file in code
            // page 1251 with semicolon-separated columns. Any existing file is overwritten,
            // because the append flag is false.
            System.IO.StreamWriter writer = null;

            writer = new System.IO.StreamWriter(@"D:\111111111111.csv", false, System.Text.Encoding.GetEncoding(1251));

            // Contours are selected by nId, the ctZU type and this object's number.
            geomContourItem[] gca = geomContourItem.GetContourList(nId, geomContourTypeObject.ctZU, poVellenixlNumber);

            // In the points section, each contour's number view is followed by one line per point
            // holding number, X, Y and error.
            writer.WriteLine("точки;;;");
            foreach (geomContourItem gc in gca)
            {
                writer.WriteLine(gc.cnNumberViewParcel+";;;");
                bool beg = true;
                geomPointItem point_beg = null;
                foreach (geomPointItem gp in gc.Points)
                {
                    writer.WriteLine(gp.pntNumView+";"+gp.pntX.ToString()+";"+gp.pntY.ToString()+";"+gp.pntError.ToString());
                    // The first point after a reset is remembered as the start of the current
                    // ring.
                    if (beg)
                    {
                        point_beg = gp;
                        beg = false;
                    }
                    // When a point carries mpsEnd, the ring is closed in the output: that point is
                    // written again, then the ring's first point, then a blank row. beg is then
                    // reset so that the next point starts a new ring.
                    if ((gp.pntStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                    {
                        writer.WriteLine(gp.pntNumView + ";" + gp.pntX.ToString() + ";" + gp.pntY.ToString() + ";" + gp.pntError.ToString());
                        writer.WriteLine(point_beg.pntNumView + ";" + point_beg.pntX.ToString() + ";" + point_beg.pntY.ToString() + ";" + point_beg.pntError.ToString());
                        writer.WriteLine(";;;");
                        beg = true;
                    }
                }
            }

            // In the segments section, each contour is followed by one line per segment holding
            // its begin and end numbers.
            writer.WriteLine("границы;;;");
            foreach (geomContourItem gc in gca)
            {
                writer.WriteLine(gc.cnNumberViewParcel + ";;;");
                foreach (geomSegmentItem gs in gc.Segments)
                {
                    writer.WriteLine(gs.BegNum + ";" + gs.EndNum + ";;");
                    // A segment whose begin point carries mpsEnd is followed by a blank row,
                    // marking the end of a ring as in the points section.
                    if ((gs.BegStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                    {
                        writer.WriteLine(";;;");
                    }
                }
            }

            // The file is closed only on the normal path, and a message box is shown afterwards.
            writer.Close();
            MessageBox.Show("ujnjdj");
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Получить базовый объект
        /// </summary>
        public ALLBaseInfoItem Parent
        {
            // The owner given at construction, as either a file or a project.
            get { return bii; }
        }

        /// <summary>
        /// Получить объект файла или null
        /// </summary>
        public ALLFileInfoItem File
        {
            // as yields null when the owner is a project.
            get { return bii as ALLFileInfoItem; }
        }

        /// <summary>
        /// Получить объект проекта или null
        /// </summary>
        public ALLProjectInfoItem Project
        {
            // as yields null when the owner is a file.
            get { return bii as ALLProjectInfoItem; }
        }

        /// <summary>
        /// Получить родительский ОКС (ССЫЛОЧНЫЙ)
        /// в пределах одного и того же проекта или дела
        /// </summary>
        public ALLObjectInfoItem Object
        {
            get
            {
                // The parent record is looked up through whichever owner exists. A parent id of
                // zero or less, including the int.MinValue marker, gives null without a lookup.
                if (zuParentId > 0)
                {
                    if (Project != null) return Project.GetObjectByID(zuParentId);
                    else if (File != null) return File.GetObjectByID(zuParentId);
                    else return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Получить объект файла ссылочный
        /// </summary>
        public ALLFileInfoItem FileParent
        {
            // A file owner is returned directly and a project owner yields its File. If neither
            // applies, the result is null.
            get { return bii as ALLFileInfoItem ?? (Project != null ? Project.File : null); }
        }

        /// <summary>
        /// Получить список ЧЗУ
        /// </summary>
        public ALLObjPartInfoItem[] Parts
        {
            // Runs GetPartList, and so a database query, every time it is read, and throws for an
            // unsaved object.
            get { return GetPartList(); }
        }

        /// <summary>
        /// Назначение леса
        /// </summary>
        public string oksVek
        {
            // Several properties expose poForest_Kind under meanings for different object kinds:
            // oksVek, zuForest_Kind, oksOther, oksFlatCar and kpUchNumber all return it unchanged,
            // so setting the field for one meaning sets it for all of them.
            get { return this.poForest_Kind; }
        }

        /// <summary>
        /// Вид разрешенного использования зу
        /// </summary>
        public string zuForest_Kind
        {
            get { return this.poForest_Kind; }
        }

        /// <summary>
        /// Вид разрешенного использования зу (не включая тип объекта в наименовании)
        /// </summary>
        public string oksOther
        {
            get { return this.poForest_Kind; }
        }

        /// <summary>
        /// Категория защитности
        /// </summary>
        public string zuForest_Protective
        {
            // zuForest_Protective, oksWaterName and kpTypeBoundary share poForest_Protective in
            // the same way.
            get { return this.poForest_Protective; }
        }

        /// <summary>
        /// Наименование водного объекта
        /// </summary>
        public string oksWaterName
        {
            get { return this.poForest_Protective; }
        }

        /// <summary>
        /// Тип границы (леса)
        /// </summary>
        public string kpTypeBoundary
        {
            get { return this.poForest_Protective; }
        }


        /// <summary> 
        /// Возвращает строку после указанного символа 
        /// </summary>
        /// <param name="value">
        /// Исходная строка
        /// </param> 
        /// <param name="div">
        /// Разделительный символ
        /// </param> 
        /// <param name="index">
        /// Индекс
        /// </param> 
        /// <returns>
        /// Результат
        /// </returns>
        public static string GetSubstring(string value, char div, int index)
        {
            // Splits value on div and returns the piece at index, or empty text when there are not
            // that many pieces. For example, "a#b" with '#' gives "b" at index 1 and "" at index
            // 2. A null value throws.
            string[] strs = value.Split(div);
            if (strs.Length > index)
                return strs[index];
            else
                return string.Empty;
        }

        /// <summary>
        /// Обременения (вид разрешенного использования)
        /// </summary>
        public string zuForest_Use
        {
            // poForest_Union holds '#'-separated pieces. zuForest_Use, oksWallOther and
            // fltExistChange read piece 0, and oksHeritage reads piece 1.
            get { return GetSubstring(this.poForest_Union, '#', 0); }
        }

        public string oksWallOther
        {
            get { return GetSubstring(this.poForest_Union, '#', 0); }
        }

        public string fltExistChange
        {
            get { return GetSubstring(this.poForest_Union, '#', 0); }
        }

        /// <summary>
        /// Культурное наследие
        /// </summary>
        public string oksHeritage
        {
            // Piece 1 of poForest_Union, or empty text when the value has no '#'.
            get { return GetSubstring(this.poForest_Union, '#', 1); }
        }

        #region Машино-местао

        /// <summary>
        /// "Жилое помещение" или "Машино-место"
        /// </summary>
        public string oksFlatCar
        {
            // GetChildList and objTypeStr compare this value with "CarPlace" to tell parking
            // places from premises.
            get { return this.poForest_Kind; }
        }

        #endregion

        #region Земельные участки

        /// <summary>
        /// Кадастровый номер ОКС
        /// </summary>
        public string zuVellenixlNumber
        {
            // poVellenixlNumber is also exposed as oksVellenixlNumber, kpNumber, kpZoneNumber and
            // kpBoundNumber.
            get { return poVellenixlNumber; }
        }

        /// <summary>
        /// Кадастровый квартал
        /// </summary>
        public string zuVellenixlBlock
        {
            get { return poVellenixlBlock; }
        }

        /// <summary>
        /// Кадастровый номер родителя
        /// </summary>
        public string zuVellenixlNumberParent
        {
            get
            {
                // Conditional and detached kinds, with codes "03" and "04", report their parent's
                // number when the parent can be found, and otherwise their own. All other kinds
                // report their own number.
                if (zuName == ALLZUName.onConditional || zuName == ALLZUName.onDetached)
                {
                    if (Object != null) return Object.zuVellenixlNumber;
                    else return zuVellenixlNumber;
                }
                else
                {
                    return zuVellenixlNumber;
                }
            }
        }

        /// <summary>
        /// Кадастровый номер ЗУ для схемы расположения
        /// </summary>
        public string zuVellenixlNumberForSxema
        {
            get
            {
                // A number shorter than 10 characters is prefixed with the block. For example, a
                // 4-character number is returned as the block followed by those 4 characters,
                // while a 13-character one is returned unchanged. A null number throws.
                if (zuVellenixlNumber.Length < 10)
                {
                    return zuVellenixlBlock + zuVellenixlNumber;
                }
                else
                {
                    return zuVellenixlNumber;
                }
            }
        }

        /// <summary>
        /// Наименование с учетом типа ЗУ
        /// </summary>
        public string zuNameString
        {
            get
            {
                // Выборка записей типовой таблицы земельных участков
                dictParcelCode pac = new dictParcelCode();
                // A new dictionary object is created on every read to translate poNameCode into
                // its display text.
                return pac.GetValueByCode(poNameCode);
            }
        }

        /// <summary>
        /// Получить код записи в словаре зу
        /// </summary>
        public string zuNameCode
        {
            get { return poNameCode; }
        }

        /// <summary>
        /// Получить код записи в словаре зу в ENUM
        /// </summary>
        public ALLZUName zuName
        {
            get
            {
                // Codes "01" to "07" map to their enum values. Any other code, including empty
                // text, maps to onLandUse, which is also what GetNameCode produces for its
                // default, so the listed values round-trip.
                if (zuNameCode == "01") return ALLZUName.onLandUse;
                else if (zuNameCode == "02") return ALLZUName.onUnitedLandUse;
                else if (zuNameCode == "03") return ALLZUName.onConditional;
                else if (zuNameCode == "04") return ALLZUName.onDetached;
                else if (zuNameCode == "05") return ALLZUName.onContour;
                else if (zuNameCode == "06") return ALLZUName.onNone;
                else if (zuNameCode == "07") return ALLZUName.onMunicipal;
                else return ALLZUName.onLandUse;
            }
        }

        /// <summary>
        /// Перевести ENUM код типа ЗУ в код записи словаря _refParcelCode_
        /// </summary>
        public static string GetNameCode(ALLZUName name)
        {
            // Turns each listed enum value into its two-digit code. Any unlisted value gives "01",
            // the same as onLandUse.
            if (name == ALLZUName.onLandUse) return "01";
            else if (name == ALLZUName.onUnitedLandUse) return "02";
            else if (name == ALLZUName.onConditional) return "03";
            else if (name == ALLZUName.onDetached) return "04";
            else if (name == ALLZUName.onContour) return "05";
            else if (name == ALLZUName.onNone) return "06";
            else if (name == ALLZUName.onMunicipal) return "07";
            else return "01";
        }

        /// <summary>
        /// Уточненная площадь (основная)
        /// </summary>
        public Double zuSquare
        {
            // The adjusted area is preferred. When it is unset the declared area is returned, and
            // that may itself be Double.MinValue.
            get { return poAdjustSquare == Double.MinValue ? this.zuDeclaredSquare : this.zuAdjustSquare; }
        }
        /// <summary>
        /// Уточненная площадь
        /// </summary>
        public Double zuAdjustSquare
        {
            // Returns the raw field, so an unset area reads as Double.MinValue and not as 0.
            get { return poAdjustSquare; }
        }

        /// <summary>
        /// Декларированная площадь
        /// </summary>
        public Double zuDeclaredSquare
        {
            get { return poSquare; }
        }

        /// <summary>
        /// Дельта между площадьюи согласно сведениям ГКН
        /// </summary>
        public Double zuErrorSquareNull
        {
            // An unset delta reads as 0 here, whereas zuErrorSquare returns the marker itself.
            get { return poError == Double.MinValue ? 0 : poError; }
        }

        /// <summary>
        /// Площадь (основная)
        /// </summary>
        public string SquareStr
        {
            get
            {
                // A parcel shows its adjusted area, or its declared area when the adjusted one is
                // unset. Building, construction, single-object and unfinished types show
                // oksSquareStr, which uses only the adjusted field, and every other type shows
                // nothing.
                if (this.objType == ALLObjectType.otParcel) return poAdjustSquare == Double.MinValue ? this.zuDeclaredSquareStr : this.zuAdjustSquareStr;
                else if (this.objType == ALLObjectType.otBuilding || this.objType == ALLObjectType.otConstruction || this.objType == ALLObjectType.otOneObject || this.objType == ALLObjectType.otUncomplited) return this.oksSquareStr;
                else return string.Empty;
            }
        }
        /// <summary>
        /// Уточненная площадь в строку (основная)
        /// </summary>
        public string zuSquareStr
        {
            // Chooses between the two string forms in the same way zuSquare chooses between the
            // numbers.
            get { return poAdjustSquare == Double.MinValue ? this.zuDeclaredSquareStr : this.zuAdjustSquareStr; }
        }
        /// <summary>
        /// Уточненная площадь в строку
        /// </summary>
        public string zuAdjustSquareStr
        {
            // "0.##" keeps at most two decimals and drops trailing zeros, using the current
            // culture's separator. For example, 12.50 shows as 12.5, 7 shows as 7, and an unset
            // area shows as empty text.
            get { return poAdjustSquare == Double.MinValue ? string.Empty : poAdjustSquare.ToString("0.##"); }
        }

        /// <summary>
        /// Декларированная площадь в строку
        /// </summary>
        public string zuDeclaredSquareStr
        {
            get { return poSquare == Double.MinValue ? string.Empty : poSquare.ToString("0.##"); }
        }

        /// <summary>
        /// Дельта между площадьюи согласно сведениям ГКН в строку
        /// </summary>
        public string zuErrorSquareStr
        {
            get { return poError == Double.MinValue ? string.Empty : poError.ToString("0.##"); }
        }

        /// <summary>
        /// Дельта между площадьюи согласно сведениям ГКН
        /// </summary>
        public Double zuErrorSquare
        {
            get { return poError; }
        }

        /// <summary>
        /// Категория земель
        /// </summary>
        public string zuCategoryCode
        {
            get { return poCategoryCode; }
            // Only the category code has a setter, and it changes the value in memory only.
            // Nothing is stored until a Save or Alter call.
            set { poCategoryCode = value; }
        }

        /// <summary>
        /// Предельная погрешность в зависимости от категории участка
        /// </summary>
        public double mtError
        {
            get
            {
                // With its own category code, the error limit is the dictCategoryError value for
                // that code, parsed with the invariant culture, and "0" is the second argument of
                // every lookup. Without a code, the parent's category is used when the parent id
                // is positive; otherwise the result is 0.
                if (zuCategoryCode != string.Empty)
                    return Convert.ToDouble(new dictCategoryError().GetRecByCode(this.zuCategoryCode, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                else
                {
                    if (this.zuParentId > 0)
                    {
                        // The file owner is tried first. Only one of the two tests can match,
                        // because the constructors that validate accept only these two owner
                        // types.
                        if (Parent is ALLFileInfoItem) return Convert.ToDouble(new dictCategoryError().GetRecByCode((Parent as ALLFileInfoItem).GetObjectByID(this.zuParentId).zuCategoryCode, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                        if (Parent is ALLProjectInfoItem) return Convert.ToDouble(new dictCategoryError().GetRecByCode((Parent as ALLProjectInfoItem).GetObjectByID(this.zuParentId).zuCategoryCode, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // Reached when the parent id is not positive, or when the owner is neither a
                    // file nor a project.
                    return 0;
                }
            }
        }
        /// <summary>
        /// Id типового документа категории
        /// </summary>
        public long zuCategoryDocId
        {
            get { return poCategoryDocId; }
        }

        /// <summary>
        /// ВРИ ФЛЮН
        /// </summary>
        public string zuUtilizationCode
        {
            get { return poUtilizationCode; }
        }

        /// <summary>
        /// ВРИ по классификатору
        /// </summary>
        public string zuUtilizationByDoc
        {
            get { return poUtilizationByDoc; }
        }

        /// <summary>
        /// Id типового документа ВРИ
        /// </summary>
        public long zuUtilizationDocId
        {
            get { return poUtilizationDocId; }
        }

        /// <summary>
        /// Минимальный размер
        /// </summary>
        public Double zuMinSize
        {
            get { return poMinSize; }
        }

        /// <summary>
        /// Максимальный размер
        /// </summary>
        public Double zuMaxSize
        {
            get { return poMaxSize; }
        }

        /// <summary>
        /// Получить Операция
        /// </summary>
        public ALLZUOperation zuOperation
        {
            get { return poOperation; }
        }

        /// <summary>
        /// Расположен в границах
        /// </summary>
        public bool zuOrient
        {
            get { return poInBounds; }
        }

        /// <summary>
        /// Адрес
        /// </summary>
        public string zuAddress
        {
            get { return poAddress; }
        }

        /// <summary>
        /// Id типового документа адреса
        /// </summary>
        public long zuAddressDocId
        {
            get { return poAddressDocId; }
        }

        /// <summary>
        /// Система координат Пулково
        /// </summary>
        public string zuSystemCoord
        {
            get { return poSystemCoord; }
        }

        /// <summary>
        /// Код разрешенного использования участка
        /// </summary>
        public string zuDKK
        {
            get { return poPlacedDKK; }
        }

        /// <summary>
        /// Разрешенное использование участка
        /// </summary>
        public string zuPermisUse
        {
            get { return poPlacedDKK; }
        }

        /// <summary>
        /// Дополнительные сведения (Привязка)
        /// </summary>
        public string zuDopName
        {
            get { return poDopName; }
        }

        /// <summary>
        /// Формула
        /// </summary>
        public string zuFormula
        {
            get { return poFormula; }
        }

        /// <summary>
        /// Примечание
        /// </summary>
        public string zuNote
        {
            get { return poNote; }
        }

        /// <summary>
        /// Получить примечание
        /// </summary>
        public string zuNoteTXT
        {
            get
            {
                // Split always returns at least one piece, so a note without '#' comes back whole,
                // and a null note throws.
                if (poNote.Split('#').Length != 0) return poNote.Split('#')[0];
                else return string.Empty;
            }
        }
        /// <summary>
        /// poNote holds '#'-separated pieces: 0 is the text, 1 is the zone and 2 is the extra part.
        /// For example, "a#b" gives the zone "b" and an empty extra part.
        /// </summary>
        public string zuNoteZON
        {
            get
            {
                if (poNote.Split('#').Length > 1) return poNote.Split('#')[1];
                else return string.Empty;
            }
        }
        /// <summary>
        /// Piece 2 of the note. The oksKeyCode properties read the same pieces, with formula pieces
        /// at 3 and 4.
        /// </summary>
        public string zuNoteDop
        {
            get
            {
                if (poNote.Split('#').Length > 2) return poNote.Split('#')[2];
                else return string.Empty;
            }
        }

        /// <summary>
        /// Родительская запись в та же таблице для сложных ЗУ
        /// </summary>
        public long zuParentId
        {
            get { return poParentZUId; }
        }

        /// <summary>
        /// Адрес объекта в виде текста
        /// </summary>
        /// <returns>Текст описывающий адрес объекта</returns>
        public string zuAddressView
        {
            get
            {
                // The address is kept in a structured form, and refKLADR builds the display text
                // from it on each read.
                return refKLADR.GetAdressView(poAddress);
            }
        }
        /// <summary>
        /// Адрес объекта в виде текста без почтового индекса
        /// </summary>
        /// <returns>Текст описывающий адрес объекта</returns>
        public string zuAddressViewOnly
        {
            get
            {
                return refKLADR.GetAdressViewOnly(poAddress);
            }
        }
        /// <summary>
        /// Адрес объекта в виде текста без почтового индекса, с указанием Российской Федерации
        /// </summary>
        /// <returns>Текст описывающий адрес объекта</returns>
        public string zuPlaceViewOnly
        {
            get
            {
                // The same text as zuAddressViewOnly, prefixed with the country name.
                return "Российская Федерация, " + refKLADR.GetAdressViewOnly(poAddress);
            }
        }
        /// <summary>
        /// Адрес объекта в виде текста без почтового индекса (КПТ)
        /// </summary>
        /// <returns>Текст описывающий адрес объекта</returns>
        public string zuAddressViewOnlyKPT
        {
            get
            {
                return refKLADR.GetAdressViewOnlyKPT(poAddress);
            }
        }
        /// <summary>
        /// Адрес объекта в виде текста без почтового индекса, с указанием Российской Федерации (КПТ)
        /// </summary>
        /// <returns>Текст описывающий адрес объекта</returns>
        public string zuPlaceViewOnlyKPT
        {
            get
            {
                // The KPT variant of the address view with the country prefix.
                return "Российская Федерация, " + refKLADR.GetAdressViewOnlyKPT(poAddress);
            }
        }

        /// <summary>
        /// Адрес объекта в виде текста
        /// </summary>
        /// <returns>Текст описывающий адрес объекта</returns>
        public string zuAddressViewOther
        {
            get
            {
                return refKLADR.GetAdressViewOther(poAddress);
            }
        }

        /// <summary>
        /// Получить все Кадастровые номера замкнутого ЗУ
        /// </summary>
        public List<string> zuPrevNumbersOnly
        {
            get
            {
                List<string> cadNumbers = new List<string>();
                // Each read queries the ftZU previous numbers. No stored numbers give an empty
                // list.
                AllPrevVellenixlNumber[] numbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(this.Id, ALLICFileType.ftZU);
                if (numbers.Length > 0)
                {
                    foreach (AllPrevVellenixlNumber anum in numbers)
                    {
                        cadNumbers.Add(anum.VellenixlNumber);
                    }
                }
                return cadNumbers;
            }
        }
        
        public List<string> zuPrevNumbers
        {
            get
            {
                List<string> cadNumbers = new List<string>();
                AllPrevVellenixlNumber[] numbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(this.Id, ALLICFileType.ftZU);
                // When no previous ftZU numbers are stored, the object's own number stands in, so
                // this list always has at least one entry, unlike zuPrevNumbersOnly.
                if (numbers.Length > 0)
                {
                    foreach (AllPrevVellenixlNumber anum in numbers)
                    {
                        cadNumbers.Add(anum.VellenixlNumber);
                    }
                }
                else
                    cadNumbers.Add(zuVellenixlNumber);

                return cadNumbers;
            }
        }
       

        /// <summary>
        /// Массив кадастровых номеров ОКС
        /// </summary>
        public string[] GrZu
        {
            get
            {
                List<string> cadNumbers = new List<string>();

                // Collects pass numbers of types ntVellenixl, ntDefinition and ntOther, in that
                // order. ntDoc numbers are not included.
                AllProvidingPassVellenixlNumber[] cnCa =
                    AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(this.Id, int.MinValue, ALLICNumberType.ntVellenixl);
                if (cnCa != null) foreach (AllProvidingPassVellenixlNumber anum in cnCa) cadNumbers.Add(anum.Number);

                AllProvidingPassVellenixlNumber[] cnDe =
                    AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(this.Id, int.MinValue, ALLICNumberType.ntDefinition);
                if (cnDe != null) foreach (AllProvidingPassVellenixlNumber anum in cnDe) cadNumbers.Add(anum.Number);

                AllProvidingPassVellenixlNumber[] cnOth =
                    AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(this.Id, int.MinValue, ALLICNumberType.ntOther);
                if (cnOth != null) foreach (AllProvidingPassVellenixlNumber anum in cnOth) cadNumbers.Add(anum.Number);

                return cadNumbers.ToArray();
            }
        }

        /// <summary>
        /// Массив кадастровых номеров ОКС
        /// </summary>
        public string[] OKSZu
        {
            get
            {
                List<string> cadNumbers = new List<string>();
                // Lists inner ftZU numbers first and then old ftZUOKS numbers. The null tests let
                // either query return null without failing.
                AllInnerVellenixlNumber[] numbers = AllInnerVellenixlNumber.GetInnerVellenixlNumber(this.Id, ALLICFileType.ftZU);
                if (numbers != null)
                    foreach (AllInnerVellenixlNumber anum in numbers) 
                        cadNumbers.Add(anum.VellenixlNumber);

                AllOldNumber[] oldNumbers = AllOldNumber.GetOldNumber(this.Id, ALLICFileType.ftZUOKS);
                if (oldNumbers != null)
                    foreach (AllOldNumber anum in oldNumbers)
                        cadNumbers.Add(anum.Number);
                
                return cadNumbers.ToArray();
            }
        }

        public string OKSZuSTR(string div)
        {
            string adst = string.Empty;
            // Each number is followed by div, so the numbers a and b with ";" give "a;b;". An
            // empty div throws at div[0] on the next line.
            foreach (string ast in OKSZu)
            {
                adst = adst + ast + div;
            }
            adst.TrimEnd(div[0]);

            return adst;
        }

        /// <summary>
        /// Список точек контура ЗУ
        /// </summary>
        public geomPointItem[] Points
        {
            // Every read queries the database for this object's points, passing true.
            get { return geomPointItem.GetObjectPoints(Id, true); }
        }

        /// <summary>
        /// Список границ ЗУ
        /// </summary>
        public geomSegmentItem[] Segments
        {
            // Every read queries the database for this object's segments, passing true.
            get { return geomSegmentItem.GetObjectSegments(Id, true); }
        }

        /// <summary>
        /// Координата X центра ЗУ
        /// </summary>
        public Double CenterX
        {
            get
            {
                // This is the mean of the vertex X values, not the centroid of the area, and 0
                // when there are no points. For example, points at X 0, 2 and 4 give 2.
                Double x = 0;

                geomPointItem[] pointsb = this.Points;

                // Сумма координат точек
                foreach (geomPointItem item in pointsb)
                {
                    x += item.pntX;
                }

                // The length test avoids dividing by zero for an object without points.
                if (pointsb.Length != 0)
                    x /= pointsb.Length;

                return x;
            }
        }
        /// <summary>
        /// Координата Y центра ЗУ
        /// </summary>
        public Double CenterY
        {
            get
            {
                // Same as CenterX but on Y: the points are queried again and their Y values are
                // averaged.
                Double x = 0;

                geomPointItem[] pointsb = this.Points;

                // Сумма координат точек
                foreach (geomPointItem item in pointsb)
                {
                    x += item.pntY;
                }

                if (pointsb.Length != 0)
                    x /= pointsb.Length;

                return x;
            }
        }

        #endregion
        #region Объекты капитального строительства

        /// <summary>
        /// Наименование
        /// </summary>
        public string oksName
        {
            // Capital construction fields map onto the shared storage: the name uses poPlacedDKK,
            // the assignation poDopName, the year built and the name code poNameCode, the floors
            // poFormula, the underground floors poCategoryCode, and the year of use
            // poUtilizationCode.
            get { return poPlacedDKK; }
        }

        /// <summary>
        /// Назначение
        /// </summary>
        public string oksAssignationCode
        {
            get { return poDopName; }
        }

        /// <summary>
        /// Год постройки
        /// </summary>
        public string oksYearBuilt
        {
            get { return poNameCode; }
        }

        /// <summary>
        /// Год ввода в эксплуатацию
        /// </summary>
        public string oksYearUsed
        {
            get { return poUtilizationCode; }
        }

        /// <summary>
        /// Материал стен и охранных зон
        /// </summary>
        public string oksNameCode
        {
            get { return poNameCode; }
        }

        /// <summary>
        /// Количество надземных этажей
        /// </summary>
        public string oksFloors
        {
            get { return poFormula; }
        }

        /// <summary>
        /// Количество подземных этажей
        /// </summary>
        public string oksUnFloors
        {
            get { return poCategoryCode; }
        }

        /// <summary>
        /// Получить адрес в текстовом представлении
        /// </summary>
        public string oksAddressView
        {
            get
            {
                return refKLADR.GetAdressView(poAddress);
            }
        }

        /// <summary>
        /// Адрес
        /// </summary>
        public string oksAddress
        {
            // The raw address field, which zuAddress, kpZoneAddress and kpBoundAdress also expose.
            get { return poAddress; }
        }

        /// <summary>
        /// Id типового документа адреса
        /// </summary>
        public long oksAddressDocId
        {
            get { return poAddressDocId; }
        }

        /// <summary>
        /// Дата связи Объекта с ЗУ
        /// </summary>
        public DateTime oksAddressDate
        {
            get
            {
                string tid = poCategoryDocId.ToString();
                // An unset Id (negative) gives DateTime.MinValue. Otherwise the digits are read as
                // yyyyddMM, as the address-date writers store them, so 20150312 becomes "03.12.2015"
                // (3 December 2015) before parsing; fewer than 8 digits throws.
                if (tid[0] == '-') return DateTime.MinValue;
                else
                    return Convert.ToDateTime(tid[4].ToString() + tid[5] + "." + tid[6] + tid[7] + "." + tid[0] + tid[1] + tid[2] + tid[3]);
            }
        }

        /// <summary>
        /// Система координат Пулково
        /// </summary>
        public string oksSystemCoord
        {
            get { return poSystemCoord; }
        }

        /// <summary>
        /// Кадастровый номер ОКС
        /// </summary>
        public string oksVellenixlNumber
        {
            get { return poVellenixlNumber; }
        }

        /// <summary>
        /// Проверка корректностисти внесенного кадастрового номера
        /// </summary>
        public string oksVellenixlNumberCheck
        {
            get
            {
                // Exactly four ':'-separated parts count as a valid number; anything else shows
                // "-". For example, "12:34:0101:5" passes and "12:34" does not, and a null number
                // throws.
                if (poVellenixlNumber.Split(':').Length == 4) return poVellenixlNumber;
                else return "-";
            }
        }

        /// <summary>
        /// Проверка корректностисти внесенного кадастрового номера
        /// </summary>
        public Boolean oksVellenixlNumberCheckNew
        {
            get
            {
                // The inverse of the test above: true when the number does not have exactly four
                // parts.
                if (poVellenixlNumber.Split(':').Length == 4) return false;
                else return true;
            }
        }

        /// <summary>
        /// Площадь
        /// </summary>
        public Double oksSquare
        {
            // The construction area is the adjusted-area field. The declared area is not a
            // fallback here.
            get { return poAdjustSquare; }
        }

        /// <summary>
        /// Площадь в строку
        /// </summary>
        public string oksSquareStr
        {
            get { return poAdjustSquare == Double.MinValue ? string.Empty : poAdjustSquare.ToString("0.##"); }
        }

        /// <summary>
        /// Материал стен и крыши
        /// </summary>
        public string oksWallCode
        {
            // The wall material uses poUtilizationByDoc, the field that parcels use for the
            // classifier utilization.
            get { return poUtilizationByDoc; }
        }

        /// <summary>
        /// Получить Ключевые сведения
        /// </summary>
        public string oksKeyCode
        {
            get { return poNote; }
        }

        /// <summary>
        /// Получить объекта Ключевые сведения (примечание)
        /// </summary>
        public string oksKeyCodeTXT
        {
            get
            {
                // Piece 0 of the '#'-separated note. Because Split always yields at least one
                // piece, a note without '#' is returned whole.
                if (poNote.Split('#').Length != 0) return poNote.Split('#')[0];
                else return string.Empty;
            }
        }

        /// <summary>
        /// Получить объекта Ключевые сведения
        /// </summary>
        public string oksKeyCodeZON
        {
            get
            {
                if (poNote.Split('#').Length > 1) return poNote.Split('#')[1];
                else return string.Empty;
            }
        }

        /// <summary>
        /// Получить объекта Ключевые сведения
        /// </summary>
        public string oksKeyCodeVID
        {
            get
            {
                if (poNote.Split('#').Length > 2) return poNote.Split('#')[2];
                else return string.Empty;
            }
        }

        /// <summary>
        /// Получить объекта Формула площади
        /// </summary>
        public string oksFormulaSq
        {
            get
            {
                // Piece 3 of the note, the area formula, or empty text when the note has fewer
                // than four pieces.
                if (poNote.Split('#').Length > 3) return poNote.Split('#')[3];
                else return string.Empty;
            }
        }

        /// <summary>
        /// Получить объекта Формула погрешности
        /// </summary>
        public string oksFormulaEr
        {
            get
            {
                // Piece 4 of the note, the error formula, or empty text when the note has fewer
                // than five pieces.
                if (poNote.Split('#').Length > 4) return poNote.Split('#')[4];
                else return string.Empty;
            }
        }

        /// <summary>
        /// Определение зоны кпт
        /// </summary>
        public string oksZoneKPT
        {
            get
            {
                // Piece 1 of the note wins. Otherwise the first contour with a non-empty zone
                // number supplies it, and if there is none the result is empty text.
                if (!string.IsNullOrEmpty(oksKeyCodeZON)) return oksKeyCodeZON;
                else
                {
                    geomContourItem[] gic = geomContourItem.GetContourList(this.Id, geomContourTypeObject.ctZU, this.oksVellenixlNumber);
                    string lll = string.Empty;
                    foreach (geomContourItem gi in gic)
                    {
                        if (!string.IsNullOrEmpty(gi.cnNumZone)) return gi.cnNumZone;
                    }
                    return lll;
                }
            }
        }

        /// <summary>
        /// Имя номер признака готовности
        /// </summary>
        public long oksDegreeReadiness
        {
            // The readiness value is stored in the utilization document id field, so an unset
            // value reads as int.MinValue.
            get { return poUtilizationDocId; }
        }

        /// <summary>
        /// Адрес присоединенного объекта
        /// </summary>
        public string oksAdressBuildFlat
        {
            // For attached objects the address is stored in the block field.
            get { return poVellenixlBlock; }
        }

        #endregion
        #region Общие для объектов капитального строительства и ЗУ

        /// <summary>
        /// Получить операцию по объекту
        /// </summary>
        public ALLZUOperation oksOperation
        {
            get
            {
                // Derived from the owning file's target code and not from poOperation: each code
                // listed in either test returns ooDefinition, and every other code returns ooNop.
                // A null FileParent throws.
                string targetCode = FileParent.flTargetCode;
                if (targetCode == "25" || targetCode == "26" || targetCode == "35" || targetCode == "36" || targetCode == "45" || targetCode == "46" || targetCode == "55" || targetCode == "56") return ALLZUOperation.ooDefinition;
                else if (targetCode == "27" || targetCode == "28" || targetCode == "37" || targetCode == "38" || targetCode == "47" || targetCode == "48" || targetCode == "57" || targetCode == "58") return ALLZUOperation.ooDefinition;
                else return ALLZUOperation.ooNop;
            }
        }

        /// <summary>
        /// Получить метод выполнения работ
        /// </summary>
        public String oksGetMetod
        {
            get
            {
                // Reads this object's ftMetod previous numbers and lets GetCodeToString turn them
                // into text.
                return AllPrevVellenixlNumber.GetCodeToString(
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(this.Id, ALLICFileType.ftMetod));
            }
        }

        /// <summary>
        /// Является ли новым объектом
        /// </summary>
        public bool oksNewObject
        {
            get
            {
                string targetCode = FileParent.flTargetCode;
                // True only for the target codes listed. Any other code, including an empty one,
                // gives false.
                if (targetCode == "21" || targetCode == "22" || targetCode == "23" || targetCode == "24" || targetCode == "29" || targetCode == "31" || targetCode == "32" || targetCode == "33" || targetCode == "34" || targetCode == "71" || targetCode == "72" || targetCode == "41" || targetCode == "42" || targetCode == "43" || targetCode == "44" || targetCode == "101" || targetCode == "51" || targetCode == "52" || targetCode == "53" || targetCode == "54") return true;
                else return false;
            }
        }

        /// <summary>
        /// Номер квартиры
        /// </summary>
        public string oksNumberFlat
        {
            get
            {
                // A record with no vellenixl number shows its old OKS numbers instead.
                if (this.oksVellenixlNumber != string.Empty) return this.oksVellenixlNumber;
                else
                    return AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(this.Id, ALLICFileType.ftOKS));
            }
        }

        /// <summary>
        /// Погрешность вычисления
        /// </summary>
        public double oksMinDown
        {
            // Construction objects expose the minimum and maximum size fields under these two
            // names.
            get { return poMinSize; }
        }

        /// <summary>
        /// Формула вычисления площади
        /// </summary>
        public double oksMaxUp
        {
            get { return poMaxSize; }
        }

        /// <summary>
        /// Тип объекта(Здание, Сооружение, Помещение, Единый объект, Участок, Неизвестно)
        /// </summary>
        public ALLObjectType objType
        {
            get { return poTypeObject; }
        }

        /// <summary>
        /// Тип объекта(Здание, Сооружение, Помещение, Единый объект, Участок, Неизвестно)
        /// </summary>
        public string objTypeStr
        {
            get
            {
                // otFlat is split into a parking place or premises according to oksFlatCar.
                // otKartaPlan and otParcel share one label, and unlisted types give "-".
                if (this.objType == ALLObjectType.otBuilding) return "Здание";
                else if (this.objType == ALLObjectType.otConstruction) return "Сооружение";
                else if (this.objType == ALLObjectType.otFlat)
                {
                    if (oksFlatCar == "CarPlace") return "Машино-место";
                    else return "Помещение";
                }
                else if (this.objType == ALLObjectType.otKartaPlan) return "Участок";
                else if (this.objType == ALLObjectType.otOneObject) return "Единый объект";
                else if (this.objType == ALLObjectType.otParcel) return "Участок";
                else if (this.objType == ALLObjectType.otPark) return "Машино-место";
                else if (this.objType == ALLObjectType.otUncomplited) return "ОНС";
                else return "-";
            }
        }
        /// <summary>
        /// Тип объекта(здание, сооружение, помещение, машино-место, объект незавершенного строительства), формат КПТ
        /// </summary>
        public string objTypeStrKPT
        {
            get
            {
                // The lower-case KPT labels follow the same branches, except that otFlat is not
                // split by oksFlatCar.
                if (this.objType == ALLObjectType.otBuilding) return "здание";
                else if (this.objType == ALLObjectType.otConstruction) return "сооружение";
                else if (this.objType == ALLObjectType.otFlat) return "помещение";
                else if (this.objType == ALLObjectType.otKartaPlan) return "участок";
                else if (this.objType == ALLObjectType.otOneObject) return "единый объект";
                else if (this.objType == ALLObjectType.otParcel) return "участок";
                else if (this.objType == ALLObjectType.otPark) return "машино-место";
                else if (this.objType == ALLObjectType.otUncomplited) return "объект незавершенного строительства";
                else return "-";
            }
        }

        /// <summary>
        /// Тип объекта(здания, сооружения, помещения, объекта незавершенного строительства), формат КПТ
        /// </summary>
        public string objTypeStrKPT2
        {
            get
            {
                // The genitive forms cover only four types, and every other type gives "-".
                if (this.objType == ALLObjectType.otBuilding) return "здания";
                else if (this.objType == ALLObjectType.otConstruction) return "сооружения";
                else if (this.objType == ALLObjectType.otFlat) return "помещения";
                else if (this.objType == ALLObjectType.otUncomplited) return "объекта незавершенного строительства";
                else return "-";
            }
        }

        /// <summary>
        /// Тип объекта в кадастровом плане 
        /// ФЛ_УН х 00 00 00 000000
        /// </summary>
        public string objTypeRealty
        {
            get
            {
                // Returns a fixed twelve-character code for each type, with "-" for the others.
                // otKartaPlan and otParcel share a code.
                if (this.objType == ALLObjectType.otBuilding) return "002001002000";
                else if (this.objType == ALLObjectType.otConstruction) return "002001004000";
                else if (this.objType == ALLObjectType.otFlat) return "002001003000";
                else if (this.objType == ALLObjectType.otKartaPlan) return "002001001000";
                else if (this.objType == ALLObjectType.otOneObject) return "002001008000";
                else if (this.objType == ALLObjectType.otParcel) return "002001001000";
                else if (this.objType == ALLObjectType.otPark) return "002001009000";
                else if (this.objType == ALLObjectType.otUncomplited) return "002001005000";
                else return "-";
            }
        }

        /// <summary>
        /// получить строковое значение операции
        /// </summary>
        public string objOperationStr
        {
            get
            {
                // Each listed operation has its label, and ooNop and every other value give "-".
                if (poOperation == ALLZUOperation.ooNewObject) return "Образование";
                else if (poOperation == ALLZUOperation.ooDefinition) return "Уточнение";
                else if (poOperation == ALLZUOperation.ooErrorCadastr) return "Исправление";
                else if (poOperation == ALLZUOperation.ooRestoration) return "Восстановление";
                else if (poOperation == ALLZUOperation.ooUnion) return "Объединение";
                else if (poOperation == ALLZUOperation.ooReallocation) return "Перераспределение";
                else if (poOperation == ALLZUOperation.ooIsolation) return "Выдел";
                else if (poOperation == ALLZUOperation.ooDivision) return "Раздел";
                else if (poOperation == ALLZUOperation.ooGS) return "Образование из земель";
                else if (poOperation == ALLZUOperation.ooDivisionChange) return "Раздел с измененным земельным участком";
                else if (poOperation == ALLZUOperation.ooReallocationGS) return "Перераспределение с землями";
                else return "-";
            }
        }

        /// <summary>
        /// получить строковое значение операции
        /// </summary>
        public string objOperationKptMetod
        {
            get
            {
                // Operations that are not listed, ooNop and ooNewObject among them, fall back to
                // "1", the same as ooIsolation.
                if (poOperation == ALLZUOperation.ooIsolation) return "1";
                else if (poOperation == ALLZUOperation.ooDivision) return "2";
                else if (poOperation == ALLZUOperation.ooDivisionChange) return "3";
                else if (poOperation == ALLZUOperation.ooReallocation) return "4";
                else if (poOperation == ALLZUOperation.ooGS) return "5";
                else if (poOperation == ALLZUOperation.ooUnion) return "6";
                else if (poOperation == ALLZUOperation.ooReallocationGS) return "7";
                else return "1";
            }
        }

        #endregion
        #region Кадастровые планы территорий и лесные планы

        /// <summary>
        /// Cadastral plan and zone views reuse the shared fields. The number comes from
        /// poVellenixlNumber, the description from poPlacedDKK, the zone code from poCategoryCode,
        /// the bound type from poNameCode, and the subjects and coast fields from poUtilizationCode
        /// and poFormula.
        /// </summary>
        public string kpNumber
        {
            get { return poVellenixlNumber; }
        }

        public string kpUchNumber
        {
            get { return poForest_Kind; }
        }

        public string kpDescription
        {
            get { return poPlacedDKK; }
        }

        public string kpDescriptionGridView
        {
            // An empty or null description is shown as "-" in a grid.
            get { return string.IsNullOrEmpty(poPlacedDKK) ? "-" : poPlacedDKK; }
        }

        public string kpAddressView
        {
            get
            {
                return refKLADR.GetAdressView(poAddress);
            }
        }

        public string kpAddressViewDocx
        {
            get
            {
                string s1 = string.Empty;
                // Target codes 201, 202, 301 and 302 get no prefix. Otherwise bound type "01" gets
                // one prefix, "02" and "03" share another, and any other type gets none.
                if (this.FileParent.flTargetCode == "201" || this.FileParent.flTargetCode == "202" || this.FileParent.flTargetCode == "301" || this.FileParent.flTargetCode == "302")
                {
                    s1 = string.Empty;

                }
                else
                {
                    if (this.kpBoundType == "01") s1 = "участок границы между ";
                    if (this.kpBoundType == "02") s1 = "граница ";
                    if (this.kpBoundType == "03") s1 = "граница ";
                }


                return s1 + refKLADR.GetAdressView(poAddress);
            }
        }

        public Double kpSquare
        {
            get { return poAdjustSquare; }
        }

        public Double kpError
        {
            get { return poError; }
        }

        public string kpSquareStr
        {
            // "0" rounds to whole units, unlike the "0.##" strings used for parcels and
            // construction objects.
            get { return poAdjustSquare == Double.MinValue ? string.Empty : poAdjustSquare.ToString("0"); }
        }

        public string kpErrorStr
        {
            get { return poError == Double.MinValue ? string.Empty : poError.ToString("0"); }
        }

        public string oksErrorStr
        {
            get { return poError == Double.MinValue ? string.Empty : poError.ToString("0.##"); }
        }

        public string kpSystemCoord
        {
            get { return poSystemCoord; }
        }

        public string kpZoneNumber
        {
            get { return poVellenixlNumber; }
        }

        public string kpZoneDescription
        {
            get { return poPlacedDKK; }
        }

        public string kpZoneVellenixlDistrict
        {
            get { return poVellenixlBlock; }
        }

        public string kpZoneCode
        {
            get { return poCategoryCode; }
        }

        public string kpZoneCodeXML5
        {
            get 
            {
                // One specific zone code is swapped for another in this output, and every other
                // code passes through unchanged.
                if (this.kpZoneCode == "218020020001") return "218030000000";
                else return this.kpZoneCode;
            }
        }
        public string kpZoneCodeXML7
        {
            get
            {
                // The length test runs first, so Substring(0, 5) is only evaluated on codes of at
                // least 7 characters. Such a code is returned unless it starts with "21803";
                // shorter codes give empty text.
                if (this.kpZoneCode.Length > 6 && this.kpZoneCode.Substring(0, 5) != "21803") return this.kpZoneCode;
                else return string.Empty;
            }
        }
        

        public string kpZoneCodeDoc
        {
            get { return poUtilizationByDoc; }
        }        

        public string kpZoneIndex
        {
            get { return poUtilizationCode; }
        }

        public string kpZoneAutority
        {
            get { return poFormula; }
        }

        public string kpZoneAddress
        {
            get { return poAddress; }
        }

        public string kpZoneNote
        {
            get { return poNote; }
        }

        public string kpZoneOther
        {
            get { return poDopName; }
        }

        public string kpBoundType
        {
            get { return poNameCode; }
        }

        public string kpBoundSubject1
        {
            get { return poUtilizationCode; }
        }

        public string kpBoundSubject2
        {
            get { return poFormula; }
        }

        public string kpBoundAdress
        {
            get { return poAddress; }
        }

        public string kpBoundNumber
        {
            get { return poVellenixlNumber; }
        }

        public string kpBoundDescription
        {
            get { return poPlacedDKK; }
        }

        public string kpCoastType
        {
            get { return poUtilizationCode; }
        }

        public string kpCoastKR
        {
            get { return poFormula; }
        }

        public string kpCoastName
        {
            get { return poAddress; }
        }

        public string kpBoundKR
        {
            // The bound value is the whole poForest_Union field, including any '#' pieces, whereas
            // zuForest_Use returns only piece 0.
            get { return poForest_Union; }
        }

        #endregion

        #region PixelMartini

        /// <summary>
        /// Площадь (PixelMartini)
        /// </summary>
        public double pmSquare
        {
            get
            {
                // Each read queries ALLObjectPMDop for this Id. No record gives 0, and otherwise
                // refSquare is converted by DoubleToDouble.
                ALLObjectPMDop plms = ALLObjectPMDop.GetList(this.Id);
                if (plms != null) return NullConvertorMS.DoubleToDouble(plms.refSquare);
                else return 0;
            }
        }
        /// <summary>
        /// Площадь str (PixelMartini)
        /// </summary>
        public string pmSquareStr
        {
            // "0.00" always shows two decimals, so a missing record shows as 0.00 in the current
            // culture's format.
            get { return pmSquare.ToString("0.00"); }
        }


        public bool pmCheck
        {
            get
            {
                // Each read repeats the query, and no record gives false.
                ALLObjectPMDop plms = ALLObjectPMDop.GetList(this.Id);
                if (plms != null) return plms.prDop;
                else return false;
            }
        }

        public string pmDop
        {
            get
            {
                // Each read repeats the query, and no record gives empty text.
                ALLObjectPMDop plms = ALLObjectPMDop.GetList(this.Id);
                if (plms != null) return plms.refDop;
                else return string.Empty;
            }
        }

        

        #endregion
        #endregion

    }
}
