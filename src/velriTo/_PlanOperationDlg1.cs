/*
 * Copies each chosen source object into the project variant given to OnProject, marks every
 * created copy with the ooNewObject operation, and ends with a completion message.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// "Сформировать": the chosen map-plans go into a project variant as objects being formed.
    /// </summary>
    public class _PlanOperationDlg1 : ProjectOperationDlg
    {
        public _PlanOperationDlg1()
        {
            Text = "Формирование карты-плана";
        }

        public ALLObjectInfoItem[] ObjectSource { get; set; }

        protected override void OnProject(ALLProjectInfoItem pii, bool exist)
        {
            if (ObjectSource == null) throw new ArgumentNullException("Исходные объекты должны быть заданы.");
            foreach (ALLObjectInfoItem src in ObjectSource)
            {
                // cbCopyGeometry.Checked is read for each copy within one call, so all copies made
                // in one run follow the same setting.
                ALLObjectInfoItem oii = new ALLObjectInfoItem(pii, src, src.zuVellenixlNumber, src.oksNameCode, true, true, true, true,
                    cbCopyGeometry.Checked, new string[0], Int32.MinValue);
                // An Id equal to Int32.MinValue means no copy exists, so that item gets no
                // operation.
                if (oii.Id != Int32.MinValue) oii.AlterOperation(ALLZUOperation.ooNewObject, true);
            }
            MessageBox.Show("Операция выполнена.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
