/*
 * Lists the complaint records of one subject in a grid and shows the selected record's details in
 * the labelled fields below it. InitData loads the records by the subject's ID into grid rows
 * whose Tag holds the record itself. Selecting a row raises SprChangedEvent, which copies that
 * record into the fields and the file control, or clears them when the row carries no record.
 * SetEnable switches the grid's menu button and keeps the edit flag.
 */
using System.Windows.Forms;
using alvaVel;
using xmlControl;


namespace soltaRix
{
    /// <summary>
    /// Элемент интерфейса для отображения жалоб на объекты
    /// </summary>
    public partial class ucJalobaLK : UserControl
    {
        /// <summary>
        /// Текущий объект записей о жалобах
        /// </summary>
        objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Текущий объект данных о жалобах
        /// </summary>
        objSUBJECT_JALOB[] curStraxArr = null;
        /// <summary>
        /// Разрешение редактирования или нет
        /// </summary>
        bool bEdit = false;
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public ucJalobaLK()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;
            // Headers pair by position with the field names; the rows built in InitData supply
            // their values in the same order: number, date, sender, result.
            string[] cn = { "Номер", "Дата", "От кого", "Результат" };
            string[] val = { "name1", "dtDate1", "dtname2", "dtname3" };
            // Only this call passes column headers and field names; the later FillData calls in
            // InitData pass rows alone.
            lstStrax.FillData(new recArray(), -1, cn, val);
            lstStrax.SetWidth(100, 1);
            lstStrax.SetWidth(100, 2);
        }
        /// <summary>
        /// Разрешает или запрещает редактирование данных
        /// </summary>
        /// <param name="bEnable">true - разрешается редактирование, false - запрещается</param>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        /// <summary>
        /// Начальная инициализация данных
        /// </summary>
        /// <param name="obj">объект для связки с данным управляющим классом</param>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                // Records are fetched by the subject's ID, so the grid holds only the complaints
                // of the subject passed in.
                curStraxArr = objSUBJECT_JALOB.GetList(obj.ID);
                recArray aRC = new recArray();
                foreach (objSUBJECT_JALOB t in curStraxArr)
                {
                    // Each row is keyed by the record ID and keeps the record as its Tag, which
                    // the selection handler reads back to fill the detail fields.
                    aRC.Add(t.ID, new string[] { t.NUM_IN, NullConvertor.DTtoSTR(t.DATE_IN), t.OWNER_IN, t.REZ_STR }, t);
                }
                lstStrax.FillData(aRC, -1);
                lstStrax.ucViewMenu = false;
            }
            else
            {
                // A null subject clears both the cached array and the grid.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }
        #region Обработчики событий таблиц и полей ввода

        private void lstStrax_SprActionEvent(euActionType action)
        {
        }
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bFind = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bFind = true;
                }
            }
            // bFind is true only when a selected row carries a Tag, so an empty selection falls
            // through to the clearing branch.
            if (bFind)
            {
                objSUBJECT_JALOB obj = current.Tag as objSUBJECT_JALOB;
                ucDateEnd.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_END);
                ucDateIn.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_IN);
                ucDescIn.ucTextValue = obj.DESC_IN;
                ucNumIn.ucTextValue = obj.NUM_IN;
                ucOwnerIn.ucTextValue = obj.OWNER_IN;
                ucRez.ucTextValue = obj.REZ_STR;
                // The file control's key is the record ID shifted by 5000000, so record 12 uses
                // key 5000012.
                ucFile1.SetFile(obj.ID + 5000000);
            }
            else
            {
                ucDateEnd.ucTextValue = string.Empty;
                ucDateIn.ucTextValue = string.Empty;
                ucDescIn.ucTextValue = string.Empty;
                ucNumIn.ucTextValue = string.Empty;
                ucOwnerIn.ucTextValue = string.Empty;
                ucRez.ucTextValue = string.Empty;
                // -1 is passed to SetFile when no record is selected.
                ucFile1.SetFile(-1);
            }
        }
        #endregion
    }
}
