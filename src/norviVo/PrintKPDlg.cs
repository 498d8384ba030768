using kiCommonType;

namespace norviVo
{
    /// <summary>
    /// Выбор разделов карты-плана: диалог печати межевого плана со списком разделов, которые
    /// печатает PrintObjKP._PrintKPDOCX (OKSSostavKP: раздел i - Tabl(i+1)).
    /// </summary>
    public class PrintKPDlg : _PrintMP7Dlg
    {
        public PrintKPDlg() : base(false)
        {
            Text = "Печать карты-плана";
            cbDoc.Items.Clear();
            cbDoc.Items.AddRange(new object[] {
                "Титульный лист",
                "Содержание",
                "Исходные данные",
                "Сведения об объекте землеустройства",
                "Сведения о местоположении границ объекта землеустройства",
                "Сведения о местоположении измененных (уточненных) границ объекта землеустройства",
                "План границ объекта землеустройства"});
            cbTarget.Visible = false;
            cbShortName.Visible = false;
        }

        /// <summary>
        /// Отмечает все разделы карты-плана дела file
        /// </summary>
        public void SetCheckList(ALLFileInfoItem file)
        {
            for (int i = 0; i < cbDoc.Items.Count; i++)
                cbDoc.SetItemChecked(i, true);
        }
    }
}
