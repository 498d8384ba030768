/*
 * Shows a list of subjects and exposes the selected one through CurrentSubject. The constructor
 * builds sort and filter drop-down menus on the list's toolbar. Each menu handler updates the
 * shared state fields (SortFio, CurrentTypeFilter, CurrentIdCompany, CurrentIdFilial) and then
 * reloads the list through one of the InitDataFilter methods, passing the text currently in
 * ucTextFilter. The company, region and filial filters first open a selection dialog and reload
 * only when it returns OK. PrintUdo separately builds a Word document with the DocX library,
 * laying out pictures in a two-column table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Novacode;
using Microsoft.Win32;
using System.IO;



namespace soltaRix
{
    public partial class ucMain : UserControl
    {
        private bool CurrentMenuView;
        public System.Windows.Forms.ToolStrip tsPlan;
        public alvaVel.ucText ucTextFilter;

        #region "Свойства"

        // Текущая задача
        public objSUBJECT CurrentSubject
        {
            // Returns null in three cases: no current list item, a current item with no Tag, or a
            // Tag that is not an objSUBJECT, because the as cast yields null.
            get
            {
                if (lstSUBJECT.Current != null)
                {
                    if (lstSUBJECT.Current.Tag != null)
                        return lstSUBJECT.Current.Tag as objSUBJECT;
                    else return null;
                }
                else return null;
            }
        }
        #endregion

        #region "Реализация функций"

        /// <summary>
        /// Uses only the first IZOB_N - 1 = 4 entries of ifn, so the array needs at least four file
        /// paths; extra entries are ignored. The document is created at a fixed path and
        /// overwritten on Save.
        /// </summary>
        void PrintUdo(string[] ifn)
        {
            int IZOB_N = 5;
            int IZOB_W = 113;
            int IZO_H = 151;
            Novacode.DocX doc = DocX.Create("C:\\WORK\\ФОТО\\фото.docx");
            doc.MarginLeft = 60.472443f;
            doc.MarginRight = 37.795277f;
            doc.MarginTop = 56.692917f;
            doc.MarginBottom = 22.677166f;
            // With IZOB_N = 5 this gives p = 8 rows: one picture row and one spacer row below it
            // for each of the four images.
            int p = (IZOB_N - 1) * 2;
            Novacode.Table t = doc.AddTable(p, 2);
            t.Alignment = Novacode.Alignment.left;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            // Insert the table into the document.
            Novacode.Table docTable = doc.InsertTable(t);
            // Every row gets the same two column widths, so the picture column stays uniform down
            // the table.
            for (int i = 0; i < p; i++)
            {
                docTable.Rows[i].Cells[0].Width = 117.16535186767578;
                docTable.Rows[i].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                docTable.Rows[i].Cells[1].Width = 188.97637939453125;
            }
            // Odd rows (1, 3, 5, 7) are the shorter spacer rows under each picture.
            for (int i = 1; i < p; i += 2)
                docTable.Rows[i].Height = 75.5905532836914;
            // Even rows (0, 2, 4, 6) are made taller to hold the IZO_H-high pictures.
            for (int i = 0; i < p; i += 2)
                docTable.Rows[i].Height = 154.96063232421875;

            // Loop runs i = 1..4. Image i is taken from ifn[i - 1] and placed in row (i - 1) * 2,
            // so i = 1 goes to row 0 and i = 4 goes to row 6.
            for (int i = 1; i <= IZOB_N - 1; i++)
            {
                // Доставим картинку в документ
                Novacode.Image img = doc.AddImage(ifn[i - 1]);
                // Specify height and width and other Attributes of the Image
                Novacode.Picture pic = img.CreatePicture();
                pic.Width = IZOB_W;
                pic.Height = IZO_H;
                // Cell margins are zeroed so the picture sits directly against the cell borders
                // set below.
                docTable.Rows[(i - 1) * 2].Cells[0].MarginBottom = 0;
                docTable.Rows[(i - 1) * 2].Cells[0].MarginLeft = 0;
                docTable.Rows[(i - 1) * 2].Cells[0].MarginRight = 0;
                docTable.Rows[(i - 1) * 2].Cells[0].MarginTop = 0;
                docTable.Rows[(i - 1) * 2].Cells[0].Paragraphs.First().AppendPicture(pic).Alignment = Novacode.Alignment.center;

                // Borders are set only on the picture cells, so the spacer rows and the right-hand
                // column keep the plain TableNormal look.
                docTable.Rows[(i - 1) * 2].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                docTable.Rows[(i - 1) * 2].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                docTable.Rows[(i - 1) * 2].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                docTable.Rows[(i - 1) * 2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }

            // Writes the document to the path given to DocX.Create, after all the table and
            // picture changes are done.
            doc.Save();
        }

        #endregion

        #region "Объекты работы - задачи"
        /// <summary>
        /// Created once in the constructor and kept for the life of the control.
        /// </summary>
        alvaVel.frmWait fWait = null;

        // Текущий пользователь
        private objUserItem CurrentUser = null;
        
        // Вид сортировки
        private bool SortFio = true;
        // Вид фильтра
        public tpSubject CurrentTypeFilter = tpSubject.tsAll;
        // Текущие данные в списке задач
        private objSUBJECT[] arrSub = null;

        // Текущая Страховая компания пользователя
        long CurrentIdCompany = -1;
        // Текущий Филиал компании пользователя
        long CurrentIdFilial = -1;
        // Цвет фона актуальных заявок
        private Color colReal = Color.White;
        // Цвет фона заявок в ожидании
        private Color colWait = Color.LightGray;
        // Цвет фона удаленных заявок
        private Color colDel = Color.LightPink;


        #endregion

        private System.ComponentModel.IContainer components = null;

        // Создание начальной формы
        public ucMain()
        {
            // Must run first, because every statement below reads lstSUBJECT and the other child
            // controls that it creates.
            InitializeComponent();
            fWait = new alvaVel.frmWait();

            // On the shared list toolbar only the sort and filter buttons stay visible; save,
            // undo, edit and view are hidden.
            lstSUBJECT.btnSave.Visible = false;
            lstSUBJECT.btnUndo.Visible = false;
            lstSUBJECT.btnEdit.Visible = false;
            lstSUBJECT.btnView.Visible = false;
            lstSUBJECT.btnSort.Visible = true;
            lstSUBJECT.btnFilter.Visible = true;

            // Each menu item is bound to its click handler here. The dropdown order, separators
            // included, is the order of these Add calls.
            var tsSortNum = new ToolStripMenuItem("Сортировка по номеру", null, tsSortNum_Click);
            var tsSortFIO = new ToolStripMenuItem("Сортировка по ФИО", null, tsSortFIO_Click);
            lstSUBJECT.btnSort.DropDownItems.Add(tsSortNum);
            lstSUBJECT.btnSort.DropDownItems.Add(tsSortFIO);

            var tsFilterAll = new ToolStripMenuItem("Показать всех", null, tsFilterAll_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterAll);
            lstSUBJECT.btnFilter.DropDownItems.Add(new ToolStripSeparator());

            var tsFilterReal = new ToolStripMenuItem("Показать актуальных", null, tsFilterReal_Click);
            var tsFilterDel = new ToolStripMenuItem("Показать исключенных", null, tsFilterDel_Click);
            var tsFilterWait = new ToolStripMenuItem("Показать приостановленных", null, tsFilterWait_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterReal);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterDel);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterWait);

            lstSUBJECT.btnFilter.DropDownItems.Add(new ToolStripSeparator());         
            var tsFilterWork = new ToolStripMenuItem("Выбор по организации", null, tsFilterWork_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterWork);

            lstSUBJECT.btnFilter.DropDownItems.Add(new ToolStripSeparator());
            var tsFilterRegion = new ToolStripMenuItem("Выбор по региону", null, tsFilterRegion_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterRegion);
            
            // Hands the child control a back-reference to this control so it can reach it.
            ucContactPerson1.curMain = this;
            lstSUBJECT.btnFilter.DropDownItems.Add(new ToolStripSeparator());
            var tsFilterFilial = new ToolStripMenuItem("Выбор по филиалу", null, tsFilterFilial_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsFilterFilial);

            lstSUBJECT.btnFilter.DropDownItems.Add(new ToolStripSeparator());
            var tsEditLK = new ToolStripMenuItem("Изменения персональных данных", null, tsFilterEditLK_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsEditLK);

            var tsEditSprav = new ToolStripMenuItem("Изменения справок", null, tsFilterEditSprav_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsEditSprav);

            var tsEditDoc = new ToolStripMenuItem("Изменения документов", null, tsFilterEditDoc_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsEditDoc);

            var tsEditEducate = new ToolStripMenuItem("Изменения образования", null, tsFilterEditEducate_Click);
            lstSUBJECT.btnFilter.DropDownItems.Add(tsEditEducate);

            // Gives ucExclude1 the same kind of back-reference to this control.
            ucExclude1.main = this;
        }

        /// <summary>
        /// Both sort handlers keep CurrentTypeFilter as it is but clear the company and filial
        /// choice back to -1, so sorting also drops any company or filial restriction.
        /// </summary>
        private void tsSortNum_Click(object sender, EventArgs e)
        {
            SortFio = false;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        private void tsSortFIO_Click(object sender, EventArgs e)
        {
            SortFio = true;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        /// <summary>
        /// The status filter handlers (all, real, deleted, waiting) differ only in the tpSubject
        /// value they set. Each clears the company and filial ids and reloads through the same
        /// InitDataFilter call with the current filter text.
        /// </summary>
        private void tsFilterAll_Click(object sender, EventArgs e)
        {
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        private void tsFilterReal_Click(object sender, EventArgs e)
        {
            CurrentTypeFilter = tpSubject.tsReal;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        private void tsFilterDel_Click(object sender, EventArgs e)
        {
            CurrentTypeFilter = tpSubject.tsDel;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        private void tsFilterWait_Click(object sender, EventArgs e)
        {
            CurrentTypeFilter = tpSubject.tsWait;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        /// <summary>
        /// Cancelling the dialog leaves all state and the list unchanged. On OK the type filter is
        /// forced to tsReal, the chosen company's Id is stored and the filial is cleared, so the
        /// company and filial filters never stay active together.
        /// </summary>
        private void tsFilterWork_Click(object sender, EventArgs e)
        {
            frmListCompany frm = new frmListCompany();
            frm.ucCompanyStrax1.lstStrax.ucDblClickSelect = true;
            frm.InitData(-1);
            if(frm.ShowDialog() == DialogResult.OK)
            {
                CurrentTypeFilter = tpSubject.tsReal;
                CurrentIdCompany = frm.Current.Id;
                CurrentIdFilial = -1;
                InitDataFilterWork(ucTextFilter.ucTextValue, -1, true);
            }
        }

        private void tsFilterRegion_Click(object sender, EventArgs e)
        {
            alvaVel.frmEditRegion frm = new alvaVel.frmEditRegion();
            // Passes the region dialog's address control the arguments 1 and 1, and disables
            // button1 on the dialog before it is shown.
            frm.ucTextAdres1.InitData(1, 1);
            frm.button1.Enabled = false;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CurrentTypeFilter = tpSubject.tsReal;
                CurrentIdCompany = -1;
                CurrentIdFilial = -1;
                // The region ids ID_FO and ID_SB go straight to the reload call and are not stored
                // in any field. Company and filial are cleared, so a later sort or status change
                // does not carry the region choice forward.
                InitDataFilterRegion(ucTextFilter.ucTextValue, -1, true, frm.ucTextAdres1.ID_FO, frm.ucTextAdres1.ID_SB);
            }
        }

        /// <summary>
        /// Mirrors the company filter: on OK it sets tsReal, stores the chosen filial's Id and
        /// clears the company id; on cancel nothing changes.
        /// </summary>
        private void tsFilterFilial_Click(object sender, EventArgs e)
        {
            frmListFilial frm = new frmListFilial();
            frm.ucCompanyStrax1.lstStrax.ucDblClickSelect = true;
            frm.InitData(-1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CurrentTypeFilter = tpSubject.tsReal;
                CurrentIdFilial = frm.Current.Id;
                CurrentIdCompany = -1;
                InitDataFilterFilial(ucTextFilter.ucTextValue, -1, true);
            }
        }

        /// <summary>
        /// Opens no dialog. It sets tsReal, clears both ids and reloads through
        /// InitDataFilterEditLK.
        /// </summary>
        private void tsFilterEditLK_Click(object sender, EventArgs e)
        {
            CurrentTypeFilter = tpSubject.tsReal;
            CurrentIdFilial = -1;
            CurrentIdCompany = -1;
            InitDataFilterEditLK(ucTextFilter.ucTextValue, -1, true);
        }
    }
}
