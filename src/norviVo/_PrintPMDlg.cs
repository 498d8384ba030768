using kiCommonType;

namespace norviVo
{
    /// <summary>
    /// Выбор разделов проекта межевания: диалог печати межевого плана со списком разделов,
    /// которые печатает PrintDOCXPM.PrintPMDOCX (ZUSostavPM: 0-3 - Tabl1-Tabl4, 4-7 - Tabl6-Tabl9).
    /// </summary>
    public class _PrintPMDlg : _PrintMP7Dlg
    {
        public _PrintPMDlg() : base(false)
        {
            Text = "Печать проекта межевания";
            cbDoc.Items.Clear();
            cbDoc.Items.AddRange(new object[] {
                "Титульный лист",
                "Содержание",
                "Пояснительная записка",
                "Исходные данные",
                "Сведения об образуемых земельных участках",
                "Сведения об изменяемых земельных участках",
                "Сведения об обеспечении доступа к образуемым или изменяемым земельным участкам",
                "Чертежи"});
            cbTarget.Visible = false;
            cbShortName.Visible = false;
        }

        /// <summary>
        /// Отмечает все разделы (для проекта межевания разделы от операции не зависят)
        /// </summary>
        public void SetCheckList(ALLZUOperation operation)
        {
            for (int i = 0; i < cbDoc.Items.Count; i++)
                cbDoc.SetItemChecked(i, true);
        }

        /// <summary>
        /// ЕЗП как многоконтурный выводится только для земельного участка
        /// </summary>
        public new void SetCheckEZP(ALLObjectInfoItem obj)
        {
            cbEZP.Checked = false;
            cbEZP.Enabled = obj.zuName == ALLZUName.ZU;
        }
    }
}
