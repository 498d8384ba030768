/*
 * Holds one object of a request and moves it between the database and memory through stored
 * procedures. Reading goes through the SqlDataReader constructor, which ObjectGetItem and
 * ObjectGetItems call once per row. ObjectAdd and ObjectAddSmall run an insert procedure and then
 * build the instance from their own arguments plus the returned id. ObjectUpdate and
 * ObjectUpdateSmall write first and only then copy the new values into the fields, and every
 * constructor and update rebuilds Location from db_location. The static Get...Desc helpers turn
 * the pipe-separated strings in ChParts, ChOther and ParcelVellenixlNumber into display text, and
 * GetOut counts a request's objects by Obj_Kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using kiCommonType;

namespace xmlType
{
    /// <summary>
    ///  класс описывает объект запроса
    /// </summary>
    public class reqObjectItem
    {
        /// <summary>
        /// Key of the owning request. ObjectGetItems sends it to reqObjectGets and the add methods
        /// send it to reqObjectAdd. Neither update method sends or changes it.
        /// </summary>
        public long Id_Request;
        /// <summary>
        /// Key of this object row. ObjectUpdate, ObjectUpdateSmall and the instance ObjectDelete
        /// all target the row by this value, so it must come from the database, either from the
        /// reader or from the output parameter of reqObjectAdd.
        /// </summary>
        public long Id_Object;
        /// <summary>
        /// Written as an int through a cast and read back by casting the column's int to the enum.
        /// Its numeric values therefore have to match the ones stored in the ObjectType column.
        /// </summary>
        public reqObjectType ObjectType;
        /// <summary>
        /// Raw location text as stored. It is kept next to Location so that each update can take
        /// the new string and parse Location again from it.
        /// </summary>
        private string db_location; // описание местоположения
        public string Obj_Kind; // вид объекта по перечислителю
        public string KN;
        /// <summary>
        /// Parsed form of db_location. ToString returns this object's own text.
        /// </summary>
        public reqLocationItem Location;
        /// <summary>
        /// Almost all Ch flags are sent to the procedures as Int 1 or 0 and read back through
        /// NullConvertorMS.DBToBoolean. Adding a flag means touching both constructors,
        /// ObjectUpdate, ObjectAdd and ObjectAddSmall.
        /// </summary>
        public bool ChArea;
        public bool ChCategories;
        public bool ChPermittedUse;
        public string ChPermittedUseText;
        public bool ChAddress;
        public bool ChLocation;
        public bool ChHiredHouse;
        public bool ChDecHiredHouse;
        /// <summary>
        /// Pipe-separated entries. GetPartsDesc reads the code before the first '#' of each entry,
        /// and GetHarDesc reads the text before ' -&gt; ' or '#'.
        /// </summary>
        public string ChParts; // строка с номерами многоконтурных частей для ликвидации
        /// <summary>
        /// Pipe-separated. GetOtherDesc only swaps each '|' for ', ' and does no further parsing.
        /// </summary>
        public string ChOther; // список уточняемых характеристик
        public bool ChAssignation;
        public bool ChLevel;
        public bool ChWall;
        public bool ChName;
        /// <summary>
        /// строка с кадастровыми номерами ЗУ
        /// </summary>
        public string ParcelVellenixlNumber;
        
        public bool ChCharacteristic;
        public bool ChReadiness;
        public bool ChParentVellenixlNumber;
        public bool ChTypeAccommodations;
        public bool ChAddressOwner;
        public bool ChEmailAddressOwner;

        /// <summary>
        /// Only the location text is shown. KN, kind and the flags do not appear in the result.
        /// </summary>
        public override string ToString()
        {
            return Location.ToString();
        }

        /// <summary>
        /// Counts the entries of a pipe-separated list by the code before the first '#'. Codes
        /// '01', '02' and '03' go to the three counters, while other codes and entries without '#'
        /// are ignored. For example, "01#a|02#b|01#c|x" gives Новые:2; Изменяемые:1;
        /// Ликвидируемые:0. The argument must not be null, since Split is called on it directly.
        /// </summary>
        public static string GetPartsDesc(string parts)
        {
            string res = string.Empty;
            // получим строку перечня изменяемых частей ОКС
            string[] items = parts.Split('|');
            // All counters start at zero, so an empty string gives all three counts as 0.
            // Splitting "" yields one empty item, which has no '#' and is skipped.
            int NewCount = 0;
            int EditCount = 0;
            int DelCount = 0;
            foreach (string item in items)
            {
                // An entry needs at least two pieces after splitting, which means it must contain
                // a '#' to be counted.
                string[] spl = item.Split('#');
                if (spl.Length > 1)
                {
                    // Codes are compared as whole strings with no trimming, so '1#x' or ' 01#x' is
                    // counted nowhere.
                    if (spl[0] == "01") NewCount++;
                    if (spl[0] == "02") EditCount++;
                    if (spl[0] == "03") DelCount++;
                }
            }
            return "Новые:" + NewCount.ToString() + "; Изменяемые:" + EditCount.ToString() + "; Ликвидируемые:" + DelCount.ToString();
        }

        /// <summary>
        /// получает строковое описание ОКС для ликвидации
        /// </summary>
        /// <param name="parts">строковое описание ОКС из хранилища</param>
        /// <returns></returns>
        public static string GetHarDesc(string parts)
        {
            string res = string.Empty;
            // Each pipe-separated entry is handled on its own. The input must not be null.
            string[] items = parts.Split('|');
            foreach (string item in items)
            {
                // ' -> ' is folded into '#' so that either separator ends the name. Only the text
                // before the first separator is kept.
                string tmp = item.Replace(" -> ", "#");
                string[] spl = tmp.Split('#');
                // Entries with no separator at all are dropped from the result.
                if (spl.Length > 1)
                {
                    res += spl[0] + ", ";
                }
            }

            // Strips the trailing ', ' left by the loop. For example, 'A -> x|B#y|C' builds 'A, B,
            // ' and returns 'A, B'. Input with no usable entry returns an empty string.
            return res.TrimEnd(' ').TrimEnd(',');
        }

        /// <summary>
        /// получает строковое представление уточняемых характеристик объекта
        /// </summary>
        /// <param name="other">строка из хранилища</param>
        /// <returns></returns>
        public static string GetOtherDesc(string other)
        {
            string res = string.Empty;
            // The input is not split, so 'a||b' becomes 'a, , b' with the empty piece kept. Null
            // input throws.
            res = other.Replace("|", ", ");
            return res;
        }

        /// <summary>
        /// Applies the same pipe-to-comma replacement as GetOtherDesc to the ParcelVellenixlNumber
        /// list. Null input throws.
        /// </summary>
        public static string GetParcelVellenixlNumberDesc(string numbers)
        {
            string res = string.Empty;
            res = numbers.Replace("|", ", ");
            return res;
        }

        /// <summary>
        /// The instance wrappers pass the stored field to the static helper of the same name.
        /// GetHarDesc and GetPartsDesc both read ChParts, each in its own way.
        /// </summary>
        public string GetHarDesc()
        {
            return GetHarDesc(ChParts);
        }

        public string GetPartsDesc()
        {
            return GetPartsDesc(ChParts);
        }

        public string GetOtherDesc()
        {
            return GetOtherDesc(ChOther);
        }

        public string GetParcelVellenixlNumberDesc()
        {
            return GetParcelVellenixlNumberDesc(ParcelVellenixlNumber);
        }

        /// <summary>
        /// Builds an object from values already known, without touching the database. ObjectAdd and
        /// ObjectAddSmall use it after their insert. Arguments must follow this order exactly: many
        /// neighbouring parameters share the type bool or string, so a swap compiles without error
        /// and silently puts values in the wrong fields.
        /// </summary>
        public reqObjectItem(long id_Request, long id_Object, reqObjectType objectType, string obj_Kind, string location,
            string kn, bool chArea, bool chCategories, bool chPermittedUse,
            string chPermittedUseText, bool chAddress, bool chLocation,
            bool chHiredHouse, bool chDecHiredHouse, string chParts, string chOther,
            bool chAssignation, bool chLevel, bool chWall, bool chName, string parcelVellenixlNumber,
            bool chCharacteristic, bool chReadiness, bool chParentVellenixlNumber, bool chTypeAccommodations,
            bool chAddressOwner, bool chEmailAddressOwner)
        {
            Id_Request = id_Request;
            Id_Object = id_Object;
            Obj_Kind = obj_Kind;
            ObjectType = objectType;
            db_location = location;
            // Location is parsed from the raw string here. Any later change to db_location needs
            // the same rebuild, as the update methods do.
            Location = new reqLocationItem(db_location);
            KN = kn;
            ChArea = chArea;
            ChCategories = chCategories;
            ChPermittedUse = chPermittedUse;
            ChPermittedUseText = chPermittedUseText;
            ChAddress = chAddress;
            ChLocation = chLocation;
            ChHiredHouse = chHiredHouse;
            ChDecHiredHouse = chDecHiredHouse;
            ChParts = chParts;
            ChOther = chOther;
            ChAssignation = chAssignation;
            ChLevel = chLevel;
            ChWall = chWall;
            ChName = chName;
            ParcelVellenixlNumber = parcelVellenixlNumber;
            ChCharacteristic = chCharacteristic;
            ChReadiness = chReadiness;
            ChParentVellenixlNumber = chParentVellenixlNumber;
            ChTypeAccommodations = chTypeAccommodations;
            ChAddressOwner = chAddressOwner;
            ChEmailAddressOwner = chEmailAddressOwner;
        }

        /// <summary>
        /// Maps the reader's current row by column name. The caller must already have called Read
        /// and keeps ownership of the reader. Every column named here must be in the procedure's
        /// result set, or the indexer throws.
        /// </summary>
        public reqObjectItem(SqlDataReader r)
        {
            // The id columns go through Convert.ToInt64 rather than NullConvertorMS, so a DBNull
            // in either of them throws InvalidCastException.
            Id_Request = Convert.ToInt64(r["Id_Request"]);
            Id_Object = Convert.ToInt64(r["Id_Object"]);
            // The int is cast straight to the enum. A number with no named member still produces
            // an enum value rather than an error.
            ObjectType = (reqObjectType)NullConvertorMS.DBToInt(r["ObjectType"]);
            Obj_Kind = NullConvertorMS.ToString(r["Obj_Kind"]);
            db_location = NullConvertorMS.ToString(r["location"]);
            // Location is parsed from the same string that was just stored in db_location, keeping
            // the two in step.
            Location = new reqLocationItem(db_location);
            KN = NullConvertorMS.ToString(r["KN"]);
            ChArea = NullConvertorMS.DBToBoolean(r["ChArea"]);
            ChCategories = NullConvertorMS.DBToBoolean(r["ChCategories"]);
            ChPermittedUse = NullConvertorMS.DBToBoolean(r["ChPermittedUse"]);
            ChPermittedUseText = NullConvertorMS.ToString(r["ChPermittedUseText"]);
            ChAddress = NullConvertorMS.DBToBoolean(r["ChAddress"]);
            ChLocation = NullConvertorMS.DBToBoolean(r["ChLocation"]);
            ChHiredHouse = NullConvertorMS.DBToBoolean(r["ChHiredHouse"]);
            ChDecHiredHouse = NullConvertorMS.DBToBoolean(r["ChDecHiredHouse"]);
            // ChParts and ChOther keep the raw stored strings. Decoding happens only in the
            // Get...Desc helpers.
            ChParts = NullConvertorMS.ToString(r["ChParts"]);
            ChOther = NullConvertorMS.ToString(r["ChOther"]);
            ChAssignation = NullConvertorMS.DBToBoolean(r["ChAssignation"]);
            ChLevel = NullConvertorMS.DBToBoolean(r["ChLevel"]);
            ChWall = NullConvertorMS.DBToBoolean(r["ChWall"]);
            ChName = NullConvertorMS.DBToBoolean(r["ChName"]);
            ParcelVellenixlNumber = NullConvertorMS.ToString(r["ParcelVellenixlNumber"]);
            ChCharacteristic = NullConvertorMS.DBToBoolean(r["ChCharacteristic"]);
            ChReadiness = NullConvertorMS.DBToBoolean(r["ChReadiness"]);
            ChParentVellenixlNumber = NullConvertorMS.DBToBoolean(r["ChParentVellenixlNumber"]);
            ChTypeAccommodations = NullConvertorMS.DBToBoolean(r["ChTypeAccommodations"]);
            ChAddressOwner = NullConvertorMS.DBToBoolean(r["ChAddressOwner"]);
            ChEmailAddressOwner = NullConvertorMS.DBToBoolean(r["ChEmailAddressOwner"]);
        }

        /// <summary>
        /// Runs reqObjectGet for one id and builds an object from each returned row. If several
        /// rows come back, the last one wins; if none come back, the result is null.
        /// </summary>
        public static reqObjectItem ObjectGetItem(long id_Object)
        {
            reqObjectItem st = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqObjectGet";
            cmd.Parameters.Add("@id_Object", SqlDbType.BigInt).Value = id_Object;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                st = new reqObjectItem(r);
            }
            r.Close();
            return st;
        }

        /// <summary>
        /// Loads every object of a request through reqObjectGets, in result-set order. An empty
        /// result gives an empty array, not null.
        /// </summary>
        public static reqObjectItem[] ObjectGetItems(long id_Request)
        {
            List<reqObjectItem> res = new List<reqObjectItem>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqObjectGets";
            cmd.Parameters.Add("@id_Request", SqlDbType.BigInt).Value = id_Request;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                // Each row becomes a separate instance through the reader constructor.
                res.Add(new reqObjectItem(r));
            }
            r.Close();
            return res.ToArray();
        }

        /// <summary>
        /// Writes all fields through reqObjectUpdate for the row Id_Object, then copies the same
        /// arguments into this instance. Id_Request is not sent and stays as it was. The return
        /// value is always true; a failing call surfaces as an exception from ExecuteNonQuery
        /// before any field changes.
        /// </summary>
        public bool ObjectUpdate(reqObjectType objectType, string obj_Kind, string location, string kn, bool chArea,
            bool chCategories, bool chPermittedUse, string chPermittedUseText, bool chAddress, bool chLocation,
            bool chHiredHouse, bool chDecHiredHouse, string chParts, string chOther, bool chAssignation, 
            bool chLevel, bool chWall, bool chName, string parcelVellenixlNumber, bool chCharacteristic,
            bool chReadiness, bool chParentVellenixlNumber, bool chTypeAccommodations, bool chAddressOwner, bool chEmailAddressOwner)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqObjectUpdate";
            cmd.Parameters.Add("@id_Object", SqlDbType.BigInt).Value = Id_Object;
            cmd.Parameters.Add("@objectType", SqlDbType.Int).Value = (int)objectType;
            cmd.Parameters.Add("@location", SqlDbType.NVarChar).Value = location;
            cmd.Parameters.Add("@obj_Kind", SqlDbType.NVarChar).Value = obj_Kind;
            cmd.Parameters.Add("@KN", SqlDbType.NVarChar).Value = kn;
            // Booleans are sent as 1 or 0 to match the Int parameter type.
            cmd.Parameters.Add("@ChArea", SqlDbType.Int).Value = chArea ? 1 : 0;
            cmd.Parameters.Add("@ChCategories", SqlDbType.Int).Value = chCategories ? 1 : 0;
            cmd.Parameters.Add("@ChPermittedUse", SqlDbType.Int).Value = chPermittedUse ? 1 : 0;
            cmd.Parameters.Add("@ChPermittedUseText", SqlDbType.NVarChar).Value = chPermittedUseText;
            cmd.Parameters.Add("@ChAddress", SqlDbType.Int).Value = chAddress ? 1 : 0;
            cmd.Parameters.Add("@ChLocation", SqlDbType.Int).Value = chLocation ? 1 : 0;
            cmd.Parameters.Add("@ChHiredHouse", SqlDbType.Int).Value = chHiredHouse ? 1 : 0;
            cmd.Parameters.Add("@ChDecHiredHouse", SqlDbType.Int).Value = chDecHiredHouse ? 1 : 0;
            cmd.Parameters.Add("@ChParts", SqlDbType.NVarChar).Value = chParts;
            cmd.Parameters.Add("@ChOther", SqlDbType.NVarChar).Value = chOther;
            cmd.Parameters.Add("@ChAssignation", SqlDbType.Int).Value = chAssignation ? 1 :0;
            cmd.Parameters.Add("@ChLevel", SqlDbType.Int).Value = chLevel ? 1 : 0;
            cmd.Parameters.Add("@ChWall", SqlDbType.Int).Value = chWall ? 1 : 0;
            cmd.Parameters.Add("@ChName", SqlDbType.Int).Value = chName ? 1 : 0;
            cmd.Parameters.Add("@ParcelVellenixlNumber", SqlDbType.NVarChar).Value = parcelVellenixlNumber;
            cmd.Parameters.Add("@ChCharacteristic", SqlDbType.Int).Value = (chCharacteristic)? 1: 0;
            cmd.Parameters.Add("@ChReadiness", SqlDbType.Int).Value = (chReadiness)? 1 : 0;
            cmd.Parameters.Add("@ChParentVellenixlNumber", SqlDbType.Int).Value = chParentVellenixlNumber;
            cmd.Parameters.Add("@ChTypeAccommodations", SqlDbType.Int).Value = (chTypeAccommodations) ? 1 : 0;
            cmd.Parameters.Add("@ChAddressOwner", SqlDbType.Int).Value = (chAddressOwner) ? 1 : 0;
            cmd.Parameters.Add("@ChEmailAddressOwner", SqlDbType.Int).Value = (chEmailAddressOwner) ? 1 : 0;
            cmd.ExecuteNonQuery();
            // Reached only if the procedure ran without an exception, so the fields in memory
            // mirror what was just sent.
            Obj_Kind = obj_Kind;
            db_location = location;
            ObjectType = objectType;
            // Location must be rebuilt here, because it was parsed from the old db_location.
            Location = new reqLocationItem(db_location);
            KN = kn;
            ChArea = chArea;
            ChCategories = chCategories;
            ChPermittedUse = chPermittedUse;
            ChPermittedUseText = chPermittedUseText;
            ChAddress = chAddress;
            ChLocation = chLocation;
            ChHiredHouse = chHiredHouse;
            ChDecHiredHouse = chDecHiredHouse;
            ChParts = chParts;
            ChOther = chOther;
            ChAssignation = chAssignation;
            ChLevel = chLevel;
            ChWall = chWall;
            ChName = chName;
            ParcelVellenixlNumber = parcelVellenixlNumber;
            ChCharacteristic = chCharacteristic;
            ChReadiness = chReadiness;
            ChParentVellenixlNumber = chParentVellenixlNumber;
            ChTypeAccommodations = chTypeAccommodations;
            ChAddressOwner = chAddressOwner;
            ChEmailAddressOwner = chEmailAddressOwner;
            return true;
        }

        /// <summary>
        /// обновляет в хранилище основные записи по объекту
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="obj_Kind"></param>
        /// <param name="kn"></param>
        /// <returns></returns>
        public bool ObjectUpdateSmall(reqObjectType objectType, string obj_Kind, string location, string kn)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Sends only type, location, kind and KN. The Ch fields, ChParts, ChOther and
            // ParcelVellenixlNumber are neither sent nor changed in memory.
            cmd.CommandText = "reqObjectUpdateSmall";
            cmd.Parameters.Add("@id_Object", SqlDbType.BigInt).Value = Id_Object;
            cmd.Parameters.Add("@objectType", SqlDbType.Int).Value = (int)objectType;
            cmd.Parameters.Add("@location", SqlDbType.NVarChar).Value = location;
            cmd.Parameters.Add("@obj_Kind", SqlDbType.NVarChar).Value = obj_Kind;
            cmd.Parameters.Add("@KN", SqlDbType.NVarChar).Value = kn;
            cmd.ExecuteNonQuery();
            Obj_Kind = obj_Kind;
            db_location = location;
            ObjectType = objectType;
            // Rebuilds Location the same way as ObjectUpdate does.
            Location = new reqLocationItem(db_location);
            KN = kn;
            return true;
        }

        /// <summary>
        /// Inserts a new row through reqObjectAdd and returns a new instance built from the
        /// arguments and the generated id. Nothing is read back, so the returned fields are the
        /// arguments as passed, not values loaded from the database.
        /// </summary>
        public static reqObjectItem ObjectAdd(long id_Request, reqObjectType objectType, string obj_Kind,
            string location, string kn,
            bool chArea, bool chCategories, bool chPermittedUse, string chPermittedUseText,
            bool chAddress, bool chLocation, bool chHiredHouse, bool chDecHiredHouse, string chParts, string chOther,
            bool chAssignation, bool chLevel, bool chWall, bool chName, string parcelVellenixlNumber,
            bool chCharacteristic,
            bool chReadiness, bool chParentVellenixlNumber, bool chTypeAccommodations, bool chAddressOwner, bool chEmailAddressOwner)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqObjectAdd";
            cmd.Parameters.Add("@id_Request", SqlDbType.BigInt).Value = id_Request;
            cmd.Parameters.Add("@objectType", SqlDbType.BigInt).Value = (int)objectType;
            cmd.Parameters.Add("@location", SqlDbType.NVarChar).Value = location;
            cmd.Parameters.Add("@obj_Kind", SqlDbType.NVarChar).Value = obj_Kind;
            cmd.Parameters.Add("@KN", SqlDbType.NVarChar).Value = kn;
            cmd.Parameters.Add("@ChArea", SqlDbType.Int).Value = (chArea) ? 1 : 0;
            cmd.Parameters.Add("@ChCategories", SqlDbType.Int).Value = (chCategories) ? 1 : 0;
            cmd.Parameters.Add("@ChPermittedUse", SqlDbType.Int).Value = (chPermittedUse) ? 1 : 0;
            cmd.Parameters.Add("@ChPermittedUseText", SqlDbType.NVarChar).Value = chPermittedUseText;
            cmd.Parameters.Add("@ChAddress", SqlDbType.Int).Value = (chAddress) ? 1 : 0;
            cmd.Parameters.Add("@ChLocation", SqlDbType.Int).Value = (chLocation) ? 1 : 0;
            cmd.Parameters.Add("@ChHiredHouse", SqlDbType.Int).Value = (chHiredHouse) ? 1 : 0;
            cmd.Parameters.Add("@ChDecHiredHouse", SqlDbType.Int).Value = (chDecHiredHouse) ? 1 : 0;
            cmd.Parameters.Add("@ChParts", SqlDbType.NVarChar).Value = chParts;
            cmd.Parameters.Add("@ChOther", SqlDbType.NVarChar).Value = chOther;
            cmd.Parameters.Add("@ChAssignation", SqlDbType.Int).Value = (chAssignation) ? 1 : 0;
            cmd.Parameters.Add("@ChLevel", SqlDbType.Int).Value = (chLevel) ? 1 : 0;
            cmd.Parameters.Add("@ChWall", SqlDbType.Int).Value = (chWall) ? 1 : 0;
            cmd.Parameters.Add("@ChName", SqlDbType.Int).Value = (chName) ? 1 : 0;
            cmd.Parameters.Add("@ParcelVellenixlNumber", SqlDbType.NVarChar).Value = parcelVellenixlNumber;
            cmd.Parameters.Add("@ChCharacteristic", SqlDbType.Int).Value = (chCharacteristic) ? 1 : 0;
            cmd.Parameters.Add("@ChReadiness", SqlDbType.Int).Value = (chReadiness)? 1 : 0;
            cmd.Parameters.Add("@ChParentVellenixlNumber", SqlDbType.Int).Value = chParentVellenixlNumber;
            cmd.Parameters.Add("@ChTypeAccommodations", SqlDbType.Int).Value = (chTypeAccommodations) ? 1 : 0;
            cmd.Parameters.Add("@ChAddressOwner", SqlDbType.Int).Value = (chAddressOwner) ? 1 : 0;
            cmd.Parameters.Add("@ChEmailAddressOwner", SqlDbType.Int).Value = (chEmailAddressOwner) ? 1 : 0;
            // @Id_Object is output-only. The procedure fills it with the new key, which is read
            // after ExecuteNonQuery returns.
            cmd.Parameters.Add("@Id_Object", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // Builds the result from the new key and the same arguments, passed in the
            // constructor's order.
            return new reqObjectItem(id_Request, (long)Convert.ToInt32(cmd.Parameters["@Id_Object"].Value), objectType, obj_Kind, location, kn,
                chArea, chCategories, chPermittedUse, chPermittedUseText, chAddress, chLocation, chHiredHouse, chDecHiredHouse, chParts, chOther,
                chAssignation, chLevel, chWall, chName, parcelVellenixlNumber, chCharacteristic, chReadiness, chParentVellenixlNumber, 
                chTypeAccommodations, chAddressOwner, chEmailAddressOwner);
        }

        /// <summary>
        /// добавляет объект запроса с основными чекбоксами
        /// </summary>
        /// <param name="id_Request"></param>
        /// <param name="objectType"></param>
        /// <param name="obj_Kind"></param>
        /// <param name="kn"></param>
        /// <returns></returns>
        public static reqObjectItem ObjectAddSmall(long id_Request, reqObjectType objectType, string obj_Kind, string location, string kn)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Uses the same reqObjectAdd procedure as ObjectAdd, but with every flag 0 or false
            // and every text field empty, so only type, location, kind and KN carry data.
            cmd.CommandText = "reqObjectAdd";
            cmd.Parameters.Add("@id_Request", SqlDbType.BigInt).Value = id_Request;
            cmd.Parameters.Add("@objectType", SqlDbType.BigInt).Value = (int)objectType;
            cmd.Parameters.Add("@location", SqlDbType.NVarChar).Value = location;
            cmd.Parameters.Add("@obj_Kind", SqlDbType.NVarChar).Value = obj_Kind;
            cmd.Parameters.Add("@KN", SqlDbType.NVarChar).Value = kn;
            cmd.Parameters.Add("@ChArea", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChCategories", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChPermittedUse", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChPermittedUseText", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@ChAddress", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChLocation", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChHiredHouse", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChDecHiredHouse", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChParts", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@ChOther", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@ChAssignation", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChLevel", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChWall", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChName", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ParcelVellenixlNumber", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@ChCharacteristic", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChReadiness", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChParentVellenixlNumber", SqlDbType.Int).Value = false;
            cmd.Parameters.Add("@ChTypeAccommodations", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChAddressOwner", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@ChEmailAddressOwner", SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@Id_Object", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // The argument order must follow the constructor signature; the string.Empty values
            // land on ChPermittedUseText, ChParts, ChOther and ParcelVellenixlNumber.
            return new reqObjectItem(id_Request, (long)Convert.ToInt32(cmd.Parameters["@Id_Object"].Value), objectType, obj_Kind, location, kn,
                false, false, false, string.Empty,
                false, false, false, false, string.Empty, string.Empty,
                false, false, false, false, string.Empty, false,
                false, false, false, false, false);
        }

        /// <summary>
        /// Deletes by key through reqObjectDelete. It returns nothing and does not look at how many
        /// rows were removed.
        /// </summary>
        public static void ObjectDelete(long id_Object)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqObjectDelete";
            cmd.Parameters.Add("@Id_Object", SqlDbType.BigInt).Value = id_Object;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes this object's row. The instance stays in memory with its old values, including
        /// Id_Object.
        /// </summary>
        public void ObjectDelete()
        {
            ObjectDelete(Id_Object);
        }

        /// <summary>
        /// Summarises a request's objects. Each Obj_Kind is passed to dictObjKind.AddCountByCode,
        /// and GetAllCountByCode then supplies TextResult. IdResult reports only whether any object
        /// was found.
        /// </summary>
        public static TResultType GetOut(long id_Request)
        {
            TResultType res;
            res=new TResultType();
            dictObjKind dict = new dictObjKind();
            
            string objectList = string.Empty;
            reqObjectItem[] obj = ObjectGetItems(id_Request);
            foreach (reqObjectItem item in obj)
            {
                dict.AddCountByCode(item.Obj_Kind);
            }

            res.TextResult = dict.GetAllCountByCode();
            // For example, three objects give IdResult 1 and no objects give -1, whatever
            // TextResult holds.
            res.IdResult = (obj.Length != 0) ? 1 : -1;
            return res;
        }
    }

}
