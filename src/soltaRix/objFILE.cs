/*
 * Stores and fetches document attachments through stored procedures. objFILE keeps each file's
 * bytes in the database and reads them back when asked. objFILEWeb keeps only a name and a link,
 * and downloads the content when it is opened. Each database method builds its own command, maps
 * reader rows into read-only instances, and absorbs failures into an empty or partial array, null,
 * false or a message box. The upload helpers read a whole file into memory and hand it to Add,
 * sometimes followed by a ".sig" record from the signer, while the open and save methods pick the
 * byte source by the rating flag before writing to disk.
 */
using System;
using System.Collections.Generic;
using alvaVel;
using xmlControl;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Net;

namespace soltaRix
{
    /// <summary>
    /// One attachment row. The identity fields are set only through the constructor and exposed
    /// read-only, so an instance always points at the row it was read from or created for.
    /// </summary>
    public class objFILE
    {
        private long _ID_FILE;
        private long _ID_DOC;
        private string _FILE_DOC;
        private string _TYPE_FILE;

        public long ID_FILE
        {
            get { return _ID_FILE; }
        }
        public long ID_DOC
        {
            get { return _ID_DOC; }
        }
        public string FILE_DOC
        {
            get { return _FILE_DOC; }
        }
        public string TYPE_FILE
        {
            get { return _TYPE_FILE; }
        }
        /// <summary>
        /// Chooses where the bytes come from. Only GetFileDOCRating sets it to true; every open and
        /// save method then calls GetFileRatingByte instead of GetFileByte.
        /// </summary>
        public bool rating = false;

