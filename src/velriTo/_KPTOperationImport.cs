using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Chooses (or adds) the project variant that an imported cadastral plan of territory goes
    /// into; Project holds it after OK.
    /// </summary>
    public class _KPTOperationImport : ProjectOperationDlg
    {
        private ALLProjectInfoItem project;

        public _KPTOperationImport()
        {
            Text = "Импорт КПТ в проект";
            cbCopyGeometry.Visible = false;
            btnFinish.Visible = false;
            selObjProj.ExistProjBtnText = "Импортировать в выбранный вариант проекта";
            selObjProj.NewProjBtnText = "Добавить новый вариант проекта и импортировать в него";
        }

        public ALLProjectInfoItem Project { get { return project; } }

        protected override void OnProject(ALLProjectInfoItem pii, bool exist)
        {
            project = pii;
            DialogResult = DialogResult.OK;
        }
    }
}
