  /*
   * Imports address classifier data from dBase tables into the SQL Server database. The
   * constructor only sets up an OLE DB connection string for a folder. Each import method then
   * clears the target data, opens that connection and reads every row of the named table into a
   * list of import items. It then closes the connection and passes each item, with one reusable
   * stored procedure command, to the shared service. Progress is shown in a wait window, and any
   * caught exception is reported in a message box.
   */
  using System;
  using System.Data;
  using System.Data.OleDb;
  using System.Data.SqlClient;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using kiCommonType;

  namespace kiSetupTools
  {
    class clsImportKLADR
    {
      /// <summary>
      /// Jet connection to the dBase folder, created in the constructor and opened only while a
      /// table is being read.
      /// </summary>
      private OleDbConnection Conn = null;

      /// <summary>
      /// With dBase IV extended properties the data source is a directory and each .dbf file in it
      /// is read as a table; nothing is opened here.
      /// </summary>
      public clsImportKLADR(string FilePath)
      {
        // соединение с БД
        Conn = new OleDbConnection();
        Conn.ConnectionString = "Provider=Microsoft.Jet.OleDb.4.0;" +
        "Data Source=" + FilePath + ";Extended Properties=dBase IV; User ID=Admin;Password=";
      }

      /// <summary>
      /// Brackets the table name for the SELECT and strips any ']' so the name cannot close the
      /// bracket early, e.g. KLADR.DBF becomes [KLADR.DBF].
      /// </summary>
      private static string QuoteTable(string file)
      {
        return "[" + (file ?? string.Empty).Replace("]", string.Empty) + "]";
      }

      public void ImportKLADR(string file)
      {
        if (Conn != null)
        {
          // ожидание
          allWaitImport wait = new allWaitImport();

          try
          {
            // создание новой процедуры
            SqlConnection Connection = MSSQLConnections.GetConnectionDATA();
            SqlCommand Command = Connection.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            // One command object serves every insert: the parameters below are declared once with
            // empty placeholders, and the same command is handed to each InsertKLADR call.
            Command.CommandText = "klrImportKLADR";

            Command.Parameters.Add("@NAME", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@SOCR", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@CODE", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@INDEX", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@GNINMB", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@UNO", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@OCATD", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = string.Empty;

            // очистка данных КЛАДР
            wait.ShowText("Удаление старых данных КЛАДР");
            kiCommonType.KLADRServiceMS.DeleteAllKLADR();

            // чтение
            wait.ShowText("Получение новых данных КЛАДР");
            Conn.Open();
            OleDbCommand cmdKLADR = Conn.CreateCommand();
            cmdKLADR.CommandText = "SELECT * FROM " + QuoteTable(file);
            OleDbDataReader read = cmdKLADR.ExecuteReader();

            // загрузка записей в списко для дальнейшей обработки
            wait.ShowText("Загрузка новых данных КЛАДР");
            // All rows are buffered first so the OLE DB connection is closed before any SQL
            // inserts start.
            List<itKLADRImportItem> list = new List<itKLADRImportItem>();

            // The counter starts at 1 and is raised after each row, so the progress text first
            // updates after the 999th row and then every 1000 rows.
            int i = 1;
            while (read.Read())
            {
              list.Add(new itKLADRImportItem(read));

              i++;
              if ((i % 1000) == 0)
                wait.ShowText("Загрузка данных КЛАДР (" + i.ToString() + ")");
            }
            read.Close();
            Conn.Close();

            // импорт данных
            for (int y = 0; y < list.Count; y++)
            {
              kiCommonType.KLADRServiceMS.InsertKLADR(list[y], Command);

              // Updates on the zero-based index, so the text shows 0 after the first insert, then
              // 100, 200 and so on.
              if ((y % 100) == 0)
                wait.ShowText("Импорт данных КЛАДР (" + y.ToString() + ")");
            }
          }
          catch (Exception ex)
          {
            Conn.Close();
            MessageBox.Show(ex.Message);
          }

          // Reached after success and after a caught exception, so the wait window closes in both
          // cases.
          wait.Hide();
        }
      }

      public void ImportStreet(string file)
      {
        if (Conn != null)
        {
          // ожидание
          allWaitImport wait = new allWaitImport();

          try
          {
            // создание новой процедуры
            SqlConnection Connection = MSSQLConnections.GetConnectionDATA();
            // Same flow as ImportKLADR but with the street procedure, without @STATUS, and with
            // items built using the second constructor argument false.
            SqlCommand Command = Connection.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "klrImportSTREET";

            Command.Parameters.Add("@NAME", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@SOCR", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@CODE", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@INDEX", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@GNINMB", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@UNO", SqlDbType.NVarChar).Value = string.Empty;
            Command.Parameters.Add("@OCATD", SqlDbType.NVarChar).Value = string.Empty;

            // очистка данных КЛАДР
            wait.ShowText("Удаление старых данных Улиц");
            kiCommonType.KLADRServiceMS.DeleteAllSTREET();

            // чтение
            wait.ShowText("Получение новых данных Улиц");
            Conn.Open();
            OleDbCommand cmdKLADR = Conn.CreateCommand();
            cmdKLADR.CommandText = "SELECT * FROM " + QuoteTable(file);
            OleDbDataReader read = cmdKLADR.ExecuteReader();

            // загрузка записей в списко для дальнейшей обработки
            wait.ShowText("Импорт данных Улиц");
            List<itKLADRImportItem> list = new List<itKLADRImportItem>();

            int i = 1;
            while (read.Read())
            {
              list.Add(new itKLADRImportItem(read, false));

              i++;
              if ((i % 1000) == 0)
                wait.ShowText("Загрузка данных КЛАДР (" + i.ToString() + ")");
            }
            read.Close();
            Conn.Close();

            // импорт данных
            for (int y = 0; y < list.Count; y++)
            {
              kiCommonType.KLADRServiceMS.InsertSTREET(list[y], Command);

              if ((y % 100) == 0)
                wait.ShowText("Импорт данных Улиц (" + y.ToString() + ")");
            }
          }
          catch (Exception ex)
          {
            Conn.Close();
            MessageBox.Show(ex.Message);
          }

          wait.Hide();
        }
      }
    }
  }
