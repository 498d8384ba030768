/*
 * Shows a map window, kept above other windows, whose map control is built from the drawing
 * objects passed to the constructor. On load, a form whose Exist is false sets up the map layers
 * from PathServer, then labels, the layer menu and other layers, and can zoom to ZoomLayer. A form
 * whose Exist is true skips that setup and instead hides four named layers and unchecks their menu
 * items. While image export is enabled, cancelling the close asks for confirmation, and after
 * closing a layer dialog may appear.
 */
using System;
using System.Windows.Forms;


using kiCommonType;

namespace garveRo
{
    public partial class _formGeom : Form
    {
        private bool _exist;
        /// <summary>
        /// Folder handed to InitMapLayer. Load reads it only in the branch where Exist is false, so
        /// it must be set before the form loads.
        /// </summary>
        public string PathServer = @"D:\User\MyServerMap\";

        /// <summary>
        /// Empty means no zoom. Any other value is passed to mapControl.ZoomLayer after the layers
        /// are opened, and only when Exist is false.
        /// </summary>
        public string ZoomLayer;
        public _ctrlMap mapControl;

        public _formGeom(ALLObjectInfoItem[] DrawObject)
        {
            InitializeComponent(DrawObject);
            _exist = false;
            ZoomLayer = string.Empty;
        }

        //**** Load ******
        private void Form_Load(object sender, EventArgs e)
        {
            mapControl.prPaint = true;
            // When Exist is true, no layer setup runs. The layer objects and the tsLayer menu
            // items are separate lists, so each of the four names is hidden in arrLayer and
            // unchecked in the menu to keep the two in step.
            if (!Exist)
            {
                mapControl.InitMapLayer(PathServer);

                mapControl.SetXMLLabel();
                mapControl.SetAllLayerMenu();
                mapControl.OpenOtherLayer();

                if (ZoomLayer != string.Empty)
                    mapControl.ZoomLayer(ZoomLayer);
            }
            else
            {
                foreach (grLayer g in mapControl.arrLayer)
                {
                    if (g.Name == "ОMС" || g.Name == "Проложения" || g.Name == "Промеры" || g.Name == "Углы")
                        g.LayerVisible = false;
                }
                for (int i = 0; i < mapControl.tsLayer.DropDownItems.Count; i++)
                {
                    if (mapControl.tsLayer.DropDownItems[i].Text == "ОMС" || mapControl.tsLayer.DropDownItems[i].Text == "Проложения"
                        || mapControl.tsLayer.DropDownItems[i].Text == "Промеры" || mapControl.tsLayer.DropDownItems[i].Text == "Углы") {
                        (mapControl.tsLayer.DropDownItems[i] as ToolStripMenuItem).Checked = false;
                    }
                }
            }
        }//**** Load ******

        public string GetMapDirDefaultLocal()
        {
            string fileName = string.Empty;
            fileName = kiParamItem.param_PathMapLocal;
            return fileName;
        }

        public string PathMapLocal
        {
            get
            {
                return GetMapDirDefaultLocal();
            }
        }
        public string MapScale
        {
            get
            {
                return mapControl.MapScale;
            }
        }
        public int FormatSize
        {
            get
            {
                return mapControl.tsFormat.SelectedIndex;
            }
        }
        public bool Exist
        {
            get {return _exist;}
            // Setting true hides only two of the four layers that Load hides. It acts on
            // mapControl at once, which the constructor has already created.
            set {
                _exist = value;
                if (_exist)
                {
                    foreach (grLayer g in mapControl.arrLayer)
                    {
                        if (g.Name == "ОMС" || g.Name == "Проложения")
                            g.LayerVisible = false;
                    }
                }
            }
        }

        private void fMapView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The dialog is built from the map layers after the window has closed. It is shown
            // modally only when its isEmpty flag is false.
            _formLayerOtherDlg dlg = new _formLayerOtherDlg(mapControl.arrLayer);
            if (!dlg.isEmpty) dlg.ShowDialog();
        }

        private void fMapView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both conditions must hold: export still enabled and the form closing with
            // DialogResult.Cancel. Answering Yes returns and lets the close go on; No sets
            // e.Cancel and keeps the form open.
            if (mapControl.tsExportImage.Enabled)
            if (this.DialogResult == DialogResult.Cancel) {
                if (MessageBox.Show("Вы действительно хотите прервать формирование документа?", "Внимание!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    return;
                } else
                    e.Cancel = true; //Иначе - отменить закрытие
            }
        }

    }
}
