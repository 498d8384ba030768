/*
 * Copies the single ObjectSource into the project variant given to OnProject and marks the copy
 * with the ooDefinition operation.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// "Уточнить": the map-plan being refined goes into a project variant.
    /// </summary>
    public class _PlanOperationDlg2 : ProjectOperationDlg
    {
        public _PlanOperationDlg2()
        {
            Text = "Уточнение карты-плана";
        }

        public ALLObjectInfoItem ObjectSource { get; set; }

        protected override void OnProject(ALLProjectInfoItem pii, bool exist)
        {
            // Throws before any copy is made when no object is set.
            if (ObjectSource == null) throw new ArgumentNullException("Уточняемый объект должен быть задан.");
            ALLObjectInfoItem oii = new ALLObjectInfoItem(pii, ObjectSource, ObjectSource.zuVellenixlNumber, ObjectSource.oksNameCode,
                true, true, true, true, cbCopyGeometry.Checked, new string[0], Int32.MinValue);
            // When the copy's Id stays Int32.MinValue, nothing is marked and no message is shown.
            if (oii.Id != Int32.MinValue)
            {
                oii.AlterOperation(ALLZUOperation.ooDefinition, true);
                MessageBox.Show("Уточняемый объект перенесен в проект.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
