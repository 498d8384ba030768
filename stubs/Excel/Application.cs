// Plain stand-in for Microsoft Excel: the application, its workbooks and sheets, kept in memory.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlLineStyle { xlLineStyleNone = -4142, xlContinuous = 1 }
    public enum XlHAlign { xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignCenter = -4108, xlHAlignRight = -4152 }

    public class Application
    {
        public Workbooks Workbooks { get; }
        bool visible;

        /// <summary>Shown to the user: the workbooks opened from files are written there, as the user would see them.</summary>
        public bool Visible { get { return visible; } set { visible = value; if (value) Workbooks.SaveAll(); } }

        public Application()
        {
            Workbooks = new Workbooks();
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        readonly List<Workbook> books = new List<Workbook>();

        /// <summary>Opens an .xlsx file; the other arguments of Excel's Open are not used.</summary>
        public Workbook Open(string Filename, params object[] options)
        {
            Workbook wb = new Workbook(Filename);
            XlsxFile.Read(Filename, wb);
            // A missing or unreadable file opens here as a workbook with one empty sheet, whereas
            // Excel's Open throws.
            if (wb.Worksheets.Count == 0) wb.Worksheets.Add();
            books.Add(wb);
            return wb;
        }

        /// <summary>
        /// Template is ignored here, and the workbook always starts with one empty sheet; Excel
        /// would base it on a given template file.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook wb = new Workbook(null);
            wb.Worksheets.Add();
            books.Add(wb);
            return wb;
        }

        public void Close()
        {
            books.Clear();
        }

        internal void SaveAll()
        {
            foreach (Workbook wb in books) wb.Save();
        }
    }

    public class Workbook
    {
        internal string FullName;
        public Sheets Worksheets { get; }

        internal Workbook(string fullName)
        {
            FullName = fullName;
            Worksheets = new Sheets();
        }

        public void Save()
        {
            if (FullName != null) XlsxFile.Write(FullName, this);
        }

        public void SaveAs(object Filename, params object[] options)
        {
            FullName = Convert.ToString(Filename);
            Save();
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        public int Count { get { return List.Count; } }

        /// <summary>Sheet by its 1-based number or by its name</summary>
        public Worksheet this[object index]
        {
            get
            {
                // An unknown name gives null here, whereas Excel throws.
                if (index is string) return List.Find(w => w.Name == (string)index);
                return List[Convert.ToInt32(index) - 1];
            }
        }

        public Worksheet Add(params object[] options)
        {
            Worksheet ws = new Worksheet("Лист" + (List.Count + 1));
            List.Add(ws);
            return ws;
        }
    }
}
