/*
 * Manages program files stored as rows with a version string, a name and binary content. Both
 * upload constructors insert at once through sysUpdateAdd and take the new id from an output
 * parameter. The reader constructor builds a light item without content, which GetData fetches by
 * name when needed. UploadArchiv lets the user pick a ZIP, extracts it into a new temporary folder
 * and stores every .dll or .exe it finds, with the version read from the assembly name. Del and
 * GetData address rows by file name, not by id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    public class ALLUpdateItem : ALLBaseInfoItem
    {
        string updVersion;
        string updName;
        byte[] updData;

        /// <summary>
        /// Constructing the item writes it to the database; there is no separate save step.
        /// </summary>
        public ALLUpdateItem(String aupdVersion,String aupdName,byte[] aupdData)
            : base()
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sysUpdateAdd";
            cmd.Parameters.Add("@FILE_VERSION", SqlDbType.NVarChar).Value = aupdVersion;
            cmd.Parameters.Add("@FILE_NAME", SqlDbType.NVarChar).Value = aupdName;
            cmd.Parameters.Add("@FILE_DATA", SqlDbType.VarBinary).Value = aupdData;
            cmd.Parameters.Add("@ID_VERSION", SqlDbType.BigInt).Direction =ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            nId=Convert.ToInt32(cmd.Parameters["@ID_VERSION"].Value);
            updVersion = aupdVersion;
            updName = aupdName;
            updData = aupdData;
        }

        /// <summary>
        /// Reads the whole file into memory before running the same insert. A missing file makes
        /// FileStream throw before any database call.
        /// </summary>
        public ALLUpdateItem(String aupdVersion, String aupdName,String afilename)
            : base()
        {
            Byte[] aupdData=null;
            using(System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.FileStream(afilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
            {
                aupdData = new Byte[reader.BaseStream.Length];
                reader.Read(aupdData, 0, aupdData.Length);
            }

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sysUpdateAdd";
            cmd.Parameters.Add("@FILE_VERSION", SqlDbType.NVarChar).Value = aupdVersion;
            cmd.Parameters.Add("@FILE_NAME", SqlDbType.NVarChar).Value = aupdName;
            cmd.Parameters.Add("@FILE_DATA", SqlDbType.VarBinary).Value = aupdData;
            cmd.Parameters.Add("@ID_VERSION", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            nId = Convert.ToInt32(cmd.Parameters["@ID_VERSION"].Value);
            updVersion = aupdVersion;
            updName = aupdName;
            updData = aupdData;
        }

        /// <summary>
        /// Content is not loaded here, so updData stays null for listed items until GetData reads
        /// it.
        /// </summary>
        public ALLUpdateItem(SqlDataReader r)
            : base()
        {
            nId = Convert.ToInt32(r["ID_VERSION"]);
            updVersion = NullConvertorMS.ToString(r["FILE_VERSION"]);
            updName = NullConvertorMS.ToString(r["FILE_NAME"]);
        }

        /// <summary>
        /// Passes only the file name to the procedure, not the id.
        /// </summary>
        public bool Del()
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sysUpdateDelete";
            cmd.Parameters.Add("@FILE_NAME", SqlDbType.NVarChar).Value =updName;

            cmd.ExecuteNonQuery();

            return true;
        }

        public override bool CanEdit()
        {
            return true;
        }

        public static ALLUpdateItem[] GetList()
        {
            List<ALLUpdateItem> l = new List<ALLUpdateItem>();

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sysUpdateSelectVersion";
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                l.Add(new ALLUpdateItem(r));
            }
            r.Close();
            return l.ToArray();
        }

        /// <summary>
        /// If several rows come back, the data of the last one is kept; with no rows the result is
        /// null.
        /// </summary>
        public byte[] GetData()
        {
            byte[] aupdData=null;

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sysUpdateSelectData";
            cmd.Parameters.Add("@FILE_NAME", SqlDbType.NVarChar).Value = updName;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                aupdData = (Byte[])r["FILE_DATA"];
            }
            r.Close();

            return aupdData;
        }


        public static void UploadArchiv()
        {
            System.Windows.Forms.OpenFileDialog opf = new System.Windows.Forms.OpenFileDialog();
            opf.Filter = "ZIP|*.zip";
            if (opf.ShowDialog()==System.Windows.Forms.DialogResult.OK)
            {
                // Entry names are decoded with code page 866.
                Ionic.Zip.ZipFile zFile = new Ionic.Zip.ZipFile(opf.FileName,Encoding.GetEncoding(866));

                // A new GUID-named folder keeps each upload apart from earlier extractions.
                String dir_name = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString();
                System.IO.Directory .CreateDirectory(dir_name);
                String baseFull = System.IO.Path.GetFullPath(dir_name).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                foreach (Ionic.Zip.ZipEntry entry in zFile)
                {
                    // Skips any entry whose full path would resolve outside the temporary folder,
                    // for example a name with "..\" parts. baseFull ends with a separator, so a
                    // sibling folder that shares the prefix does not pass the check.
                    String target = System.IO.Path.GetFullPath(System.IO.Path.Combine(dir_name, entry.FileName));
                    if (!target.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                        continue;
                    entry.Extract(dir_name, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                }

                // Searches all subfolders, so nested binaries are uploaded too. Only the bare file
                // name is stored, so files of the same name in different folders are each inserted
                // under that name.
                String[] files = System.IO.Directory.GetFiles(dir_name, "*.*", System.IO.SearchOption.AllDirectories);

                foreach (String file in files)
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(file);
                    // The extension comparison is case-sensitive, so files ending in .DLL or .EXE
                    // are skipped.
                    if (fileInfo.Extension == ".dll" || fileInfo.Extension == ".exe")
                    {
                        // The assembly is loaded only to read its version. A file that is not a
                        // .NET assembly makes LoadFile throw, which ends the whole upload loop.
                        System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFile(file);
                        String strversion = asm.GetName().Version.ToString();
                        // The constructor itself stores the item, so the created object is not
                        // kept.
                        new ALLUpdateItem(strversion, fileInfo.Name, file);
                    }
                }
            }
        }

        public string Version
        {
            get { return updVersion; }
        }

        public string Name
        {
            get
            {
                return updName;
            }
        }

        /// <summary>
        /// Runs the given text as a SQL command batch and returns the affected-row count reported
        /// by ExecuteNonQuery.
        /// </summary>
        public static int Update(string aupdData)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = aupdData;
            return cmd.ExecuteNonQuery();
        }
    }
}