        public objFILE(long aID_FILE, long aID_DOC, string aFILE_DOC, string aTYPE_FILE)
        {
            _ID_FILE = aID_FILE;
            _ID_DOC = aID_DOC;
            _FILE_DOC = aFILE_DOC;
            _TYPE_FILE = aTYPE_FILE;
        }
        /// <summary>
        /// Returns metadata only, without bytes, for one document via fileFILESelect. An exception
        /// ends the loop but keeps the rows added so far, so a failure mid-read yields a partial
        /// array; no rows yields an empty array.
        /// </summary>
        public static objFILE[] GetFileDOC(long id)
        {
            List<objFILE> ls = new List<objFILE>();
            try
            {
                SqlConnection conn = Connections.GetNewConnectionFILE();
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "fileFILESelect";
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = id;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    // The direct casts need non-null bigint id columns. A DBNull there throws, the
                    // empty catch absorbs it, and the list stops at that row.
                    ls.Add(new objFILE((long)dr["id_FILE"], (long)dr["id_doc"],
                        dr["FILE_DOC"].ToString(), dr["TYPE_FILE"].ToString()));
                }
                dr.Close();
                conn.Close();
            }
            catch { }
            return ls.ToArray();
        }
        /// <summary>
        /// Reads from the DATA connection via fileRatingSelect. Each row's id fills both ID_FILE
        /// and ID_DOC, and check_name fills both the name and the type. The rating flag sends later
        /// byte reads to fileRatingSelectDATA keyed on that id. Errors show a message box and
        /// return whatever was read.
        /// </summary>
        public static objFILE[] GetFileDOCRating(long id)
        {
            List<objFILE> ls = new List<objFILE>();
            try
            {
                using (SqlConnection conn = Connections.GetNewConnectionDATA())
                {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "fileRatingSelect";
                comm.Parameters.Add("@ID", SqlDbType.BigInt).Value = id;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    objFILE f = new objFILE((long)dr["id"], (long)dr["id"],
                           dr["check_name"].ToString(), dr["check_name"].ToString());
                    f.rating = true;
                    ls.Add(f);
                }
                dr.Close();
                }
                
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            return ls.ToArray();
        }
        /// <summary>
        /// True only when the procedure's return value is greater than zero. For example, a return
        /// of 3 gives true, while 0, a negative value, DBNull or any exception gives false.
        /// </summary>
        public static bool GetCheckDOC(long id)
        {
            int id_out = 0;
            List<objFILE> ls = new List<objFILE>();
            try
            {
                SqlConnection conn = Connections.GetNewConnectionFILE();
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "GetCheckFILE";
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = id;
                // ReturnValue direction captures the procedure's RETURN status rather than a
                // result set, which is why the ExecuteScalar result itself is ignored.
                comm.Parameters.Add("@POUT", SqlDbType.Int).Direction = System.Data.ParameterDirection.ReturnValue;
                comm.ExecuteScalar();
                if (comm.Parameters["@POUT"].Value != System.DBNull.Value)
                    id_out = Convert.ToInt32(comm.Parameters["@POUT"].Value);
                conn.Close();
            }
            catch { }
            return id_out>0?true:false;
        }
        /// <summary>
        /// Looks the row up by both ID_FILE and ID_DOC. If several rows come back, the last one's
        /// BIN_DOC wins; with no rows or any failure the result stays null.
        /// </summary>
        public byte[] GetFileByte()
        {
            byte[] bin = null;
            try
            {
                SqlConnection conn = Connections.GetNewConnectionFILE();
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = 300;
                comm.CommandText = "fileFILESelectDATA";
                comm.Parameters.Add("@ID_FILE", SqlDbType.BigInt).Value = ID_FILE;
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = ID_DOC;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    bin = NullConvertor.DBToByteArray(dr["BIN_DOC"]);
                }
                dr.Close();
                conn.Close();
            }
            catch { }
            return bin;
        }
        /// <summary>
        /// Same pattern as GetFileByte for rating records, keyed on ID_FILE alone and reading the
        /// check_dog column.
        /// </summary>
        public byte[] GetFileRatingByte()
        {
            byte[] bin = null;
            try
            {
                using (SqlConnection conn = Connections.GetNewConnectionDATA())
                {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = 300;
                comm.CommandText = "fileRatingSelectDATA";
                comm.Parameters.Add("@ID", SqlDbType.BigInt).Value = ID_FILE;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    bin = NullConvertor.DBToByteArray(dr["check_dog"]);
                }
                dr.Close();
                }
            }
            catch { }
            return bin;
        }
        public static objFILE Add(long aID_DOC, string aFILE_DOC,string aTYPE_FILE, byte[] aBIN_DOC)
        {
            try
            {
                SqlConnection conn = Connections.GetNewConnectionFILE();
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "fileFILEAdd";
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = aID_DOC;
                comm.Parameters.Add("@FILE_DOC", SqlDbType.NVarChar).Value = aFILE_DOC;
                comm.Parameters.Add("@BIG_DATA", SqlDbType.VarBinary).Value = aBIN_DOC;
                comm.Parameters.Add("@TYPE_FILE", SqlDbType.NVarChar).Value = aTYPE_FILE;
                comm.Parameters.Add("@ID_FILE", SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                comm.ExecuteNonQuery();
                conn.Close();
                // If the procedure leaves @ID_FILE as DBNull, the cast throws and the catch
                // returns null after showing the message.
                objFILE c = new objFILE((long)comm.Parameters["@ID_FILE"].Value, aID_DOC, aFILE_DOC,aTYPE_FILE);
                return c;
            }
            catch (Exception er) { MessageBox.Show(er.Message); return null; }
        }
        /// <summary>
        /// Removes one attachment matched by both ids. Errors are absorbed silently, so the caller
        /// cannot tell whether the row went away.
        /// </summary>
        public static void DeleteFile(long aID_FILE, long aID_DOC)
        {
            try
            {
                SqlConnection conn = Connections.GetNewConnectionFILE();
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "fileFILEDelete";
                comm.Parameters.Add("@ID_FILE", SqlDbType.BigInt).Value = aID_FILE;
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = aID_DOC;
                comm.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }

        /// <summary>
        /// Calls fileDOCDelete with only the document id; which rows it removes is decided by the
        /// procedure.
        /// </summary>
        public static void DeleteDoc(long aID_DOC)
        {
            try
            {
                SqlConnection conn = Connections.GetNewConnectionFILE();
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "fileDOCDelete";
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = aID_DOC;
                comm.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }

        /// <summary>
        /// Добавить файл
        /// </summary>
        public static string AddFile(long aID_DOC, bool aMultiselect, out string filepath)
        {
            // Uploads every file chosen in the dialog. It returns the last file's name and passes
            // that file's full path out through filepath. For example, picking a.pdf then b.docx
            // returns "b.docx". Cancelling leaves both strings empty.
            filepath = string.Empty;
            string err = string.Empty;
            byte[] bin=null;
            frmWait wait = new frmWait();
            OpenFileDialog o = new OpenFileDialog();
            // When false, FileNames holds a single entry and the loop runs once.
            o.Multiselect = aMultiselect;

            if (o.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                foreach (string filename in o.FileNames)
                {
                    err = Path.GetFileName(filename);
                    filepath = filename;
                    // The counter is advanced before the progress call so the display is 1-based.
                    i++;
                    wait.ShowText("Загрузка файла", o.FileNames.Length, i);
                    using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                        FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        // The whole file is loaded into one array sized from the stream length
                        // before upload.
                        bin = new byte[rd.BaseStream.Length];
                        rd.Read(bin, 0, bin.Length);
                    }
                    // GetExtension keeps the leading dot, so a.pdf is stored with type ".pdf".
                    objFILE.Add(aID_DOC, err, Path.GetExtension(filename), bin);
                    wait.HideText();
                }
            }
            return err;
        }
        /// <summary>
        /// Добавить файл с удалением старых
        /// </summary>
        public static void AddFileAndDelOld(long aID_DOC)
        {
            // Replaces every attachment of the document with one image. The size check runs before
            // anything is deleted, so a rejected file leaves the existing attachments in place.
            byte[] bin = null;
            frmWait wait = new frmWait();
            OpenFileDialog o = new OpenFileDialog();
            // One filter entry that lists both jpg and png.
            o.Filter = "*.jpg;*.png|*.jpg;*.png";
            o.Multiselect = false;

            if (o.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                foreach (string filename in o.FileNames)
                {
                    i++;
                    wait.ShowText("Загрузка файла", i, o.FileNames.Length);
                    using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                        FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        bin = new byte[rd.BaseStream.Length];
                        rd.Read(bin, 0, bin.Length);
                    }
                    // The limit is 1024 * 1024 = 1,048,576 bytes, inclusive. A file of exactly
                    // 1,048,576 bytes passes, while 1,048,577 is rejected with a message.
                    if (bin.Length <= 1024 * 1024)
                    {
                        // The old rows are deleted before the insert. If Add then fails, the
                        // document is left with no attachments from this table.
                        objFILE[] fs=objFILE.GetFileDOC(aID_DOC);
                        foreach (objFILE f in fs)
                        {
                            objFILE.DeleteFile(f.ID_FILE,f.ID_DOC);
                        }
                        objFILE.Add(aID_DOC, Path.GetFileName(filename),Path.GetExtension(filename), bin);
                    }
                    else
                    {
                        MessageBox.Show("Файл должен быть меньше 1 Мб.");
                    }
                    wait.HideText();
                }
            }
        }
        /// <summary>
        /// Добавить файл
        /// </summary>
        public static void AddFile(long aID_DOC,clsSigner ECP)
        {
            // Stores each chosen file and then a companion record named "<name>.sig" with type
            // ".sig". Multiselect keeps its default of false here, so one file is handled.
            byte[] bin = null;
            frmWait wait = new frmWait();
            OpenFileDialog o = new OpenFileDialog();

            if (o.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                foreach (string filename in o.FileNames)
                {
                    i++;
                    wait.ShowText("Загрузка файла", i, o.FileNames.Length);
                    using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                        FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        bin = new byte[rd.BaseStream.Length];
                        rd.Read(bin, 0, bin.Length);
                    }
                    objFILE.Add(aID_DOC, Path.GetFileName(filename), Path.GetExtension(filename), bin);
                    // The signature is produced from the file path on disk, not from the bin
                    // buffer already read.
                    objFILE.Add(aID_DOC, Path.GetFileName(filename) + ".sig", ".sig", ECP.SetSign(filename,ECP.Signer));
                    wait.HideText();
                }
            }
        }

        public static string AddFile(long aID_DOC, bool aMultiselect,clsSigner ECP, out string filepath)
        {
            // Signing is on when a signer is already present; otherwise the result of GetSigner
            // decides. When it ends up false, files are uploaded without .sig records.
            bool is_sign=ECP.Signer != null;
            if (ECP.Signer == null)
                is_sign = ECP.GetSigner();
            filepath = string.Empty;
            string err = string.Empty;
            byte[] bin = null;
            frmWait wait = new frmWait();
            OpenFileDialog o = new OpenFileDialog();
            o.Multiselect = aMultiselect;

            if (o.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                foreach (string filename in o.FileNames)
                {
                    err = Path.GetFileName(filename);
                    filepath = filename;
                    i++;
                    wait.ShowText("Загрузка файла", o.FileNames.Length, i);
                    using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                        FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        bin = new byte[rd.BaseStream.Length];
                        rd.Read(bin, 0, bin.Length);
                    }
                    // The record name stored is the same file name that is returned through err.
                    objFILE.Add(aID_DOC, err, Path.GetExtension(filename), bin);
                    if (is_sign)
                        objFILE.Add(aID_DOC, Path.GetFileName(filename) + ".sig", ".sig", ECP.SetSign(filename,ECP.Signer));
                    wait.HideText();
                }
            }
            return err;
        }


        /// <summary>
        /// Uploads a file from a known path without a dialog. There is no try block, so a missing
        /// or locked file throws to the caller before anything is inserted. The progress always
        /// reads 1 of 1.
        /// </summary>
        public static void AddFile(long aID_DOC, string filepath)
        {
            byte[] bin = null;
            frmWait wait = new frmWait();
            int i = 0;
            string filename = filepath;
            i++;
            wait.ShowText("Загрузка файла", i, 1);
            using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                bin = new byte[rd.BaseStream.Length];
                rd.Read(bin, 0, bin.Length);
            }
            objFILE.Add(aID_DOC, Path.GetFileName(filename), Path.GetExtension(filename), bin);
            wait.HideText();
        }

        /// <summary>
        /// Same as the path-only overload, but adds the .sig record whenever a signer object is
        /// passed. A null ECP uploads just the file.
        /// </summary>
        public static void AddFile(long aID_DOC, string filepath, clsSigner ECP)
        {
            byte[] bin = null;
            frmWait wait = new frmWait();
            int i = 0;
            string filename = filepath;
            i++;
            wait.ShowText("Загрузка файла", i, 1);
            using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                bin = new byte[rd.BaseStream.Length];
                rd.Read(bin, 0, bin.Length);
            }
            objFILE.Add(aID_DOC, Path.GetFileName(filename), Path.GetExtension(filename), bin);
            if (ECP != null)
                objFILE.Add(aID_DOC, Path.GetFileName(filename) + ".sig", ".sig", ECP.SetSign(filename, ECP.Signer));
            wait.HideText();
        }

        /// <summary>
        /// Uploads one file from a path, taking the arguments in the reverse order of AddFile(long,
        /// string) and adding no signature.
        /// </summary>
        public static void AddFileScaner(string filename,long aID_DOC)
        {
            byte[] bin = null;
            frmWait wait = new frmWait();
            
            int i = 0;
            i++;
            wait.ShowText("Загрузка файла", i, 1);
            using (BinaryReader rd = new BinaryReader(new FileStream(filename,
                FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                bin = new byte[rd.BaseStream.Length];
                rd.Read(bin, 0, bin.Length);
            }
            objFILE.Add(aID_DOC,Path.GetFileName(filename),Path.GetExtension(filename) ,bin);
            wait.HideText();
        }
        /// <summary>
        /// Открыть файл
        /// </summary>
        public void OpenFile()
        {
            // Fetches the bytes, writes them to a temp file and hands that file to the shell to
            // open.
            byte[] bin = null;
            
            if (rating)
                bin = GetFileRatingByte();
            else
                bin = GetFileByte();
            
            // The timestamp string is prefixed to the name so that repeated opens of the same
            // attachment usually get different temp files.
            string date = DateTime.Now.ToString("dd_MM_yyyy_HH_ss_");

            // GetFileName strips any directory part of the stored name, so the file always lands
            // directly in the temp folder.
            string tempFile = Path.GetTempPath() + "\\" + date + Path.GetFileName(this.FILE_DOC);

            using (BinaryWriter wr = new BinaryWriter(new FileStream(tempFile, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                // If the fetch returned null, Write throws ArgumentNullException. The temp file
                // has already been created empty, and the exception escapes because there is no
                // catch.
                wr.Write(bin);
            }

            // Starting a file path opens it with the application registered for its extension.
            Process.Start(tempFile,"");
            
        }
        /// <summary>
        /// Decodes the stored bytes as an image and shows it in the box. Null bytes or data that is
        /// not an image throw inside the try, and the box is left unchanged without any message.
        /// </summary>
        public void OpenFileToBitmap(PictureBox box)
        {
            try
            {
                byte[] bin = null;
                if (rating)
                    bin = GetFileRatingByte();
                else
                    bin = GetFileByte();
                // The stream is left open because a GDI+ Bitmap built from a stream needs that
                // stream for the image's lifetime.
                MemoryStream mem = new MemoryStream();
                mem.Write(bin, 0, bin.Length);
                // Write leaves the position at the end, and Bitmap reads from the current
                // position, so the stream must be rewound first.
                mem.Position = 0;
                Bitmap bmp = new Bitmap(mem);
                box.Image = bmp;
            }
            catch { }
        }

        /// <summary>
        /// Writes into the application's startup folder under the stored file name, replacing any
        /// file with that name. Null bytes throw here because there is no null check.
        /// </summary>
        public void SaveFile()
        {
            byte[] bin = null;
            if (rating)
                bin = GetFileRatingByte();
            else
                bin = GetFileByte();
            using (BinaryWriter wr = new BinaryWriter(new FileStream(Application.StartupPath + "\\" + Path.GetFileName(this.FILE_DOC), FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                wr.Write(bin);
            }
        }
        /// <summary>
        /// path is treated as a folder. When the fetch returned null, nothing is written, so no
        /// empty file is left behind.
        /// </summary>
        public void SaveFile(string path)
        {
            byte[] bin = null;
            if (rating)
                bin = GetFileRatingByte();
            else
                bin = GetFileByte();
            if (bin != null)
            {
                using (BinaryWriter wr = new BinaryWriter(new FileStream(path + "\\" + Path.GetFileName(this.FILE_DOC), FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    wr.Write(bin);
                }
            }
        }
        /// <summary>
        /// filename is the full target path; FileMode.Create truncates an existing file.
        /// </summary>
        public void SaveFileAs(string filename)
        {
            byte[] bin = null;
            if (rating)
                bin = GetFileRatingByte();
            else
                bin = GetFileByte();
            if (bin != null)
            {
                using (BinaryWriter wr = new BinaryWriter(new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    wr.Write(bin);
                }
            }
        }
        /// <summary>
        /// Writes to the temp folder under the plain stored name with no timestamp, so a later call
        /// for the same name overwrites the earlier copy. Returns the full temp path.
        /// </summary>
        public string GetSaveFileName()
        {
            byte[] bin = null;
            if (rating)
                bin = GetFileRatingByte();
            else
                bin = GetFileByte();
            string tempFile = Path.GetTempPath() + "\\" + Path.GetFileName(FILE_DOC);
            using (BinaryWriter wr = new BinaryWriter(new FileStream(tempFile, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                wr.Write(bin);
            }
            return tempFile;
        }
    }

    /// <summary>
    /// An attachment that lives at a link. The DATA database holds only the name, type and link,
    /// and the content is fetched from the link each time.
    /// </summary>
    public class objFILEWeb
    {
        private long _ID_FILE;
        private long _ID_DOC;
        private string _FILE_DOC;
        private string _TYPE_FILE;
        private string _LINK_FILE;

        public long ID_FILE
        {
            get { return _ID_FILE; }
        }
        public long ID_DOC
        {
            get { return _ID_DOC; }
        }
        public string FILE_DOC
        {
            get { return _FILE_DOC; }
        }
        public string TYPE_FILE
        {
            get { return _TYPE_FILE; }
        }
        public string LINK_FILE
        {
            get { return _LINK_FILE; }
        }
        public objFILEWeb(long aID_FILE, long aID_DOC, string aFILE_DOC, string aTYPE_FILE,string aLINK_FILE)
        {
            _ID_FILE = aID_FILE;
            _ID_DOC = aID_DOC;
            _FILE_DOC = aFILE_DOC;
            _TYPE_FILE = aTYPE_FILE;
            _LINK_FILE = aLINK_FILE;
        }
        /// <summary>
        /// Lists link records for one document via webFILESelect. Failures are absorbed silently,
        /// keeping any rows already read.
        /// </summary>
        public static objFILEWeb[] GetFileDOC(long id)
        {
            List<objFILEWeb> ls = new List<objFILEWeb>();
            try
            {
                using (SqlConnection conn = Connections.GetNewConnectionDATA())
                {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "webFILESelect";
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = id;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    ls.Add(new objFILEWeb((long)dr["id_FILE"], (long)dr["id_doc"],
                        dr["FILE_DOC"].ToString(), dr["TYPE_FILE"].ToString(), dr["LINK_FILE"].ToString()));
                }
                dr.Close();
                }
            }
            catch { }
            return ls.ToArray();
        }
        public static objFILEWeb Add(long aID_DOC, string aFILE_DOC, string aTYPE_FILE, string aLINK_FILE)
        {
            try
            {
                using (SqlConnection conn = Connections.GetNewConnectionDATA())
                {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "webFILEAdd";
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = aID_DOC;
                comm.Parameters.Add("@FILE_DOC", SqlDbType.NVarChar).Value = aFILE_DOC;
                comm.Parameters.Add("@LINK_FILE", SqlDbType.NVarChar).Value = aLINK_FILE;
                comm.Parameters.Add("@TYPE_FILE", SqlDbType.NVarChar).Value = aTYPE_FILE;
                comm.Parameters.Add("@ID_FILE", SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                comm.ExecuteNonQuery();
                objFILEWeb c = new objFILEWeb((long)comm.Parameters["@ID_FILE"].Value, aID_DOC, aFILE_DOC, aTYPE_FILE,aLINK_FILE);
                return c;
                }
            }
            catch (Exception er) { MessageBox.Show(er.Message); return null; }
        }
        /// <summary>
        /// Removes one link record matched by both ids, absorbing errors silently.
        /// </summary>
        public static void DeleteFile(long aID_FILE, long aID_DOC)
        {
            try
            {
                using (SqlConnection conn = Connections.GetNewConnectionDATA())
                {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "webFILEDelete";
                comm.Parameters.Add("@ID_FILE", SqlDbType.BigInt).Value = aID_FILE;
                comm.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = aID_DOC;
                comm.ExecuteNonQuery();
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks for a name and a link in a two-field dialog. The stored name is the typed name plus
        /// the link's extension: for a name "Contract" and a link ending "/doc.pdf", FILE_DOC
        /// becomes "Contract.pdf" and the type ".pdf". The return value is "doc.pdf" and filepath
        /// is the link. Cancelling returns empty strings.
        /// </summary>
        public static string AddFile(long aID_DOC, bool aMultiselect, out string filepath)
        {
            string err = string.Empty;
            filepath = string.Empty;
            frmEditAttribut2 f = new frmEditAttribut2();
            f.InitData(euDataType.dtText, "", "Наименование", "", "Ссылка/Путь");
            DialogResult result = f.ShowDialog();
            if (result == DialogResult.OK)
            {
                string link = f.ucData2.ucTextValue;
                string name = f.ucData1.ucTextValue;
                err = Path.GetFileName(link);
                filepath = link;
                objFILEWeb.Add(aID_DOC, name + Path.GetExtension(link), Path.GetExtension(link),link);
            }
            return err;
        }

        /// <summary>
        /// Downloads the link into the temp folder under a timestamp-prefixed stored name, then
        /// opens it through the shell.
        /// </summary>
        public void OpenFile()
        {
            string date = DateTime.Now.ToString("dd_MM_yyyy_HH_ss_");
            frmWait wait = new frmWait();
            
            wait.ShowText("Загрузка файла", 1, 1);
            
            try
            {
                using (WebClient webc = new WebClient())
                {
                    string tempFile = Path.GetTempPath() + date + Path.GetFileName(this.FILE_DOC);
                    webc.DownloadFile(this.LINK_FILE, tempFile);
                    // The wait display is hidden before launching, and also in the catch, so it
                    // never stays on screen after success or failure.
                    wait.HideText();
                    Process.Start(tempFile, "");
                }
            }
            catch (Exception er)
            {
                wait.HideText();
                MessageBox.Show(er.Message,"Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Downloads the link into the folder path under the stored file name. Any error hides the
        /// wait display and is reported in an error message box.
        /// </summary>
        public void SaveFile(string path)
        {
            frmWait wait = new frmWait();

            wait.ShowText("Загрузка файла", 1, 1);

            try
            {
                using (WebClient webc = new WebClient())
                {
                    webc.DownloadFile(this.LINK_FILE, path + "\\" + Path.GetFileName(this.FILE_DOC));
                    wait.HideText();
                }
            }
            catch (Exception er)
            {
                wait.HideText();
                MessageBox.Show(er.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            
        }
    }
}
