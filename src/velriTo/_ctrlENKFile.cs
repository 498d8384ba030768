/*
 * Manages three PDF attachments of an object: a geodesic plotting scheme, a disposition scheme and
 * a contour drawing. Each kind maps to a fixed file name built from the kind and the object's Id,
 * kept in the directory returned by CurFile.GetDocDir(true). Menu clicks pass the kind to
 * AddEditFile, OpenFile or DeleteFile. Each drop-down checks, as it opens, whether its file
 * exists, and enables Open, Delete and Add by that result and by Edit. InitData must be called
 * before the menus are used, since every path reads CurFile and Obj.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using System.IO;

namespace velriTo
{
    public partial class _ctrlENKFile : UserControl
    {
        /// <summary>
        /// File item whose document directory holds the PDFs. It is set by InitData.
        /// </summary>
        private ALLFileInfoItem CurFile;
        /// <summary>
        /// Object whose Id is embedded in every PDF file name.
        /// </summary>
        private ALLObjectInfoItem Obj;
        /// <summary>
        /// Read each time a drop-down opens, so a change to this public field takes effect at the
        /// next opening.
        /// </summary>
        public Boolean Edit;
        public _ctrlENKFile()
        {
            InitializeComponent();
        }

        public void InitData(ALLFileInfoItem curFile,ALLObjectInfoItem obj,Boolean edit)
        {
            this.CurFile = curFile;
            this.Obj = obj;
            this.Edit = edit;
        }

        /// <summary>
        /// The designer wires handlers 4–6 to geodesic, 7–9 to disposition and 10–12 to diagram; in
        /// each group they are Add, Open and Delete. Each handler only passes its kind on.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            DeleteFile(TypeFileSchema.Geodesic);
        }
        /// <summary>
        /// The kind selects the file-name prefix in GetFileNamePDF.
        /// </summary>
        private enum TypeFileSchema
        {
            Diagram = 1, Geodesic = 2, Disposition = 3
        } 
        /// <summary>
        /// For example, Geodesic with obj.Id 15 gives "GeodesicObject15.pdf". Any other enum value
        /// returns an empty string, which CheckFile treats as no file.
        /// </summary>
        private string GetFileNamePDF(TypeFileSchema typefile,ALLObjectInfoItem obj)
        {
            if (typefile == TypeFileSchema.Geodesic)
                return "GeodesicObject" + obj.Id + ".pdf";
            else if (typefile == TypeFileSchema.Disposition)
                return "DispositionObject" + obj.Id + ".pdf";
            else if (typefile == TypeFileSchema.Diagram)
                return "DiagramObject" + obj.Id + ".pdf";
            else
                return string.Empty;
            
        }
        /// <summary>
        /// Returns true only for a non-empty name whose file exists. For example, with DocDir
        /// "D:\Docs" and Disposition for Id 7, it tests "D:\Docs\DispositionObject7.pdf".
        /// </summary>
        private bool CheckFile(TypeFileSchema typefile)
        {
            string DocDir = CurFile.GetDocDir(true);
            string fileName = GetFileNamePDF(typefile, Obj);
           

            if (fileName != string.Empty)
            {
                if (File.Exists(DocDir + "\\" + fileName))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Удаление файлов
        /// </summary>
        private void DeleteFile(TypeFileSchema typefile)
        {
            // Deletes without confirmation. If the file is absent, nothing happens.
            if (CheckFile(typefile))
            {
                string DocDir = CurFile.GetDocDir(true);
                string fileName = GetFileNamePDF(typefile, Obj);
                if (File.Exists(DocDir + "\\" + fileName))
                    File.Delete(DocDir + "\\" + fileName);
            }
        }

       /// <summary>
       /// Открытие файлов
       /// </summary>
        private void OpenFile(TypeFileSchema typefile)
        {
            if (CheckFile(typefile))
            {
                string DocDir = CurFile.GetDocDir(true);
                string fileName = GetFileNamePDF(typefile, Obj);
                if (File.Exists(DocDir + "\\" + fileName))
                {
                    // Starting a file path as a process lets the shell open it with the
                    // application associated with .pdf.
                    System.Diagnostics.Process.Start(DocDir + "\\" + fileName);
                }
            }
        }

        /// <summary>
        /// Whether or not the file already exists, the user picks a PDF, which is copied into the
        /// object's document storage under the fixed name from GetFileNamePDF.
        /// </summary>
        private void AddEditFile(TypeFileSchema typefile)
        {
            if (CheckFile(typefile))
            {
                string fileName = GetFileNamePDF(typefile, Obj);
                if (fileName != string.Empty)
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Multiselect = false;
                    // Only .pdf files are offered, matching the .pdf names CheckFile looks for.
                    openFileDialog1.Filter = "*.pdf|*.pdf";
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The destination is the fixed name, not the source file's name, so the
                        // later Open and Delete actions find it.
                        ALLDocInfoItem.CopyImageToNewFile(CurFile, openFileDialog1.FileName, fileName);
                    }
                }
            }
            else
            {
                string fileName = GetFileNamePDF(typefile, Obj);
                if (fileName != string.Empty)
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.Filter = "*.pdf|*.pdf";
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ALLDocInfoItem.CopyImageToNewFile(CurFile, openFileDialog1.FileName, fileName);
                    }
                }
            }
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            DeleteFile(TypeFileSchema.Disposition);
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            DeleteFile(TypeFileSchema.Diagram);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            OpenFile(TypeFileSchema.Geodesic);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            OpenFile(TypeFileSchema.Disposition);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            OpenFile(TypeFileSchema.Diagram);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            AddEditFile(TypeFileSchema.Geodesic);
             
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            AddEditFile(TypeFileSchema.Disposition);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            AddEditFile(TypeFileSchema.Diagram);
        }

       
        
       /// <summary>
       /// Управление кнопками в контестном меню файлы схемы
       /// </summary>
        private void miSchemeGeodesicPlotting_DropDownOpening(object sender, EventArgs e)
        {
            // State is recomputed on every opening, so a file added or removed elsewhere shows up.
            // Open needs only the file to exist, Delete needs the file and Edit, and Add depends
            // on Edit alone.
            if (CheckFile(TypeFileSchema.Geodesic))
            {
                miGeodesicOpen.Enabled = true;
                miGeodesicDel.Enabled = Edit;
            }
            else
            {
                miGeodesicOpen.Enabled = false;
                miGeodesicDel.Enabled = false;
            }
            miGeodesicAdd.Enabled = Edit;
        }
        private void miSchemeDisposition_DropDownOpening(object sender, EventArgs e)
        {
            // Same rules as the geodesic menu, applied to the disposition file.
            if (CheckFile(TypeFileSchema.Disposition))
            {
                miDispositionOpen.Enabled = true;
                miDispositionDel.Enabled = Edit;
            }
            else
            {
                miDispositionOpen.Enabled = false;
                miDispositionDel.Enabled = false;
            }
            miDispositionAdd.Enabled = Edit;
        }

        private void miDiagramContour_DropDownOpening(object sender, EventArgs e)
        {
            // Same rules as the geodesic menu, applied to the contour drawing file.
            if (CheckFile(TypeFileSchema.Diagram))
            {
                miDiagramOpen.Enabled = true;
                miDiagramDel.Enabled = Edit;
            }
            else
            {
                miDiagramOpen.Enabled = false;
                miDiagramDel.Enabled = false;
            }
            miDiagramAdd.Enabled = Edit;
        }

        
       



    }
}
