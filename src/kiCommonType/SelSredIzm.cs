/*
 * Picks and maintains measuring instruments. SelSredIzmDlg hosts a refSredIzm list and, on OK,
 * keeps the chosen itSredIzmItem plus its id and name for the caller. itSredIzmItem holds one
 * instrument and wraps stored procedures: constructors build it from a DataRow, a reader or plain
 * values, or insert a new row; Alter updates, Del and DelNotMessage delete, Use counts references,
 * and two static readers return arrays. Every call takes its command from
 * MSSQLConnections.GetConnectionDATA(), and the not-in-use flag travels as "Y" or an empty string.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data;


using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public partial class SelSredIzmDlg : Form
    {
        /// <summary>
        /// Zero and null until OK is chosen. _SredIzm keeps the whole selected item, giving access
        /// to the certificate, number, duration and flag beyond id and name.
        /// </summary>
        int nId = 0; // id 
        string strName; // имя 
        itSredIzmItem _SredIzm; // выбранное средство измерения

        public SelSredIzmDlg()
        {
            InitializeComponent();
            refSredIzm.EnableButtons(true);
        }
        
        private void refSredIzm_RefEvent(object sender, ZUDRefControlEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    // This event type carries the row in e.Item.Tag rather than e.Tag. It must be
                    // an itSredIzmItem, or the cast throws.
                    itSredIzmItem si = (itSredIzmItem)e.Item.Tag;
                    nId = si.Id;
                    strName = si.Name;
                    _SredIzm = si;
                    DialogResult = DialogResult.OK;
                    break;

                case ZUDRefActions.BtnCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        public int SredIzmId
        {
            get 
            {
                return nId;
            }
            // A preset id is replaced when OK fires; Cancel keeps whatever was set.
            set 
            {
                nId = value;
            }
        }

        public string SredIzmName
        {
            get
            {
                return strName;
            }
        }

        public itSredIzmItem SredIzm
        {
            get
            {
                return _SredIzm;
            }
        }
    }

    //средство измерения
    public class itSredIzmItem
    {
        /// <summary>
        /// cSeriesNumber is loaded from the CSERTIFICATE column, and prNotUse set to true marks an
        /// entry Del has put into archive status.
        /// </summary>
        private int nId;
        private string cName;
        private string cSeriesNumber;
        private string cSvidetelstvo;
        private string cNumber;
        private string cDuration;
        private bool prNotUse;

        /// <summary>
        /// Builds from a DataRow keyed by NSREDIZMID. This source has no flag column, so prNotUse
        /// is always false here. Convert.ToInt32 throws if the key is DBNull.
        /// </summary>
        public itSredIzmItem(DataRow r)
        {
            nId = Convert.ToInt32(r["NSREDIZMID"]);
            cName = r["CNAME"].ToString();
            cSeriesNumber = r["CSERTIFICATE"].ToString();
            cSvidetelstvo = r["CSVIDETELSTVO"].ToString();
            cNumber = r["CNUMBER"].ToString();
            cDuration = r["CDURATION"].ToString();
            prNotUse = false;
        }

        /// <summary>
        /// Reader rows are keyed by NID and carry prNotUse. Only the exact text "Y" turns the flag
        /// on, so "y", "N" or empty all read as false.
        /// </summary>
        public itSredIzmItem(SqlDataReader r)
        {
            nId = Convert.ToInt32(r["NID"]);
            cName = r["CNAME"].ToString();
            cSeriesNumber = r["CSERTIFICATE"].ToString();
            cSvidetelstvo = r["CSVIDETELSTVO"].ToString();
            cNumber = r["CNUMBER"].ToString();
            cDuration = r["CDURATION"].ToString();
            string ch = NullConvertorMS.ToString(r["prNotUse"]);

            prNotUse = (ch == "Y");
        }
        
        /// <summary>
        /// Plain value constructor with no database work. AddOrSelect uses it to wrap the id it
        /// gets back.
        /// </summary>
        public itSredIzmItem(int id, 
                              string name, 
                              string sertificate,
                              string svidetelstvo,
                              string number,
                              string duration, 
                              bool prNotUse)
        {
            nId = id;
            cName = name;
            cSeriesNumber = sertificate;
            cSvidetelstvo = svidetelstvo;
            cNumber = number;
            cDuration = duration;
            this.prNotUse = prNotUse;
        }
        
        //Конструктор для сохранения в БД 
        public itSredIzmItem(string name,
                              string sertificate,
                              string svidetelstvo,
                              string number,
                              string duration,
                              bool prNotUse)
        {
            // Inserting constructor: runs sprSredIzmAdd, then takes the new key from the @nID
            // output. That BigInt is narrowed by Convert.ToInt32, which throws OverflowException
            // above int.MaxValue.
            SqlConnection conn =
                MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSredIzmAdd";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@cSertificate", SqlDbType.NVarChar).Value = sertificate;
            cmd.Parameters.Add("@cSvidetelstvo", SqlDbType.NVarChar).Value = svidetelstvo;
            cmd.Parameters.Add("@cNumber", SqlDbType.NVarChar).Value = number;
            cmd.Parameters.Add("@cDuration", SqlDbType.NVarChar).Value = duration;
            // The flag is sent as text, "Y" for true and an empty string for false, which is the
            // form the reader constructor tests for.
            cmd.Parameters.Add("@prNotUse", SqlDbType.NVarChar).Value = prNotUse ? "Y" : "";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            nId = Convert.ToInt32(cmd.Parameters["@nID"].Value);

            this.cName = name;//Наименование
            this.cSeriesNumber = sertificate;//Номер сертификата
            this.cSvidetelstvo = svidetelstvo;//Свидетельство
            this.cNumber = number;//Номер
            this.cDuration = duration;//Срок
            this.prNotUse = prNotUse;
        }
        
        // добавляет или выбирает средство и возвращает объект itSredIzmItem
        public static itSredIzmItem AddOrSelect(string name,
                                      string sertificate,
                                      string svidetelstvo,
                                      string number,
                                      string duration,
                                      bool prNotUse)
        {
            // sprSredIzmAddOrSelect receives the same six values. Of the two outputs only @nID is
            // read. The returned object pairs that id with the caller's arguments, not with values
            // read back from the stored row.
            SqlConnection conn =
                MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSredIzmAddOrSelect";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@cSertificate", SqlDbType.NVarChar).Value = sertificate;
            cmd.Parameters.Add("@cSvidetelstvo", SqlDbType.NVarChar).Value = svidetelstvo;
            cmd.Parameters.Add("@cNumber", SqlDbType.NVarChar).Value = number;
            cmd.Parameters.Add("@cDuration", SqlDbType.NVarChar).Value = duration;
            cmd.Parameters.Add("@prNotUse", SqlDbType.NVarChar).Value = prNotUse ? "Y" : "";
            cmd.Parameters.Add("@POUT", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();

            return new itSredIzmItem(Convert.ToInt32(cmd.Parameters["@nID"].Value),
                 name,
                 sertificate,
                 svidetelstvo,
                 number,
                 duration,
                 prNotUse);

        }

        //редактирование записи
        public bool Alter(string name,
                              string sertificate,
                              string svidetelstvo,
                              string number,
                              string duration,
                              bool prNotUse)
        {
            // Updates the row keyed by this item's nId, then copies the new values into the fields
            // so the object matches what was sent. Returns true whenever ExecuteNonQuery returns;
            // if that call throws, the fields stay unchanged.
            SqlConnection conn =
                MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSredIzmUpdate";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@cSertificate", SqlDbType.NVarChar).Value = sertificate;
            cmd.Parameters.Add("@cSvidetelstvo", SqlDbType.NVarChar).Value = svidetelstvo;
            cmd.Parameters.Add("@cNumber", SqlDbType.NVarChar).Value = number;
            cmd.Parameters.Add("@cDuration", SqlDbType.NVarChar).Value = duration;
            cmd.Parameters.Add("@prNotUse", SqlDbType.NVarChar).Value = prNotUse ? "Y" : "";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            this.cName = name;//Наименование
            this.cSeriesNumber = sertificate;//Номер сертификата
            this.cSvidetelstvo = svidetelstvo;//Свидетельство
            this.cNumber = number;//Номер
            this.cDuration = duration;//Срок
            this.prNotUse = prNotUse;

            return true;
        }

        
        //Используется ли запись?
        public static bool Use(long Id)
        {
            // int.MinValue is the sentinel for an item with no database id and is refused before
            // any query runs.
            if (Id == int.MinValue) throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");
            bool ret = false;
            SqlConnection conn =
                MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSredIzmCount";
            cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            // The count comes back as the procedure's RETURN value, not as an output parameter, so
            // ExecuteScalar's own result is ignored.
            cmd.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;

            cmd.ExecuteScalar();

            // No return value counts as unused. For example, a RETURN of 3 gives true, and 0 gives
            // false.
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return false;
            int count = Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            if (count > 0)
            {
                ret = true;

            }
            return ret;
        }
        
        //удаление из списка 
        public bool Del()
        {
            // Three outcomes. No on the first prompt returns false with nothing changed. For an
            // instrument still in use, Yes archives it through Alter with prNotUse true and
            // returns false, while No or Cancel returns false untouched. Otherwise
            // sprSredIzmDelete runs, so true means the row was actually removed.
            if (MessageBox.Show("Вы действительно хотите удалить запись из справочника?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //проверка на связанные записи
                bool isDelete = true;
                bool us = Use(Id);
                if (us)
                {
                    DialogResult dr = MessageBox.Show("Средство используется в делах - удаление невозможно." + Environment.NewLine + "Хотите оставить запись и поставить статус АРХИВНЫЙ?", "Выбор", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes) isDelete=false;
                    else return false;
                }
                if (isDelete)
                {
                    SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sprSredIzmDelete";
                    cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    // Archiving resends every current field unchanged and only switches the
                    // not-in-use flag on.
                    Alter(this.Name, this.SeriesNumber, this.Svidetelstvo, this.Number,this.Duration, true);
                    return false;
                }
            }
            return false;
        }

        //удаление из списка без сообщения
        public bool DelNotMessage()
        {
            // Same delete as Del, but with no prompt and no Use check before sprSredIzmDelete
            // runs.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSredIzmDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }
        
        //Чтение списка средств
        public static itSredIzmItem[] GetSredIzmList()
        {
            // Loads all rows from sprSredIzmSelect through the reader constructor. The result set
            // therefore needs the NID, CNAME, CSERTIFICATE, CSVIDETELSTVO, CNUMBER, CDURATION and
            // prNotUse columns. An empty result gives an empty array.
            List<itSredIzmItem> si = new List<itSredIzmItem>();
            
            SqlConnection conn =
                MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSredIzmSelect";
            
            SqlDataReader sdr = cmd.ExecuteReader();

            while (sdr.Read())
            {
                si.Add(new itSredIzmItem(sdr));
            }

            sdr.Close();
            return si.ToArray();
        }

          //Чтение списка средств по ID дела
        public static itSredIzmItem[] GetSredIzmFileList(long FileId)
        {
            // Same loading as GetSredIzmList, limited to instruments linked to one file through
            // lnkFileSredIzmSelect. Its rows must have the same columns.
            List<itSredIzmItem> si = new List<itSredIzmItem>();

            SqlConnection conn =
                MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSredIzmSelect";
            cmd.Parameters.Add("@nFileID", SqlDbType.BigInt).Value = FileId;
            SqlDataReader sdr = cmd.ExecuteReader();

            while (sdr.Read())
            {
                si.Add(new itSredIzmItem(sdr));
            }

            sdr.Close();
            return si.ToArray();
        }
        
        //Назначение данных ListViewItem
        public void SetToListView(ListViewItem lvi)
        {
            // The row needs exactly six sub-items, filled in display order: name, certificate,
            // number, duration, svidetelstvo, then "Да" or empty for the flag.
            if (lvi == null) throw new ArgumentNullException("lvi не должен быть null");
            if (lvi.SubItems.Count != 6) throw new ArgumentException("Число столбцов в lvi должно быть равно 5");
            lvi.SubItems[0].Text = this.cName;
            lvi.SubItems[1].Text = this.cSeriesNumber;
            lvi.SubItems[2].Text = this.cNumber;
            lvi.SubItems[3].Text = this.cDuration;
            lvi.SubItems[4].Text = this.cSvidetelstvo;
            lvi.SubItems[5].Text = this.prNotUse ? "Да" : "";
        }

        public string[] VisualProp
        {
            get
            {
                // Same six texts in the same order as SetToListView, usable as the sub-item texts
                // of a new row.
                return new string[] //NAME,CERTIFICATE, NUMBER, DURATION, SVIDETELSTVO, NOTUSE
                    {
                        this.cName,
                        this.cSeriesNumber,
                        this.cNumber,
                        this.cDuration,
                        this.cSvidetelstvo,
                        this.prNotUse ? "Да" : ""
                    };
            }
        }

        /// <summary>
        /// Has no setter, so only the constructors assign nId; Alter keeps it.
        /// </summary>
        public int Id
        {
            get
            {
                return nId;
            }
        }

        public string Name
        {
            get
            {
                return cName;
            }
        }

        public string SeriesNumber
        {
            get
            {
                return cSeriesNumber;
            }
        }

        /// <summary>
        /// Joins number and duration with a comma: number "A-17" and duration "12 months" give
        /// "A-17, 12 months". A null part becomes empty text.
        /// </summary>
        public string SertificateText
        {
            get
            {
                return Number + ", " + Duration;
            }
        }
                
        public string Number
        {
            get
            {
                return cNumber;
            }
        }

        public string Duration
        {
            get
            {
                return cDuration;
            }
        }

        public string Svidetelstvo
        {
            get
            {
                return cSvidetelstvo;
            }
        }

        /// <summary>
        /// True for archived entries; list columns show it as "Да".
        /// </summary>
        public bool NotUse
        {
            get
            {
                return prNotUse;
            }
        }
    }
}
