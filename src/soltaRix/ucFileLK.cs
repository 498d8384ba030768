/*
 * Shows a document's files as a read-only drop-down list under the "Открыть" button. SetFile loads
 * the files for a document id, adds one menu item per file and stores the file object in that
 * item's Tag. OnClickOpen reads that Tag back and opens the file. The button is enabled only when
 * at least one file was loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Файлы документа в личном кабинете: только просмотр
    /// </summary>
    public class ucFileLK : UserControl
    {
        private Label lbText;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton btnOpen;
        private objFILE[] curFile = null;

        public int ucWidthLabel
        {
            set { lbText.Width = value; }
            get { return lbText.Width; }
        }
        public string ucTextLabel
        {
            set { lbText.Text = value; }
            get { return lbText.Text; }
        }
        /// <summary>Файлы документа; null, пока SetFile не вызван или docId не больше нуля</summary>
        public objFILE[] Files
        {
            get { return curFile; }
        }

        public ucFileLK()
        {
            lbText = new Label { Dock = DockStyle.Left, Width = 100, TextAlign = ContentAlignment.MiddleLeft };
            btnOpen = new ToolStripDropDownButton { Text = "Открыть", Image = Properties.Resources.open, Enabled = false };
            toolStrip1 = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip1.Items.Add(btnOpen);
            Controls.Add(toolStrip1);
            Controls.Add(lbText);
            Size = new Size(300, 25);
        }

        /// <summary>
        /// Заполняет меню открытия файлами документа docId
        /// </summary>
        public void SetFile(Int64 docId)
        {
            // Clearing the items, the button state and curFile first stops repeated calls from
            // adding to the old list. With docId ≤ 0, Files stays null and the button stays
            // disabled.
            btnOpen.DropDownItems.Clear();
            btnOpen.Enabled = false;
            curFile = null;
            if (docId > 0)
            {
                curFile = objFILE.GetFileDOC(docId);
                foreach (objFILE r in curFile)
                {
                    ToolStripMenuItem tsiOpen = new ToolStripMenuItem(r.FILE_DOC, clsBase.GetIcon(r.FILE_DOC).ToBitmap(), new EventHandler(OnClickOpen));
                    tsiOpen.Tag = r;
                    btnOpen.DropDownItems.Add(tsiOpen);
                    // The button is enabled inside the loop, so an empty result leaves it disabled
                    // while Files holds an empty array.
                    btnOpen.Enabled = true;
                }
            }
        }

        public void OnClickOpen(object sender, EventArgs arg)
        {
            // The Tag was set to the objFILE in SetFile, so this handler works only for items
            // built there.
            objFILE obj = (sender as ToolStripMenuItem).Tag as objFILE;
            obj.OpenFile();
        }
    }
}
