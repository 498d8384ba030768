/*
 * Edits one location inside a real estate object: a storey type picked from a dictionary, a storey
 * number, a number on the plan, and a list of plan images stored as files. InitData must run
 * before the form is shown, since it sets the current position and file, fills the fields and
 * lists the images. CheckData recomputes whether saving is allowed after each change. Saving
 * creates or updates the position and raises prUserChange for the caller. Grid actions add,
 * rename, delete and open image files named "PlanPosition{Id}#{scale}#{guid}.jpg", and the scale
 * is read back from the second '#' segment.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    // Форма редактирования расположения в пределах объекта недвижимости
    public partial class EditPositionInObject : Form
    {
        /// <summary>
        /// Supplies the display text for a storey code in InitData and is the source list for the
        /// selection dialog.
        /// </summary>
        private dictTypeStorey dict;
        /// <summary>
        /// Stays null until the first save when InitData receives no position; public so the caller
        /// can read the saved result.
        /// </summary>
        public AllPositionInObject CurPosition;
        private ALLFileInfoItem CurFile;
        /// <summary>
        /// Used, together with typeObject, only when the save creates a new position.
        /// </summary>
        private long objId;
        private ALLTypePositionInObject typeObject;
        /// <summary>
        /// Reset to false by InitData and set to true after each save, so the caller can tell
        /// whether anything was written.
        /// </summary>
        public bool prUserChange;

        public EditPositionInObject()
        {
            InitializeComponent();
            dict = new dictTypeStorey();
            CurPosition = null;
            CurFile = null;
           
            // Starts with an empty list; rows keep the file name as the code and show "(1:scale)
            // name" as the text.
            ucGridFile.FillData(new recArrayCODE(), string.Empty, "Файл", "name");
            ucGridFile.btnEdit.Visible = true;
            ucGridFile.btnFilter.Visible = false;
            ucGridFile.btnRefresh.Visible = false;
            ucGridFile.btnSave.Visible = false;
            ucGridFile.btnSort.Visible = false;
            ucGridFile.btnUndo.Visible = false;
            ucGridFile.btnView.Visible = true;

        }

        // проверить значения и активности кнопок на форме
        private void CheckData(bool bChanged)
        {
            // The non-short-circuit & makes all three GetOK calls run, so every field is checked
            // even after one fails.
            bool ok = ucTypeStorey.GetOK() & 
                ucNumOnPlan.GetOK() & 
                ucNumStorey.GetOK() ;

            // The grid opens only for a saved position with a positive Id, so the add and edit
            // actions, which read CurPosition.Id, can only be used when a position exists.
            if (CurPosition != null)
                ucGridFile.Enabled = CurPosition.Id > 0;
            else
                ucGridFile.Enabled = false;

            button1.Enabled = ok;
        }

        // Обработка события вызова справочника 
        private void ucTypeStorey_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();

            // Opens the dialog with the current code preselected.
            frm.InitData(dict, code, "Наименование", "name");

            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucTypeStorey.ucTextValue = frm.Current.Value;
                ucTypeStorey.ucCODE = frm.Current.Code;
                CheckData(true);
            }

        }

        // Обработка события изменения текста в поле
        private void ucTypeStorey_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }

        // Задать объект
        public void InitData(string typelevel, string numlevel, string numonplan, bool change, AllPositionInObject position, ALLFileInfoItem file, long _objId, ALLTypePositionInObject _typeObject)
        {
            prUserChange = false;

            CurPosition = position;
            CurFile = file;
            // An empty storey type selects the mode without storeys. Changing the radio buttons
            // fires rbPosition_CheckedChanged, which clears the fields, so the values must be
            // assigned after this step.
            if (typelevel == string.Empty)
                rbPosition.Checked = true;
            else
                rbLevels.Checked = true;

            typeObject = _typeObject;
            objId = _objId;

            ucTypeStorey.ucTextValue = dict.GetValueByCode(typelevel);
            ucTypeStorey.ucCODE = typelevel;
            ucNumStorey.ucTextValue = numlevel;
            ucNumOnPlan.ucTextValue = numonplan;
            CheckData(true);
            // When change is false the mode cannot be switched, but the fields stay editable.
            plChecked.Enabled = change;

            // загрузить файлы
            // список файлов по позиции относительно папки чертежа
            string pathdocdir = CurFile.GetDocDir(true);

           // проверить наличие папки
           ALLDocInfoItem.CheckDirectoryAuto(pathdocdir);

            if (position != null)
            {
                // The wildcard also matches longer Ids: for Id 1 it returns
                // "PlanPosition12#200#x.jpg" too.
                string[] filenames = System.IO.Directory.GetFiles(pathdocdir, "PlanPosition" + position.Id.ToString() + "*.jpg", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string str in filenames)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(str);
                    string rest = fi.Name.Substring(("PlanPosition" + position.Id.ToString()).Length);
                    // Skips names whose text after the exact prefix does not start with '#' or
                    // '.'. In the Id 1 example, rest is "2#200#x.jpg", so that file is skipped.
                    if (rest.Length == 0 || (rest[0] != '#' && rest[0] != '.')) continue;
                    // обработать масштаб
                    string[] ss = fi.Name.Split('#');
                    // "PlanPosition5#500#a.jpg" splits into a second segment of "500".
                    // "PlanPosition5.jpg" has no '#', so it is shown as "(1:200)
                    // PlanPosition5.jpg".
                    string scale = "200"; 
                    if (ss.Length > 1) scale = ss[1];
                    ucGridFile.AddData(new recRecordCODE(fi.Name, "(1:" + scale + ") " + fi.Name));
                }
            }

            // Keeps saving disabled right after loading, even if CheckData enabled it. Only a
            // later field change turns it back on.
            button1.Enabled = false;
        }

        // Выбор - расположение по этажам или без этажей
        private void rbPosition_CheckedChanged(object sender, EventArgs e)
        {

            // Without storeys, the type and number become optional and read-only. With storeys,
            // both are required and editable. Both branches clear the values.
            if (rbPosition.Checked)
            {
                ucTypeStorey.ucNullable = true;
                ucNumStorey.ucNullable = true;
                ucTypeStorey.ucReadOnly = true;
                ucNumStorey.ucReadOnly = true;
                ucTypeStorey.ucCODE = string.Empty;
                ucTypeStorey.ucTextValue = string.Empty;
                ucNumStorey.ucTextValue = string.Empty;
            }
            else
            {
                ucTypeStorey.ucNullable = false;
                ucNumStorey.ucNullable = false;
                ucTypeStorey.ucReadOnly = false;
                ucNumStorey.ucReadOnly = false;
                ucTypeStorey.ucCODE = string.Empty;
                ucTypeStorey.ucTextValue = string.Empty;
                ucNumStorey.ucTextValue = string.Empty;
            }
        }

        private void ucGridFile_SprActionEvent(euActionType action)
        {
            // Удалить файл
            if (action == euActionType.atDel)
            {
                // Deletes the file from the document folder if it is there, then removes the row.
                if (ucGridFile.Current != null)
                {
                    // удалить с сервера
                    string filename = ucGridFile.Current.Code;
                    string scaledir = CurFile.GetDocDir(true);
                    if (System.IO.File.Exists(scaledir + "\\" + filename))
                        System.IO.File.Delete(scaledir + "\\" + filename);
                    // убрать с экрана
                    ucGridFile.DeleteData(filename);
                    CheckData(true);
                }
            }

            // добавить файл
            if (action == euActionType.atAdd)
            {
                EditFileScale fs = new EditFileScale();
                fs.Init(string.Empty, string.Empty, true) ;
                if (fs.ShowDialog() == DialogResult.OK)
                {
                    // сформировать имя файла
                    string scale = fs.FileScale;
                    // The GUID keeps names unique, so several images with the same scale can sit
                    // side by side.
                    string filename = "PlanPosition" + CurPosition.Id.ToString() + "#" + scale + "#" + Guid.NewGuid().ToString() + ".jpg";
                    ALLDocInfoItem.CopyImageToNewFile(CurFile, fs.FileName, filename);
                    ucGridFile.AddData(new recRecordCODE(filename, "(1:" + scale + ") " + filename));
                    CheckData(true);
                }
            }

            // редактировать файл
            if (action == euActionType.atEdit && ucGridFile.Current != null)
            {
                EditFileScale fs = new EditFileScale();

                string[] ss = ucGridFile.Current.Code.Split('#');
                // Falls back to a scale of 100 when the name has no '#' segment.
                string scale = "100";
                if (ss.Length > 1) scale = ss[1];

                fs.Init(ucGridFile.Current.Code, scale, false);
                if (fs.ShowDialog() == DialogResult.OK)
                {
                    scale = fs.FileScale;
                    // сформировать имя файла
                    string filename = "PlanPosition" + CurPosition.Id.ToString() + "#" + scale + "#" + Guid.NewGuid().ToString() + ".jpg";

                    // изменить название файла
                    ALLDocInfoItem.RenameImageToNewFile(CurFile, ucGridFile.Current.Code, filename);
                    // The row keyed by the old name is replaced with the new name and caption.
                    ucGridFile.EditData(ucGridFile.Current.Code, new recRecordCODE(filename, "(1:" + scale + ") " + filename));
                    CheckData(true);
                }
            }

            // посмотреть файл
            if (action == euActionType.atView)
            {
                if (ucGridFile.Current != null)
                {
                    // посмотреть с сервера
                    string filename = ucGridFile.Current.Code;
                    // Opens the file with the program the system associates with .jpg files.
                    string scaledir = CurFile.GetDocDir(true);
                    if (System.IO.File.Exists(scaledir + "\\" + filename))
                        System.Diagnostics.Process.Start(scaledir + "\\" + filename);
                }
            }
        }

        // Изменение расположение
        private void button1_Click(object sender, EventArgs e)
        {
            // A new position is stored back into CurPosition. CheckData then opens the grid if the
            // new record has a positive Id.
            if (CurPosition == null)
            {
                CurPosition = AllPositionInObject.Add(objId, typeObject, ucNumStorey.ucTextValue, ucTypeStorey.ucCODE, ucNumOnPlan.ucTextValue);
            }
            else
            {
                CurPosition.Update(ucNumStorey.ucTextValue, ucTypeStorey.ucCODE, ucNumOnPlan.ucTextValue);
            }

            prUserChange = true;
            CheckData(true);
            // Disabled until the next field change fires CheckData.
            button1.Enabled = false;
        }

        // без номера
        private void cbBN_CheckedChanged(object sender, EventArgs e)
        {
            // Checking fills in "б/н". Unchecking leaves the text as it is.
            if (cbBN.Checked)
                ucNumOnPlan.ucTextValue = "б/н";
        }
    }

}
