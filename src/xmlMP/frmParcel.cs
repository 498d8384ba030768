using System.Collections.Generic;
using System.Windows.Forms;

namespace xmlMP
{
    /// <summary>
    /// Asks, for each parcel whose boundaries are clarified, whether its area is clarified too:
    /// one ucParcel row per parcel.
    /// </summary>
    public class frmParcel : Form
    {
        private Panel panelParcels;

        /// <summary>
        /// The rows in the order of the parcels given to Init.
        /// </summary>
        public List<ucParcel> parcels = new List<ucParcel>();

        public frmParcel()
        {
            Text = "Уточняемые земельные участки";
            ClientSize = new System.Drawing.Size(540, 300);
            StartPosition = FormStartPosition.CenterScreen;
            panelParcels = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(panelParcels);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public void Init(kiCommonType.ALLObjectInfoItem[] objs)
        {
            parcels.Clear();
            panelParcels.Controls.Clear();
            foreach (kiCommonType.ALLObjectInfoItem obj in objs)
            {
                ucParcel uc = new ucParcel();
                uc.Init(obj);
                uc.Dock = DockStyle.Top;
                parcels.Add(uc);
            }
            // Docked to the top, the last added control stands first: add in reverse order.
            for (int i = parcels.Count - 1; i >= 0; i--) panelParcels.Controls.Add(parcels[i]);
        }
    }
}
