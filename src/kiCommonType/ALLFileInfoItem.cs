/*
 * Keeps one case record in SQL Server and lets callers create, load, edit, lock and delete it
 * through stored procedures run on the connection from MSSQLConnections. Instances come from the
 * reader constructor used by the list and lookup queries, from the field-by-field constructor, or
 * start unsaved and get their id from Save; nId equal to Int32.MinValue marks a case not yet
 * stored. Editing is gated by a check-out lock whose holder id is compared with the logged user,
 * and changes that reach the database are announced through the static ItemChangedEvent. The case
 * also owns a folder on disk built from the image root setting, its type and its registration
 * number, and static helpers gather geometry points and segments from its objects, their parts and
 * child objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;
using aldeLia;
namespace kiCommonType
{
    /// <summary>
    /// Inherits nId, Id and New from ALLBaseInfoItem; the methods here test nId against
    /// Int32.MinValue to tell a case not yet written to the database.
    /// </summary>
    public class ALLFileInfoItem: ALLBaseInfoItem
    {
        #region cREATE OF cLASS
        /// <summary>
        /// Registration number of the case; it also names the case folder in GetFileDir, so
        /// changing it through Save moves that folder.
        /// </summary>
        string cRegNum;
        /// <summary>
        /// Case type, set at construction and never changed by Save; it selects the folder suffix
        /// and the type sent to CheckNum and zudFileAdd.
        /// </summary>
        ALLFileType nType;
        string cName;
        /// <summary>
        /// The id fields below use Int32.MinValue as their "no value"; Save maps any negative id to
        /// it before writing.
        /// </summary>
        long nDovId;
        long nCustomerId;
        long nAgentCustomerId;
        ALLFileStatus nStatus;
        /// <summary>
        /// Display data of the user holding the check-out: CheckOut fills it from the logged user
        /// and CheckIn sets it to null, so callers can see null as well as empty strings.
        /// </summary>
        string cUserName;
        string cUserLastName;
        string cUserLogin;
        /// <summary>
        /// Folder value stored in the case row; unlike GetFileDir, which recomputes a path from
        /// settings, this is whatever was last saved.
        /// </summary>
        string cDir;
        DateTime dDateCreate;
        DateTime dCheckDate;
        /// <summary>
        /// Id of the user holding the check-out lock; dpCheckState reads it, and any negative value
        /// means nobody holds it.
        /// </summary>
        long nCheckUserId;
        long nContractorId;
        DateTime dEndDate;
        DateTime dDateDog;
        string nNumDog;
        string nTargetCode;
        string cZak;
        string cKN;       
        string cVid;
        /// <summary>
        /// Builds an unsaved case of the given type and name, with empty strings and sentinel ids,
        /// then raises crNew so listeners learn of it before Save assigns an id.
        /// </summary>
        public ALLFileInfoItem(ALLFileType type, string name)
            : base()
        {
            nType = type;
            cName = name;
            cRegNum = string.Empty;
            nDovId = Int32.MinValue;
            nCustomerId = Int32.MinValue;
            nAgentCustomerId = Int32.MinValue;
            nStatus = ALLFileStatus.fsInUse;
            cUserLogin = string.Empty;
            cUserName = string.Empty;
            cUserLastName = string.Empty;
            cDir = string.Empty;
            nContractorId = Int32.MinValue;
            dEndDate = DateTime.MinValue;
            nTargetCode = string.Empty;
            cZak = string.Empty;
            cKN = string.Empty;
            cVid = string.Empty;
            dDateDog =  DateTime.MinValue;
            nNumDog = string.Empty;
            
            OnChanged(ALLICReason.crNew);
        }
        /// <summary>
        /// Loads a case from the current row of a reader returned by the zudFile select procedures;
        /// the row must carry every column named here or the indexer throws. The holder display
        /// fields start empty while nCheckUserId comes from the row, so dpCheckState reflects the
        /// lock as it stood when the row was read.
        /// </summary>
        public ALLFileInfoItem(SqlDataReader r)
        {            
            // Id, type and status columns are converted directly and must not be NULL; the other
            // columns go through NullConvertorMS so NULL values in them are tolerated.
            nId = Convert.ToInt32(r["nZudId"]);            
            nType = (ALLFileType)Convert.ToInt32(r["nTypeZud"]);
            nDovId = NullConvertorMS.DBToInt(r["nDovzudId"]);
            cName = NullConvertorMS.ToString(r["cNameZud"]);
            nStatus = (ALLFileStatus)Convert.ToInt32(r["nStatus"]);
            cUserLogin = "";
            cUserName = "";
            cUserLastName = "";
            cRegNum = NullConvertorMS.ToString(r["cNumZud"]);
            nCustomerId = NullConvertorMS.DBToInt(r["NCUSTOMERID"]);
            nAgentCustomerId = NullConvertorMS.DBToInt(r["NAGENTCUSTOMERID"]);
            dDateCreate = NullConvertorMS.DBToDateTime(r["DDATECREATE"]);
            cDir = NullConvertorMS.ToString(r["cDir"]);
            dCheckDate = NullConvertorMS.DBToDateTime(r["DCHECKDATE"]);
            nCheckUserId = NullConvertorMS.DBToInt(r["NCHECKUSERID"]);
            nContractorId = NullConvertorMS.DBToInt(r["NCONTRACTORID"]);
            dEndDate = NullConvertorMS.DBToDateTime(r["NENDDATE"]);
            nTargetCode = NullConvertorMS.ToString(r["nTargetCode"]);
            cZak = NullConvertorMS.ToString(r["cZak"]);
            cKN = NullConvertorMS.ToString(r["cKN"]);
            cVid = NullConvertorMS.ToString(r["cVid"]);
            dDateDog = NullConvertorMS.DBToDateTime(r["date_dog"]);
            nNumDog = NullConvertorMS.ToString(r["num_dog"]);
        }
        /// <summary>
        /// Rebuilds a saved case from values the caller already has, with no database access and no
        /// change event; the lock holder is set to the sentinel, so dpCheckState reports fsVoid
        /// until CheckOut runs.
        /// </summary>
        public ALLFileInfoItem(long anId, string acRegNum, ALLFileType anType, string acName,long anDovId, long anCustomerId, long anAgentCustomerId, ALLFileStatus anStatus, string acDir, DateTime adDateCreate, DateTime adEndDate, long anContractorId, string anTargetCode, string acZak, string acKN, string acVid, DateTime adDateDog, string anNumDog)
            : base()
        {
            nId = anId;
            nType = anType;
            nDovId = anDovId;
            cName = acName;
            nStatus = anStatus;
            cRegNum = acRegNum;
            nCustomerId = anCustomerId;
            nAgentCustomerId = anAgentCustomerId;
            dDateCreate = adDateCreate;
            nCheckUserId = Int32.MinValue;
            cDir = acDir;
            nContractorId = anContractorId;
            dEndDate = adEndDate;
            nTargetCode = anTargetCode;
            cZak = acZak;
            cKN = acKN;
            cVid = acVid;
            dDateDog = adDateDog;
            nNumDog = anNumDog; 
        }
        #endregion
        #region Edit Property
        /// <summary>
        /// Writes a new Dov id through zudFileUpdateDov, then updates the field and raises crAlter;
        /// the field changes only after ExecuteNonQuery returns, so a failing call leaves the
        /// object unchanged. Returns true whenever it does not throw.
        /// </summary>
        public bool Alter(long dovid)
        {
            ALLICReason act = ALLICReason.crAlter;
            bool bres = false;
            // The connection comes from MSSQLConnections and is neither opened nor disposed
            // anywhere in this class; every data method below follows this same pattern.
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileUpdateDov";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@NDOVZUDID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(dovid);
            cmd.ExecuteNonQuery();
            nDovId = dovid;
            bres = true;
            OnChanged(act);
            return bres;
        }
        /// <summary>
        /// Stores a new folder value in the case row and in cDir only; no folder on disk is
        /// touched, unlike Save, which moves the computed folder.
        /// </summary>
        public bool AlterFileDir(string mapdir)
        {
            ALLICReason act = ALLICReason.crAlter;
            bool bres = false;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileUpdateDir";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@cDIR", System.Data.SqlDbType.NVarChar).Value = mapdir;
            cmd.ExecuteNonQuery();
            cDir = mapdir;
            bres = true;
            OnChanged(act);
            return bres;
        }      
        /// <summary>
        /// Sets the status in the database without looking at the lock or the current status, then
        /// raises crAlter together with fcrStatusChanged so listeners can tell a status change from
        /// other edits.
        /// </summary>
        public bool AlterStatusNoCheck(ALLFileStatus status)
        {            
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileUpdateStatus";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@NSTATUS", System.Data.SqlDbType.Int).Value = (int)status;
            cmd.ExecuteNonQuery();
            nStatus = status;            
            OnChanged(ALLICReason.crAlter, ALLFCReason.fcrStatusChanged);
            return true;            
        }

        /// <summary>
        /// Inserts a case row from an existing object through _import_zudFileAdd, passing the
        /// object's own id as an input so the imported row keeps it. Field values go out as stored,
        /// sentinel ids included, without the NullConvertorMS conversion Save applies, and no
        /// change event is raised.
        /// </summary>
        public static void ImportZUD(ALLFileInfoItem zudfile)
        {
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "_import_zudFileAdd";
            cmd.Parameters.Add("@CNUMZUD", System.Data.SqlDbType.NVarChar).Value = zudfile.cRegNum;
            cmd.Parameters.Add("@nTypeZUD", System.Data.SqlDbType.Int).Value = (int)zudfile.nType;
            cmd.Parameters.Add("@NDOVZUDID", System.Data.SqlDbType.BigInt).Value = zudfile.nDovId;
            cmd.Parameters.Add("@CNAMEZUD", System.Data.SqlDbType.NVarChar).Value = zudfile.cName;
            cmd.Parameters.Add("@NCUSTOMERID", System.Data.SqlDbType.BigInt).Value = zudfile.nCustomerId;
            cmd.Parameters.Add("@NAGENTCUSTOMERID", System.Data.SqlDbType.BigInt).Value = zudfile.nAgentCustomerId;
            cmd.Parameters.Add("@CDIR", System.Data.SqlDbType.NVarChar).Value = zudfile.cDir;
            cmd.Parameters.Add("@NSTATUS", System.Data.SqlDbType.Int).Value = zudfile.nStatus;
            cmd.Parameters.Add("@NCHECKUSERID", System.Data.SqlDbType.BigInt).Value = zudfile.nCheckUserId;
            cmd.Parameters.Add("@NCONTRACTORID", System.Data.SqlDbType.BigInt).Value = zudfile.nContractorId;
            cmd.Parameters.Add("@NTARGETCODE", System.Data.SqlDbType.NVarChar).Value = zudfile.nTargetCode;
            cmd.Parameters.Add("@NENDDATE", System.Data.SqlDbType.Date).Value = zudfile.dEndDate; 
            cmd.Parameters.Add("@CZAK", System.Data.SqlDbType.NVarChar).Value = zudfile.flActZak;
            cmd.Parameters.Add("@CKN", System.Data.SqlDbType.NVarChar).Value = zudfile.flActKn;
            cmd.Parameters.Add("@CVID", System.Data.SqlDbType.NVarChar).Value = zudfile.flActVid;
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = zudfile.nId;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes the case and its dependents in this order: documents, ALLSredIzmInfoItem
        /// records, objects, projects, and last the case row. It differs from Del in raising no
        /// crDel event and in having no id test before the final delete.
        /// </summary>
        public bool DelNotMessage()
        {
            // GetDocList throws for a case that New reports as unsaved, so the cascade stops here
            // before anything is removed.
            ALLDocInfoItem[] docs = GetDocList();
            foreach (ALLDocInfoItem di in docs)
            {
                di.DelNotMessage();
            }
            // The ALLSredIzmInfoItem records are looked up through this instance rather than
            // through an id.
            ALLSredIzmInfoItem[] sredstva = ALLSredIzmInfoItem.GetList(this);
            foreach (ALLSredIzmInfoItem si in sredstva)
            {
                si.Del();
            }
            ALLObjectInfoItem[] objs = GetObjectList(true);
            foreach (ALLObjectInfoItem objdi in objs)
            {
                objdi.Del();
            }
            ALLProjectInfoItem[] projs = GetProjectList();
            foreach (ALLProjectInfoItem di in projs)
            {
                di.Del();
            }
            // The case row goes last, after every dependent list has been walked and deleted.
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileDelete";
            cmd.Parameters.Add("@nZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }
        /// <summary>
        /// Same cascade as DelNotMessage, followed by an id test, the delete of the case row and a
        /// crDel event that lets listeners drop the item.
        /// </summary>
        public bool Del()
        {
            ALLDocInfoItem[] docs = GetDocList();
            foreach (ALLDocInfoItem di in docs)
            {
                di.DelNotMessage();
            }
            ALLSredIzmInfoItem[] sredstva = ALLSredIzmInfoItem.GetList(this);
            foreach (ALLSredIzmInfoItem si in sredstva)
            {
                si.Del();
            }
            ALLObjectInfoItem[] objs = GetObjectList(true);
            foreach (ALLObjectInfoItem objdi in objs)
            {
                objdi.Del();
            }
            ALLProjectInfoItem[] projs = GetProjectList();
            foreach (ALLProjectInfoItem di in projs)
            {
                di.Del();
            }
            if (nId == Int32.MinValue) throw new System.Exception("Дело должно быть создано в базе перед его удалением!");
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileDelete";
            cmd.Parameters.Add("@nZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            OnChanged(ALLICReason.crDel);
            return true;
        }
        /// <summary>
        /// Inserts the case when nId is still Int32.MinValue, otherwise updates it, and returns
        /// whether a write happened. num and name are trimmed first, so neither may be null. On
        /// update, a changed registration number changes the computed folder; if that folder
        /// already exists the user must agree to delete it, and answering No skips the update and
        /// returns false.
        /// </summary>
        public bool Save(string num, string name, long customerid, long inspectorid, long contractorid, string dir, long dovid, DateTime enddate, string targetcode, string acZak, string acKN, string acVid, DateTime adDateDog, string anNumDog)
        {
            // For example -5 becomes Int32.MinValue while 0 stays a real id, so every "no value"
            // id reaches NullConvertorMS.Int64ToDB in one form.
            if (inspectorid < 0) inspectorid = Int32.MinValue;
            if (customerid < 0) customerid = Int32.MinValue;
            if (contractorid < 0) contractorid = Int32.MinValue;
            num = num.Trim();
            name = name.Trim();

            ALLICReason act;
            bool bres = false;
            // A new case has no id yet; the procedure hands the new one back through the output
            // parameter @NZUDID.
            if (nId == Int32.MinValue)
            {
                act = ALLICReason.crAdd;
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "zudFileAdd";
                cmd.Parameters.Add("@CNUMZUD", System.Data.SqlDbType.NVarChar).Value = num;
                cmd.Parameters.Add("@nTypeZUD", System.Data.SqlDbType.Int).Value = (int)flType;
                cmd.Parameters.Add("@NDOVZUDID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(dovid);
                cmd.Parameters.Add("@CNAMEZUD", System.Data.SqlDbType.NVarChar).Value = name;
                cmd.Parameters.Add("@NCUSTOMERID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(customerid);
                cmd.Parameters.Add("@NAGENTCUSTOMERID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(inspectorid);
                cmd.Parameters.Add("@CDIR", System.Data.SqlDbType.NVarChar).Value = dir;
                // A new case always starts in fsInUse and held by the logged user, so dpCheckState
                // reports fsCheckout and it can be edited right after creation.
                cmd.Parameters.Add("@NSTATUS", System.Data.SqlDbType.Int).Value = ALLFileStatus.fsInUse;
                cmd.Parameters.Add("@NCHECKUSERID", System.Data.SqlDbType.BigInt).Value = MSSQLConnections.LoggedUser.Id;
                cmd.Parameters.Add("@NENDDATE", System.Data.SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(enddate);
                cmd.Parameters.Add("@NCONTRACTORID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(contractorid);
                cmd.Parameters.Add("@NTARGETCODE", System.Data.SqlDbType.NVarChar).Value = targetcode;
                cmd.Parameters.Add("@CZAK", System.Data.SqlDbType.NVarChar).Value = acZak;
                cmd.Parameters.Add("@CKN", System.Data.SqlDbType.NVarChar).Value = acKN;
                cmd.Parameters.Add("@CVID", System.Data.SqlDbType.NVarChar).Value = acVid;
                cmd.Parameters.Add("@num_dog", System.Data.SqlDbType.NVarChar).Value = anNumDog;
                cmd.Parameters.Add("@date_dog", System.Data.SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(adDateDog); 
                cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                // The id is read back after execution, and the fields below are set only once the
                // insert has succeeded.
                nId = Convert.ToInt32(cmd.Parameters["@NZUDID"].Value);
                nType = flType;
                nDovId = dovid; 
                cName = name;
                nStatus = ALLFileStatus.fsInUse;
                cRegNum = num;
                nCustomerId = customerid;
                nAgentCustomerId = inspectorid;
                // Creation time comes from the local clock here; it is not read back from the
                // inserted row.
                dDateCreate = DateTime.Now;
                nCheckUserId = MSSQLConnections.LoggedUser.Id;
                cDir = dir;
                nContractorId = contractorid;
                dEndDate = enddate;
                nTargetCode = targetcode;
                cZak = acZak;
                cKN = acKN;
                cVid = acVid;
                dDateDog = adDateDog;
                nNumDog = anNumDog;
                bres = true;
                OnChanged(act);
            }
            else
            {
                act = ALLICReason.crAlter;
                // olddir is taken from the current cRegNum before any field changes, and newdir
                // rebuilds the same path from the new number, so the two differ when the sanitized
                // registration number changes.
                string olddir = GetFileDir(true);
                string newdir = SetupParams.GetValue("PathToImage", true);
                // Suffix per case type: a type not listed keeps _OKC and parcels get none. This
                // chain must stay in step with the one in GetFileDir, or the conflict check below
                // would test a different path from the one used for the move.
                string lastnewdir = "_OKC";
                if (flType == ALLFileType.ftEON)
                    lastnewdir = "_eon";
                if (flType == ALLFileType.ftKartaPlan)
                    lastnewdir = "_KP";
                if (flType == ALLFileType.ftAct)
                    lastnewdir = "_а";
                if (flType == ALLFileType.ftBuilding)
                    lastnewdir = "_з";
                if (flType == ALLFileType.ftConstruction)
                    lastnewdir = "_с";
                if (flType == ALLFileType.ftFlat)
                    lastnewdir = "_п";
                if (flType == ALLFileType.ftUnderConstruction)
                    lastnewdir = "_о";
                if (flType == ALLFileType.ftParcel)
                    lastnewdir = "";
                if (flType == ALLFileType.ftKPT)
                    lastnewdir = "_кпт";
                // The characters * / \ # % $ ! ? each become an underscore; for example number
                // 12/3*4 gives folder 12_3_4 followed by the type suffix.
                newdir = newdir + "\\" + (num.Replace("*", "_").Replace("/", "_").Replace("\\", "_").Replace("#", "_").Replace("%", "_").Replace("$", "_").Replace("!", "_").Replace("?", "_") + lastnewdir);

                // ch stays true unless the target folder already exists and the user declines to
                // delete it.
                bool ch = true;
                if (olddir != newdir)
                {
                    if (System.IO.Directory.Exists(newdir))
                    {
                        ch = false;
                        if (MessageBox.Show("Каталог уже существует. Для продолжения необходимо удалить.", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Removes the existing target folder with all its contents before the
                            // database update, so the later move into that name can succeed.
                            System.IO.Directory.Delete(newdir, true);
                            ch = true;
                        }
                    }
                }
                if (ch)
                {
                    SqlConnection con = MSSQLConnections.GetConnectionDATA();
                    SqlCommand cmd = con.CreateCommand();
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "zudFileUpdate";
                    cmd.Parameters.Add("@CNUMZUD", System.Data.SqlDbType.NVarChar).Value = num;
                    cmd.Parameters.Add("@NDOVZUDID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(dovid);
                    cmd.Parameters.Add("@CNAMEZUD", System.Data.SqlDbType.NVarChar).Value = name;
                    cmd.Parameters.Add("@NCUSTOMERID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(customerid);
                    cmd.Parameters.Add("@NAGENTCUSTOMERID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(inspectorid);
                    cmd.Parameters.Add("@CDIR", System.Data.SqlDbType.NVarChar).Value = dir;
                    cmd.Parameters.Add("@NENDDATE", System.Data.SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(enddate);
                    cmd.Parameters.Add("@NCONTRACTORID", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(contractorid);
                    cmd.Parameters.Add("@NTARGETCODE", System.Data.SqlDbType.NVarChar).Value = targetcode;
                    cmd.Parameters.Add("@CZAK", System.Data.SqlDbType.NVarChar).Value = acZak;
                    cmd.Parameters.Add("@CKN", System.Data.SqlDbType.NVarChar).Value = acKN;
                    cmd.Parameters.Add("@CVID", System.Data.SqlDbType.NVarChar).Value = acVid;
                    cmd.Parameters.Add("@num_dog", System.Data.SqlDbType.NVarChar).Value = anNumDog;
                    cmd.Parameters.Add("@date_dog", System.Data.SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(adDateDog); 
                    cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
                    cmd.ExecuteNonQuery();
                    nDovId = dovid;
                    cName = name;
                    cRegNum = num;
                    nCustomerId = customerid;
                    nAgentCustomerId = inspectorid;
                    cDir = dir;
                    nContractorId = contractorid;
                    dEndDate = enddate;
                    nTargetCode = targetcode;
                    cZak = acZak;
                    cKN = acKN;
                    cVid = acVid;
                    dDateDog = adDateDog;
                    nNumDog = anNumDog;
                    // Recomputed from the cRegNum just updated; it equals newdir from above when
                    // the settings have not changed in between.
                    string newolddir = GetFileDir(true);
                    // The folder moves only when the old one exists and the new one does not; in
                    // other cases the database already holds the new number while files stay in
                    // place and document paths are left as they were.
                    if (olddir != newolddir)
                    {
                        if (System.IO.Directory.Exists(olddir))
                        {
                            if (!System.IO.Directory.Exists(newolddir))
                            {
                                System.IO.Directory.Move(olddir, newolddir);
                                // Document image paths stored in the database still point into the
                                // old folder, so they are rewritten by text replacement right
                                // after the move.
                                UpdateDocList(olddir, newolddir);
                            }
                        }
                    }
                    bres = true;
                    OnChanged(act);
                }
            }
            return bres;
        }

        /// <summary>
        /// Reads an appSettings value from the executable's configuration file, opening that file
        /// on every call; a missing key yields an empty string, not null.
        /// </summary>
        public static string GetConfigVal(string name)
        {
            string val=string.Empty;
            Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); 
            if(cfg.AppSettings.Settings[name] !=null) val = cfg.AppSettings.Settings[name].Value;            
            return val;
        }

        /// <summary>
        /// Returns the local map folder ending in exactly one backslash; when PathMapLocal is
        /// missing or empty, servermap under the application startup folder is used. For example
        /// maps\\ and maps both become maps\.
        /// </summary>
        public static string GetMapDirDefault()
        {
            string path = GetConfigVal("PathMapLocal");
            if (path == string.Empty) path = Application.StartupPath + "\\servermap\\";
            return path.TrimEnd(new char[] { '\\' })+"\\";
        }
        /// <summary>
        /// Exports the saved case to the given XML file through the archiver from
        /// Archiver.GetArchiver and returns its result; an unsaved case throws before any export
        /// work.
        /// </summary>
        public bool CopyToXML(string filename)
        {
            bool bres = false;
            if (nId == Int32.MinValue) throw new System.Exception("Дело должно быть создано в базе перед выполнением процедуры изменения статуса!");
            Archiver archer = Archiver.GetArchiver();
            if (archer.CopyToXML(this, filename))
            {
                bres = true;
            }

            return bres;
        }
        /// <summary>
        /// Loads every case of one type through the reader constructor; the array is empty when
        /// there are none.
        /// </summary>
        public  static ALLFileInfoItem[] GetList(ALLFileType filetype)
        {
            List<ALLFileInfoItem> fis = new List<ALLFileInfoItem>();
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileSelectByType";
            cmd.Parameters.Add("@NTYPEZUD", System.Data.SqlDbType.Int).Value = (int)filetype;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                ALLFileInfoItem frm = new ALLFileInfoItem(r);
                fis.Add(frm);
            }
            r.Close();
            return fis.ToArray();
        }
        /// <summary>
        /// Loads one case by id, or returns null when no row comes back; if several rows came back,
        /// the last one read would be kept.
        /// </summary>
        public static ALLFileInfoItem GetFile(long nId)
        {
            ALLFileInfoItem fis = null;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileSelectByID";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                fis = new ALLFileInfoItem(r);
            }
            r.Close();
            return fis;
        }

        /// <summary>
        /// Filtered case list; what the filters mean is decided by zudFileSelectByTypeFilter, and
        /// this method only forwards the values.
        /// </summary>
        public static ALLFileInfoItem[] GetList(string filternum, string filtername, int status, DateTime startdate, DateTime enddate, DateTime closedate, int prclose, ALLFileType filetype)
        {
            DateTime stardate2 = startdate;
            DateTime closedate2 = closedate;
            // Callers use DateTime.MinValue for "no date", but SqlDbType.DateTime cannot hold
            // years before 1753, so start and close dates fall back to 1 January 1901.
            if (stardate2 == DateTime.MinValue) stardate2 = new DateTime(1901, 1, 1);
            if (closedate2 == DateTime.MinValue) closedate2 = new DateTime(1901, 1, 1);
            List<ALLFileInfoItem> fis = new List<ALLFileInfoItem>();
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileSelectByTypeFilter";
            cmd.Parameters.Add("@NTYPEZUD", System.Data.SqlDbType.Int).Value = (int)filetype;
            cmd.Parameters.Add("@NUM", System.Data.SqlDbType.NVarChar).Value = filternum;
            cmd.Parameters.Add("@NAME", System.Data.SqlDbType.NVarChar).Value = filtername;
            cmd.Parameters.Add("@STATUS", System.Data.SqlDbType.Int).Value = status;
            cmd.Parameters.Add("@START", System.Data.SqlDbType.DateTime).Value = stardate2;
            cmd.Parameters.Add("@END", System.Data.SqlDbType.DateTime).Value = enddate;
            cmd.Parameters.Add("@CLOSE", System.Data.SqlDbType.DateTime).Value = closedate2;
            cmd.Parameters.Add("@PRCLOSE", System.Data.SqlDbType.Int).Value = prclose; 
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                ALLFileInfoItem frm = new ALLFileInfoItem(r);
                fis.Add(frm);
            }
            r.Close();
            return fis.ToArray();
        }
        /// <summary>
        /// Computes editor state: whether the status control is enabled, whether the case counts as
        /// checked out, whether fields are editable, and a tooltip. An unsaved case is editable but
        /// its status cannot change until saved; a saved case is editable only while held by the
        /// logged user and in fsInUse or fsInHide.
        /// </summary>
        public void GetControlsAccessibility(
            out bool bCheckEnable,
            out bool bCheckOut,
            out bool bEdit,
            out string strTopTip)
        {
            if (New)
            {
                bEdit = bCheckOut = true;
                bCheckEnable = false;
                strTopTip = "Перед сменой статуса необходимо сохранить изменения, сделаные в деле";
            }
            else
            {
                bCheckEnable = true;
                if (dpCheckState == ALLFileCheckState.fsCheckout)
                {
                    bCheckOut = true;
                    switch (flStatus)
                    {
                        case ALLFileStatus.fsInUse:
                            bEdit = true;
                            strTopTip = "Дело можно редактировать";
                            break;
                        case ALLFileStatus.fsInHide:
                            bEdit = true;
                            strTopTip = "Дело можно редактировать";
                            break;
                        case ALLFileStatus.fsReady:
                            bEdit = false;
                            strTopTip = "Редактирование сформированного дела не допускается";
                            break;
                        case ALLFileStatus.fsArchive:
                            bEdit = false;
                            strTopTip = "Дело сдано в архив и операции с ним более недоступны";
                            break;
                        case ALLFileStatus.fsRestored:
                            bEdit = false;
                            strTopTip = "Дело восстановлено из архива, операции с ним недоступны";
                            break;
                        // Any status value not listed above lands here and is read-only.
                        default:
                            bEdit = false;
                            strTopTip = "???";
                            break;
                    }
                }
                else
                {
                    // Both a lock held by another user and no lock at all disable editing; only
                    // the tooltip tells them apart.
                    bCheckOut = false;
                    bEdit = false;
                    // fsLocked reflects the holder read with the case; it is not refreshed here,
                    // which is why the text warns that the case may already be free.
                    strTopTip = (dpCheckState == ALLFileCheckState.fsLocked) ?
                        "На момент обновления списка дел, дело редактировалось пользователем, но уже может быть свободно"
                        : "На момент обновления дело не было взято на редактирование";

                }
            }
        }

        /// <summary>
        /// Unlike GetControlsAccessibility this ignores status: a saved case held by the logged
        /// user counts as editable even when ready or archived.
        /// </summary>
        public override bool CanEdit()
        {
            if (New) return true;
            else
            {
                if (dpCheckState == ALLFileCheckState.fsCheckout)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Display text for a status; fsInHide and any other value not listed get the default text.
        /// </summary>
        public static string GetStatusString(ALLFileStatus status)
        {
            string strText;
            switch (status)
            {
                case ALLFileStatus.fsInUse:
                    strText = "В работе";
                    break;
                case ALLFileStatus.fsReady:
                    strText = "Сформировано";
                    break;
                case ALLFileStatus.fsArchive:
                    strText = "Архивное";
                    break;
                case ALLFileStatus.fsRestored:
                    strText = "Восстановлено";
                    break;
                default:
                    strText = "Неопределено";
                    break;
            }
            return strText;
        }
        /// <summary>
        /// Returns previous, current and next status texts by stepping the enum's integer value by
        /// one. For a status whose value is 2 the array holds the texts for 1, 2 and 3; value 1 has
        /// no previous and value 4 no next, and those slots hold empty strings.
        /// </summary>
        public string[] GetStatusesString()
        {
            string[] result = new string[3];
            result[1] = GetStatusString(nStatus);
            if ((int)nStatus > 1) result[0] = GetStatusString((ALLFileStatus)((int)nStatus - 1));
            else result[0] = string.Empty;
            if ((int)nStatus < 4) result[2] = GetStatusString((ALLFileStatus)((int)nStatus + 1));
            else result[2] = string.Empty;
            return result;
        }
        /// <summary>
        /// Builds the case folder as the PathToImage root, a backslash, the sanitized registration
        /// number and a per-type suffix; nothing on disk is checked or created. Save relies on it
        /// depending only on settings, type and cRegNum to detect and carry out folder moves.
        /// </summary>
        public string GetFileDir(bool closecon)
        {
            string fdir = SetupParams.GetValue("PathToImage", closecon);
            fdir.TrimEnd(new char[] { '\\', '/' });
            string lastnewdir = "_OKC";
            if (flType == ALLFileType.ftEON)
                lastnewdir = "_eon";
            if (flType == ALLFileType.ftKartaPlan)
                lastnewdir = "_KP";
            if (flType == ALLFileType.ftAct)
                lastnewdir = "_а";
            if (flType == ALLFileType.ftBuilding)
                lastnewdir = "_з";
            if (flType == ALLFileType.ftConstruction)
                lastnewdir = "_с";
            if (flType == ALLFileType.ftFlat)
                lastnewdir = "_п";
            if (flType == ALLFileType.ftUnderConstruction)
                lastnewdir = "_о";
            if (flType == ALLFileType.ftParcel)
                lastnewdir = "";
            if (flType == ALLFileType.ftKPT)
                lastnewdir = "_кпт";
            fdir = fdir + "\\" + (cRegNum.Replace("*", "_").Replace("/", "_").Replace("\\", "_").Replace("#", "_").Replace("%", "_").Replace("$", "_").Replace("!", "_").Replace("?", "_") + lastnewdir);            
            return fdir;
        }
        /// <summary>
        /// Documents sit in a fixed subfolder of the case folder.
        /// </summary>
        public string GetDocDir(bool closecon = true)
        {
            return GetFileDir(closecon) + "\\Документы дела";
        }
        /// <summary>
        /// Gives neworder to every document whose current order equals oldorder; when none match
        /// nothing changes, and the other documents are not renumbered.
        /// </summary>
        public void AlterOrder(int oldorder, int neworder) {
            ALLDocInfoItem[] docs = GetDocList();
            foreach (ALLDocInfoItem di in docs) {
                if (di.doOrder == oldorder) di.AlterOrder(neworder);
            }
        }
        /// <summary>
        /// Loads the case's documents, each linked back to this instance; throws
        /// ArgumentNullException for a case that New reports as unsaved.
        /// </summary>
        public ALLDocInfoItem[] GetDocList()
        {
            if (New) throw new ArgumentNullException("Дело должно быть создано в базе для получения списка его документов.");
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudDocumentSelectByFile";
            cmd.Parameters.Add("@NZUDFILEID", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = cmd.ExecuteReader();
            List<ALLDocInfoItem> list = new List<ALLDocInfoItem>();
            while (r.Read())
            {
                list.Add(new ALLDocInfoItem(this, r));
            };
            r.Close();
            return list.ToArray();

        }

        /// <summary>
        /// Rewrites each non-empty document image path by replacing _old with _new anywhere in the
        /// text. For example with _old img\12_OKC and _new img\13_OKC, img\12_OKC\p1.tif becomes
        /// img\13_OKC\p1.tif. Returns true whenever it does not throw.
        /// </summary>
        public bool UpdateDocList(string _old, string _new)
        {
            if (New) throw new ArgumentNullException("Дело должно быть создано в базе для получения списка его документов.");
            ALLDocInfoItem[] docs = GetDocList();
            foreach (ALLDocInfoItem di in docs)
            {
                if (di.doDocImagePath != null & di.doDocImagePath != string.Empty) di.Alter(di.doDocImagePath.Replace(_old, _new));
            };
            return true;
        }

        /// <summary>
        /// Database version text from the tlsParams setting BDVersion.
        /// </summary>
        public static string GetVersion()
        {
            return tlsParams.GetValue("BDVersion");
        }

        /// <summary>
        /// Releases the lock by storing a NULL holder, then clears the local holder so dpCheckState
        /// returns fsVoid, and raises crAlter.
        /// </summary>
        public bool CheckIn()
        {
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileCheckIn";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@NCHECKUSERID", System.Data.SqlDbType.BigInt).Value = DBNull.Value;
            cmd.ExecuteNonQuery();
            cUserLogin = null;
            cUserName = null;
            cUserLastName = null;
            nCheckUserId = Int32.MinValue;
            OnChanged(ALLICReason.crAlter);
            return true;
        }
        /// <summary>
        /// Takes the lock through the same procedure CheckIn uses, this time with the logged user's
        /// id as holder; afterwards dpCheckState returns fsCheckout for this instance.
        /// </summary>
        public bool CheckOut()
        {
            if (nId == Int32.MinValue) throw new System.Exception("Дело должно быть создано в базе перед выполнением процедуры Check-out.");
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileCheckIn";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@NCHECKUSERID", System.Data.SqlDbType.BigInt).Value = MSSQLConnections.LoggedUser.Id;
            cmd.ExecuteNonQuery();
            cUserLogin = MSSQLConnections.LoggedUser.FullName;
            cUserName = MSSQLConnections.LoggedUser.Name;
            cUserLastName = MSSQLConnections.LoggedUser.LastName;
            nCheckUserId = MSSQLConnections.LoggedUser.Id;
            OnChanged(ALLICReason.crAlter);
            return true;
        }
        /// <summary>
        /// Tests whether a registration number is free for this case type by reading the
        /// procedure's return value. NULL, zero or negative count as free; a positive value is
        /// taken as the id of the case using the number and is accepted only when it is this case.
        /// For example 57 with Id 57 gives true, while 57 with Id 58 gives false and turns the
        /// label red if one is given.
        /// </summary>
        public bool CheckNum(string name, Label lb)
        {
            bool bres = true;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudFileCheckId";
            cmd.Parameters.Add("@CNUMZUD", System.Data.SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@NTYPEZUD", System.Data.SqlDbType.Int).Value = (int)flType;
            // ReturnValue direction picks up the procedure's RETURN value, not a result set, so
            // ExecuteScalar's own result is ignored.
            cmd.Parameters.Add("@POUT", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.ReturnValue;
            cmd.ExecuteScalar();
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return true;
            int iCout = Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            if (iCout > 0)
            {
                if (iCout == this.Id) bres = true; else bres = false;
                if (lb != null)
                {
                    if (!bres) lb.ForeColor = System.Drawing.Color.Red;
                }
            }
            return bres;
        }
        /// <summary>
        /// Loads all objects of the saved case, each linked to this instance, and sorts them with
        /// the first object acting as the comparer; the Count test avoids indexing an empty list.
        /// </summary>
        public ALLObjectInfoItem[] GetObjectList(bool closecon)
        {
            if (nId == Int32.MinValue) throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");
            List<ALLObjectInfoItem> list = new List<ALLObjectInfoItem>();
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectSelectByFile";
            cmd.Parameters.Add("@nFileID", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                list.Add(new ALLObjectInfoItem(this, r));
            };
            r.Close();
            if (list.Count > 0) list.Sort(list[0]);
            return list.ToArray();
        }
        public bool CheckObjectByVellenixl(string vellenixl)
        {
            if (nId == Int32.MinValue) throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");
            bool bres = false;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectSelectByFile";
            cmd.Parameters.Add("@nFileID", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = cmd.ExecuteReader();
            // Every row is read even after a match is found, so the cost grows with the number of
            // objects in the case.
            while (r.Read())
            {
                ALLObjectInfoItem obj = new ALLObjectInfoItem(this, r);
                // This is a substring match. A short vellenixl fragment matches every object whose
                // number contains it.
                if (obj.zuVellenixlNumber.Contains(vellenixl)) bres = true;
            };
            r.Close();
            return bres;
        }
        public ALLObjectInfoItem[] GetObjectListParent(ALLObjectInfoItem child)
        {
            if (nId == Int32.MinValue) throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");
            List<ALLObjectInfoItem> list = new List<ALLObjectInfoItem>();
            // For parcel cases, the parents are the objects in this case that carry one of the
            // child's previous vellenixl numbers. A number with no object in the case is skipped.
            if (flType == ALLFileType.ftParcel) {
                AllPrevVellenixlNumber[] prevs = AllPrevVellenixlNumber.GetPrevVellenixlNumber(child.Id, ALLICFileType.ftZU);
                foreach (AllPrevVellenixlNumber p in prevs)
                {
                    ALLObjectInfoItem zuo = GetObjectByCadNum(p.VellenixlNumber, true);
                    if (zuo != null) list.Add(zuo);
                   
                }
            }
            // For KPT and vellenixl-plan cases, the parent is the single object whose number
            // equals the child's oksVellenixlNumber, if there is one.
            if (flType == ALLFileType.ftKPT | flType == ALLFileType.ftKartaPlan)
            {
                    ALLObjectInfoItem zuo = GetObjectByCadNum(child.oksVellenixlNumber, true);
                    if (zuo != null) list.Add(zuo);
                
            }
            // Same sort as GetObjectList, with the first parent found acting as the comparer.
            if (list.Count > 0) list.Sort(list[0]);
            return list.ToArray();
        }
        /// <summary>
        /// Returns the object of this case that has the given vellenixl number, the last row if
        /// several match, or null when none does.
        /// </summary>
        public ALLObjectInfoItem GetObjectByCadNum(string CadNum, bool closecon)
        {
            if (nId == Int32.MinValue) throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");
            ALLObjectInfoItem resoii = null;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectSelectByFileByNum";
            cmd.Parameters.Add("@nFileID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@poVellenixlNumber", System.Data.SqlDbType.NVarChar).Value = CadNum;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                resoii = new ALLObjectInfoItem(this, r);
            }
            r.Close();
            return resoii;
        }
        /// <summary>
        /// Looks an object up by its own id without checking which case it belongs to; the result
        /// is still attached to this instance.
        /// </summary>
        public ALLObjectInfoItem GetObjectByID(long id)
        {
            ALLObjectInfoItem resoii = null;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectSelectById";
            cmd.Parameters.Add("@NID", System.Data.SqlDbType.BigInt).Value = id;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                resoii = new ALLObjectInfoItem(this, r);
            }
            r.Close();
            return resoii;
        }
        /// <summary>
        /// Static test whether a vellenixl number exists in the case with the given id; it needs
        /// only the id, not a loaded case.
        /// </summary>
        public static bool FindObject(long Id, string KN)
        {
            if (Id == Int32.MinValue) throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");
            bool bres = false;
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zuObjectFind";
            cmd.Parameters.Add("@poVellenixlNumber", System.Data.SqlDbType.NVarChar).Value = KN;
            cmd.Parameters.Add("@NFILEID", System.Data.SqlDbType.BigInt).Value = Id;
            // The procedure's return value acts as a count or an id. Anything above zero means the
            // vellenixl number is found in that case, and null means it is not.
            cmd.Parameters.Add("@POUT", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.ReturnValue;
            cmd.ExecuteScalar();
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return false;
            int iCout = Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            if (iCout > 0)
            {
                bres = true;
            }
            return bres;
        }

        /// <summary>
        /// Loads the projects of the case, each linked back to this instance.
        /// </summary>
        public ALLProjectInfoItem[] GetProjectList()
        {
            List<ALLProjectInfoItem> list = new List<ALLProjectInfoItem>();
            SqlConnection con = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudProjectSelectByFile";
            cmd.Parameters.Add("@NZUDID", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                list.Add(new ALLProjectInfoItem(this, r));
            };
            r.Close();
            return list.ToArray();
        }
        /// <summary>
        /// Returns the supplied default unchanged; the case holds no region of its own.
        /// </summary>
        public string GetRegion(string _default)
        {
            return _default;
        }
        /// <summary>
        /// The registration number doubles as this value.
        /// </summary>
        public string GetRegGosFond()
        {
            return flNum;
        }
        /// <summary>
        /// Controls that display items through ToString show the case name alone.
        /// </summary>
        public override string ToString()
        {
            return cName;
        }

        /// <summary>
        /// Listener signature: the changed item, the kind of change, and a finer reason; in this
        /// class only AlterStatusNoCheck passes a value other than fcrNone.
        /// </summary>
        public delegate void ChangedEventHandler(ALLFileInfoItem item, ALLICReason reason, ALLFCReason freason);

        /// <summary>
        /// Static, so one subscription hears changes from every case instance; handlers tell cases
        /// apart by the item argument and stay referenced until removed.
        /// </summary>
        public static event ChangedEventHandler ItemChangedEvent;
        protected void OnChanged(ALLICReason reason, ALLFCReason freason)
        {
            if (ItemChangedEvent != null)
                ItemChangedEvent(this, reason, freason);
        }
        /// <summary>
        /// Shorthand for changes that carry no finer reason.
        /// </summary>
        protected void OnChanged(ALLICReason reason)
        {
            if (ItemChangedEvent != null)
                ItemChangedEvent(this, reason, ALLFCReason.fcrNone);
        }
        /// <summary>
        /// Builds the full name from the logged user, not from UserId; it is returned only when the
        /// user's Attestat, Telefon and Adres are all non-empty, and is empty otherwise. The other
        /// contact methods below use the same three-field gate.
        /// </summary>
        public string GetKIFIO(int UserId)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.LastName + " " + us.Name + " " + us.PatName;
            }
            return res;
        }
        /// <summary>
        /// Gives the same result as GetKIFIO.
        /// </summary>
        public string GetKIFullName(int UserId)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.LastName + " " + us.Name + " " + us.PatName;
            }
            return res;
        }
        /// <summary>
        /// Attestat of the logged user under the same gate; subj is not read.
        /// </summary>
        public string GetKIAttestat(int UserId, itSubjectItem subj)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.Attestat;
            }
            return res;
        }
        /// <summary>
        /// Uses the logged user's phone when the gate passes; otherwise falls back to the subject's
        /// phone, or stays empty when subj is null.
        /// </summary>
        public string GetKITelefon(int UserId, itSubjectItem subj)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.Telefon;
            }

            if (!bres & subj != null)
            {
                res = subj.urTelefon;
            }
            return res;
        }
        /// <summary>
        /// Formats the logged user's text for this case's contract number and date through KI_INFO;
        /// empty when no user is logged in.
        /// </summary>
        public string GetKIZAK(long UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us != null)
            {
                res = us.KI_INFO(flNumDog, flDateDog);
            }
            return res;
        }
        /// <summary>
        /// Same as GetKIZAK but through KI_INFOMP6.
        /// </summary>
        public string GetKIZAKMP6(long UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us != null)
            {
                res = us.KI_INFOMP6(flNumDog, flDateDog);
            }
            return res;
        }
        /// <summary>
        /// Same as GetKIZAK but through KI_INFOMP8.
        /// </summary>
        public string GetKIZAKMP8(long UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us != null)
            {
                res = us.KI_INFOMP8(flNumDog, flDateDog);
            }
            return res;
        }

        /// <summary>
        /// Same as GetKIZAK but through KI_INFOTP6.
        /// </summary>
        public string GetKIZAKTP6(long UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us != null)
            {
                res = us.KI_INFOTP6(flNumDog, flDateDog);
            }
            return res;
        }

        /// <summary>
        /// INN of the logged user under the same gate; empty when the gate fails.
        /// </summary>
        public string GetKIINN(int UserId)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.INN;
            }
            if (!bres)
            {
                res = string.Empty;
            }
            return res;
        }
        /// <summary>
        /// SNILSREQ of the logged user, returned without the three-field gate.
        /// </summary>
        public string GetKISNILS(int UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            res = us.SNILSREQ;
            return res;
        }
        /// <summary>
        /// OGRN of the logged user, with no gate.
        /// </summary>
        public string GetKIOGRN(int UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            res = us.OGRN;
            return res;
        }

        /// <summary>
        /// Ros_Num of the logged user, with no gate.
        /// </summary>
        public string GetKIROSNUM(int UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            res = us.Ros_Num;
            return res;
        }
        /// <summary>
        /// Joins the register entry and its date as entry, then a comma and space, then the date in
        /// dd.MM.yyyy form.
        /// </summary>
        public string GetKISRONUMDATE(int UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            res = us.Sro_Reestr + ", "+us.Sro_ReestrDate.ToString("dd.MM.yyyy");
            return res;
        }
        /// <summary>
        /// Sro_Name of the logged user, with no gate.
        /// </summary>
        public string GetKISRONAME(int UserId)
        {
            string res = string.Empty;
            itUserItem us = MSSQLConnections.LoggedUser;
            res = us.Sro_Name;
            return res;
        }
        /// <summary>
        /// Address of the logged user under the gate; subj is not read.
        /// </summary>
        public string GetKIAdres(int UserId, itSubjectItem subj)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.Adres;
            }
            return res;
        }
        /// <summary>
        /// Signature form: last name, then the first letters of the first name and patronymic each
        /// followed by a dot. Name and PatName must be non-empty when the gate passes, or indexing
        /// them throws IndexOutOfRangeException.
        /// </summary>
        public string GetKIPodpisName(int UserId)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.LastName + " " + us.Name[0] + ". " + us.PatName[0] + ".";
            }
            return res;
        }
        /// <summary>
        /// Produces the same text as GetKIPodpisName.
        /// </summary>
        public string GetKIPodpisShortName(int UserId)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.LastName + " " + us.Name[0] + ". " + us.PatName[0]+".";
            }
            return res;
        }
        /// <summary>
        /// Email of the logged user under the gate.
        /// </summary>
        public string GetKIEmail(int UserId)
        {
            string res = string.Empty;
            bool bres = false;
            itUserItem us = MSSQLConnections.LoggedUser;
            if (us.Attestat != string.Empty & us.Telefon != string.Empty & us.Adres != string.Empty)
            {
                bres = true;
                res = us.Email;
            }
            return res;
        }
        /// <summary>
        /// Short name of the subject, or empty for null.
        /// </summary>
        public string GetKISokrUrName(itSubjectItem subj)
        {
            return subj!=null ? subj.urShortName:string.Empty;
        }
        /// <summary>
        /// Delegates to GetKIUrName, so the address is appended when the subject has one.
        /// </summary>
        public string GetKISokrUrNameAdres(itSubjectItem subj)
        {
            return GetKIUrName(subj);
        }
        /// <summary>
        /// Short name followed by a comma, a space and the address view when that view is not
        /// empty; for example short name N with address A gives "N, A", and null gives empty.
        /// </summary>
        public string GetKIUrName(itSubjectItem subj)
        {
            if (subj != null)
            {
                string adres = subj.GetAdressView();
                string shortname = subj.urShortName;
                if (adres != string.Empty) return shortname + ", " + adres;
                else return shortname;
            }
            else return string.Empty;
        }
        //act
        public string GetKIFullNameAct(itUserItem us)
        {
            // These act variants read the user passed in directly, with no three-field gate.
            return us.FullName; 
        }
        public string GetKIAttestatAct(itUserItem us)
        {
            return us.Attestat;
        }
        public string GetKITelefonAct(itUserItem us)
        {
            return us.Telefon; 
         }
        public string GetKIAdresAct(itUserItem us)
        {
            return us.Adres;
        }
        public string GetKIEmailAct(itUserItem us)
        {
            return  us.Email; 
        }
        /// <summary>
        /// Same result as GetKISokrUrName.
        /// </summary>
        public string GetKISokrUrNameAct(itSubjectItem subj)
        {
            if (subj != null)
            {
                return subj.urShortName;
            }
            else return string.Empty;
        }

        /// <summary>
        /// Collects labelled points for objects of case nFileId that pass the parentnum filter: an
        /// empty filter becomes one empty entry, otherwise the text is split on commas, so "A,B"
        /// gives A and B. For a matching object it adds the object's points, then its parts'
        /// points, then its child objects' points; after that each child is tested against the
        /// filter on its own.
        /// </summary>
        public static geomPointItem[] GetSourcePointsMI(long nFileId, bool closecon, string parentnum)
        {
            string[] parentnum2 = new string[] { "" };
            if (parentnum != string.Empty)
            {
                //если номера указаны для фильтрации 
                parentnum2 = parentnum.Split(new char[] { ',' });
            }
            List<geomPointItem> list = new List<geomPointItem>();
            // The case is reloaded by id, so the points reflect the database rather than any
            // instance in memory; an unknown id yields an empty array.
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    if (geomPointItem.FindCadNum(obj.zuVellenixlNumber, parentnum2, parentnum))
                    {
                        // Part points are labelled with the owning object's vellenixl number, and
                        // child points with the child's own number.
                        list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true, obj.zuVellenixlNumber));
                        ALLObjPartInfoItem[] parts = obj.GetPartList();
                        foreach (ALLObjPartInfoItem part in parts)
                        {
                            list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true, obj.zuVellenixlNumber));
                        }
                        //дочерние здания
                        ALLObjectInfoItem[] cobjs2 = obj.GetChildList(true);
                        foreach (ALLObjectInfoItem cobj2 in cobjs2)
                        {
                            list.AddRange(geomPointItem.GetObjectPoints(cobj2.Id, true, cobj2.zuVellenixlNumber));
                        }
                    }
                    //дочерние объекты
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        if (geomPointItem.FindCadNum(cobj.zuVellenixlNumber, parentnum2, parentnum))
                        {
                            list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true, cobj.zuVellenixlNumber));
                        }
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Same selection as GetSourcePointsMI, except that child objects of a matching object come
        /// before its parts, which changes the order of the returned points.
        /// </summary>
        public static geomPointItem[] GetSourceObjectPartPointsMI(long nFileId, bool closecon, string parentnum)
        {
            string[] parentnum2 = new string[] { "" };
            if (parentnum != string.Empty)
            {
                //если номера указаны для фильтрации 
                parentnum2 = parentnum.Split(new char[] { ',' });
            }
            List<geomPointItem> list = new List<geomPointItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    if (geomPointItem.FindCadNum(obj.zuVellenixlNumber, parentnum2, parentnum))
                    {
                        list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true, obj.zuVellenixlNumber));
                        //дочерние здания
                        ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                        foreach (ALLObjectInfoItem cobj in cobjs)
                        {
                            list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true, cobj.zuVellenixlNumber));
                        }
                        ALLObjPartInfoItem[] parts = obj.GetPartList();
                        foreach (ALLObjPartInfoItem part in parts)
                        {
                            list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true, obj.zuVellenixlNumber));
                        }
                    }
                    //дочерние объекты
                    ALLObjectInfoItem[] cobjs2 = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj2 in cobjs2)
                    {
                        if (geomPointItem.FindCadNum(cobj2.zuVellenixlNumber, parentnum2, parentnum))
                        {
                            list.AddRange(geomPointItem.GetObjectPoints(cobj2.Id, true, cobj2.zuVellenixlNumber));
                        }
                    }
                }
            }
            return list.ToArray();
        }
        /// <summary>
        /// Like GetSourceObjectPartPointsMI without part points: points of matching objects and of
        /// child objects only.
        /// </summary>
        public static geomPointItem[] GetSourceObjectPointsMI(long nFileId, bool closecon, string parentnum)
        {
            string[] parentnum2 = new string[] { "" };
            if (parentnum != string.Empty)
            {
                //если номера указаны для фильтрации 
                parentnum2 = parentnum.Split(new char[] { ',' });
            }
            List<geomPointItem> list = new List<geomPointItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    if (geomPointItem.FindCadNum(obj.zuVellenixlNumber, parentnum2, parentnum))
                    {
                        list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true, obj.zuVellenixlNumber));
                        //дочерние здания
                        ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                        foreach (ALLObjectInfoItem cobj in cobjs)
                        {
                            list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true, cobj.zuVellenixlNumber));
                        }
                    }
                    //дочерние объекты
                    ALLObjectInfoItem[] cobjs2 = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj2 in cobjs2)
                    {
                        if (geomPointItem.FindCadNum(cobj2.zuVellenixlNumber, parentnum2, parentnum))
                        {
                            list.AddRange(geomPointItem.GetObjectPoints(cobj2.Id, true, cobj2.zuVellenixlNumber));
                        }
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Only the part points of matching objects; child objects are not visited at all.
        /// </summary>
        public static geomPointItem[] GetSourcePartPointsMI(long nFileId, bool closecon, string parentnum)
        {
            string[] parentnum2 = new string[] { "" };
            if (parentnum != string.Empty)
            {
                //если номера указаны для фильтрации 
                parentnum2 = parentnum.Split(new char[] { ',' });
            }
            List<geomPointItem> list = new List<geomPointItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    if (geomPointItem.FindCadNum(obj.zuVellenixlNumber, parentnum2, parentnum))
                    {
                        ALLObjPartInfoItem[] parts = obj.GetPartList();
                        foreach (ALLObjPartInfoItem part in parts)
                        {
                            list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true, obj.zuVellenixlNumber));
                        }
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Filtered like the MI methods, but points carry no vellenixl label and children are added
        /// only when they pass the filter themselves.
        /// </summary>
        public static geomPointItem[] GetSourcePoints(long nFileId, bool closecon, string parentnum)
        {
            string[] parentnum2 = new string[] { "" };            
            if (parentnum != string.Empty)
            {                
                //если номера указаны для фильтрации 
                parentnum2 = parentnum.Split(new char[] { ',' });
            }

            List<geomPointItem> list = new List<geomPointItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);                
                int i = 0;
                foreach (ALLObjectInfoItem obj in objs)
                {
                    i++;
                    if (geomPointItem.FindCadNum(obj.zuVellenixlNumber, parentnum2, parentnum))
                    {
                        // This overload does not pass the vellenixl number, so these points carry
                        // no object label, unlike the MI variants.
                        list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true));
                        ALLObjPartInfoItem[] parts = obj.GetPartList();
                        foreach (ALLObjPartInfoItem part in parts)
                        {
                            list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true));
                        }
                    }
                    //дочерние объекты
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        if (geomPointItem.FindCadNum(cobj.zuVellenixlNumber, parentnum2, parentnum))                        
                            list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true));
                    }
                };

            }

            return list.ToArray();
        }

        /// <summary>
        /// Unfiltered: points of every object and of its parts, without labels and without child
        /// objects.
        /// </summary>
        public static geomPointItem[] GetSourcePoints(long nFileId, bool closecon = true)
        {
            List<geomPointItem> list = new List<geomPointItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true));
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true));
                    }
                };

            }

            return list.ToArray();
        }

        /// <summary>
        /// Segments of every object in the case, then of its parts, then of its child objects; no
        /// filter is applied.
        /// </summary>
        public static geomSegmentItem[] GetSourceSegments(long nFileId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    list.AddRange(geomSegmentItem.GetObjectSegments(obj.Id, true));
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomSegmentItem.GetObjectPartSegments(part.Id, true));
                    }
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomSegmentItem.GetObjectSegments(cobj.Id, true));
                    }
                };

            }

            return list.ToArray();
        }
        /// <summary>
        /// Same segments as GetSourceSegments, with child objects before parts.
        /// </summary>
        public static geomSegmentItem[] GetSourceObjPartSegments(long nFileId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    list.AddRange(geomSegmentItem.GetObjectSegments(obj.Id, true));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomSegmentItem.GetObjectSegments(cobj.Id, true));
                    }
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomSegmentItem.GetObjectPartSegments(part.Id, true));
                    }
                };

            }

            return list.ToArray();
        }
        /// <summary>
        /// Segments of objects and their child objects only.
        /// </summary>
        public static geomSegmentItem[] GetSourceObjSegments(long nFileId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {
                    list.AddRange(geomSegmentItem.GetObjectSegments(obj.Id, true));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomSegmentItem.GetObjectSegments(cobj.Id, true));
                    }
                };

            }

            return list.ToArray();
        }
        /// <summary>
        /// Segments of object parts only.
        /// </summary>
        public static geomSegmentItem[] GetSourcePartSegments(long nFileId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLFileInfoItem fi = GetFile(nFileId);
            if (fi != null)
            {
                ALLObjectInfoItem[] objs = fi.GetObjectList(true);
                foreach (ALLObjectInfoItem obj in objs)
                {

                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomSegmentItem.GetObjectPartSegments(part.Id, true));
                    }
                };

            }

            return list.ToArray();
        }

        /// <summary>
        /// Collects labelled points of every object in the project of changeobj[0], skipping the
        /// objects listed in changeobj; changeobj must hold at least one item. Only the first
        /// item's project is read, and each project object is compared with every changed object by
        /// Id.
        /// </summary>
        public static geomPointItem[] GetProjectObjectPartPointsMI(ALLObjectInfoItem[] changeobj)
        {
            List<geomPointItem> list = new List<geomPointItem>();
            ALLObjectInfoItem[] projobjs = changeobj[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                //проверим будет ли сформированный объект 
                bool isexist = false;
                foreach (ALLObjectInfoItem changeobj0 in changeobj)
                {
                    if (changeobj0.Id == obj.Id) isexist = true;
                }
                //обработка других объектов проекта
                if (!isexist)
                {                    
                    list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true, obj.zuVellenixlNumber));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true, cobj.zuVellenixlNumber));
                    }
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true, obj.zuVellenixlNumber));
                    }
                }
            }

            return list.ToArray();
        }
        /// <summary>
        /// Like GetProjectObjectPartPointsMI without part points.
        /// </summary>
        public static geomPointItem[] GetProjectObjectPointsMI(ALLObjectInfoItem[] changeobj)
        {
            List<geomPointItem> list = new List<geomPointItem>();
            ALLObjectInfoItem[] projobjs = changeobj[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                //проверим будет ли сформированный объект 
                bool isexist = false;
                foreach (ALLObjectInfoItem changeobj0 in changeobj)
                {
                    if (changeobj0.Id == obj.Id) isexist = true;
                }
                //обработка других объектов проекта
                if (!isexist)
                {
                    list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true, obj.zuVellenixlNumber));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true, cobj.zuVellenixlNumber));
                    }
                }
            }

            return list.ToArray();
        }


            /// <summary>
            /// Only part points of the project objects not listed in changeobj.
            /// </summary>
            public static geomPointItem[] GetProjectPartPointsMI(ALLObjectInfoItem[] changeobj)
        {
            List<geomPointItem> list = new List<geomPointItem>();
            ALLObjectInfoItem[] projobjs = changeobj[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                //проверим будет ли сформированный объект 
                bool isexist = false;
                foreach (ALLObjectInfoItem changeobj0 in changeobj)
                {
                    if (changeobj0.Id == obj.Id) isexist = true;
                }
                //обработка других объектов проекта
                if (!isexist)
                {
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true, obj.zuVellenixlNumber));
                    }
                }
            }

            return list.ToArray();            
        }

        /// <summary>
        /// Gathers labelled points from every object of the project, its child objects and its
        /// parts, then keeps only points whose pntStatus lacks mpsExist. The test is a bit mask, so
        /// a status that combines mpsExist with other flags still counts as existing and is
        /// dropped.
        /// </summary>
        public static geomPointItem[] GetProjectAllNewPoints(ALLProjectInfoItem project)
        {
            List<geomPointItem> list = new List<geomPointItem>();
            List<geomPointItem> newPoints = new List<geomPointItem>();
            ALLObjectInfoItem[] projobjs = project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                bool isexist = false;
                if (!isexist)
                {
                    list.AddRange(geomPointItem.GetObjectPoints(obj.Id, true, obj.zuVellenixlNumber));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomPointItem.GetObjectPoints(cobj.Id, true, cobj.zuVellenixlNumber));
                    }
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomPointItem.GetObjectPartPoints(part.Id, true, obj.zuVellenixlNumber));
                    }
                    ALLObjectInfoItem[] cobj2s = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj2 in cobj2s)
                    {
                        list.AddRange(geomPointItem.GetObjectPoints(cobj2.Id, true, cobj2.zuVellenixlNumber));
                    }
                }
            }
            foreach (geomPointItem gp in list)
            {
                if ((gp.pntStatus & geomPointStatus.mpsExist) != geomPointStatus.mpsExist)
                    newPoints.Add(gp);
            }
            return newPoints.ToArray();
        }
        /// <summary>
        /// Segments of the project objects not listed in changeobj, with their child objects before
        /// their parts.
        /// </summary>
        public static geomSegmentItem[] GetProjectObjPartSegments(ALLObjectInfoItem[] changeobj)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLObjectInfoItem[] projobjs = changeobj[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                //проверим будет ли сформированный объект 
                bool isexist = false;
                foreach (ALLObjectInfoItem changeobj0 in changeobj)
                {
                    if (changeobj0.Id == obj.Id) isexist = true;
                }
                //обработка других объектов проекта
                if (!isexist)
                {
                    list.AddRange(geomSegmentItem.GetObjectSegments(obj.Id, true));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomSegmentItem.GetObjectSegments(cobj.Id, true));
                    }
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomSegmentItem.GetObjectPartSegments(part.Id, true));
                    }
                }
            }

            return list.ToArray();
        }
        /// <summary>
        /// Segments of the excluded-filtered project objects and their child objects only.
        /// </summary>
        public static geomSegmentItem[] GetProjectObjSegments(ALLObjectInfoItem[] changeobj)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLObjectInfoItem[] projobjs = changeobj[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                //проверим будет ли сформированный объект 
                bool isexist = false;
                foreach (ALLObjectInfoItem changeobj0 in changeobj)
                {
                    if (changeobj0.Id == obj.Id) isexist = true;
                }
                //обработка других объектов проекта
                if (!isexist)
                {
                    list.AddRange(geomSegmentItem.GetObjectSegments(obj.Id, true));
                    ALLObjectInfoItem[] cobjs = obj.GetChildList(true);
                    foreach (ALLObjectInfoItem cobj in cobjs)
                    {
                        list.AddRange(geomSegmentItem.GetObjectSegments(cobj.Id, true));
                    }
                }
            }

            return list.ToArray();
        }
        
        /// <summary>
        /// Part segments only, for project objects not listed in changeobj.
        /// </summary>
        public static geomSegmentItem[] GetProjectPartSegments(ALLObjectInfoItem[] changeobj)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLObjectInfoItem[] projobjs = changeobj[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in projobjs)
            {
                //проверим будет ли сформированный объект 
                bool isexist = false;
                foreach (ALLObjectInfoItem changeobj0 in changeobj)
                {
                    if (changeobj0.Id == obj.Id) isexist = true;
                }
                //обработка других объектов проекта
                if (!isexist)
                {
                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (ALLObjPartInfoItem part in parts)
                    {
                        list.AddRange(geomSegmentItem.GetObjectPartSegments(part.Id, true));
                    }
                }
            }

            return list.ToArray();
        }
        #endregion
        #region Propertyes
        /// <summary>
        /// Read-only views of the fields; values change only through the constructors, Save and the
        /// other methods above.
        /// </summary>
        public long flContractorId
        {
            get { return nContractorId; }
        }
        public long flCustomerId
        {
            get { return nCustomerId; }
        }
        public long flAgentCustomerId
        {
            get { return nAgentCustomerId; }
        }        
        public long flDovId
        {
            get { return nDovId; }
        }
        public string flNum
        {
            get { return cRegNum; }
        }
        public string flNumDog
        {
            get { return nNumDog; }
        }
        public string flName
        {
            get { return cName; }
        }
        /// <summary>
        /// Stored folder ending in exactly one backslash: maps\\ and maps both give maps\. flDead
        /// returns the same value untouched.
        /// </summary>
        public string flDir
        {
            get { return cDir.TrimEnd(new char[] { '\\' }) + "\\"; }
        }
        public string flDead
        {
            get { return cDir; }
        }
        public DateTime flDateDog
        {
            get { return dDateDog; }
        }
        public DateTime flDateCreate
        {
            get { return dDateCreate; }
        }
        public DateTime flDateCheck
        {
            get { return dCheckDate; }
        }
        public DateTime flDateEnd
        {
            get { return dEndDate; }
        }
        public string flTargetCode
        {
            get { return nTargetCode; }
        }

        public string flActZak
        {
            get { return cZak; }
        }
        public string flActKn
        {
            get { return cKN; }
        }
        public string flActVid
        {
            get { return cVid; }
        }
        public string dpFileCustomer
        {
            get
            {
                // Calls itSubjectItem.GetSubjectName on every read; the result is not cached here.
                return itSubjectItem.GetSubjectName(flCustomerId);
            }
        }
        /// <summary>
        /// Subject type of the customer, or 1 when no subject is found for the id.
        /// </summary>
        public int dpFileCustomerType
        {
            get
            {
                itSubjectItem _subj = itSubjectItem.GetSubject(flCustomerId);
                if (_subj != null) return _subj.nTypeSubject;
                return 1;
            }
        }

        public string dpFileInspector
        {
            get
            {
                return itSubjectItem.GetSubjectName(flAgentCustomerId);
            }
        }
        /// <summary>
        /// Position of the agent subject, or empty when none is found.
        /// </summary>
        public string dpFileInspectorDolg
        {
            get
            {
                itSubjectItem _subj = itSubjectItem.GetSubject(flAgentCustomerId);
                if (_subj != null) return _subj.fizDolgnost;
                return string.Empty;
            }
        }
        public ALLFileType flType
        {
            get { return nType; }
        }
        /// <summary>
        /// Name followed by the number in parentheses: name N with number 12 gives "N (№ 12)";
        /// dpMainName puts the number first as "№12 N".
        /// </summary>
        public string dpFullName
        {
            get { return cName + " (№ " + cRegNum + ")"; }
        }

        public string dpMainName
        {
            get { return "№" + cRegNum + " " + cName; }
        }        

        public ALLFileStatus flStatus
        {
            get { return nStatus; }
        }
        public string UserLogin
        {
            get { return cUserLogin; }
        }
        public string UserName
        {
            get { return cUserName; }
        }
        public string UserLastName
        {
            get { return cUserLastName; }
        }
        /// <summary>
        /// Lock state worked out on each read: a negative holder means nobody, the logged user's id
        /// means held by this user, and any other id means held by someone else. Because it
        /// compares with whoever is logged in now, the same instance reports differently after the
        /// logged user changes.
        /// </summary>
        public ALLFileCheckState dpCheckState
        {
            get
            {
                if (nCheckUserId < 0) return ALLFileCheckState.fsVoid;
                else if (nCheckUserId == MSSQLConnections.LoggedUser.Id) return ALLFileCheckState.fsCheckout;
                else return ALLFileCheckState.fsLocked;
            }
        }
        /// <summary>
        /// Static switches shared by the whole process; setting one affects every instance at once.
        /// </summary>
        public static bool UseRequest = true;
        public static  bool fvp = false;
        public static bool EnableAll = false;
        #endregion
    }
}
