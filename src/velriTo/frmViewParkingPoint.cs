/*
 * Window that shows one parking-space object on three tabs: measures, coordinates and distances.
 * Init must be called before showing. It sets the caption from the object's number and loads every
 * child control for that object. METKA or POINT selects whether a control lists the marks or the
 * points.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Position of a parking space: the traverses to its marks, the coordinates of the marks and
    /// points, and the distances to them.
    /// </summary>
    public class frmViewParkingPoint : Form
    {
        private TabControl tcParking;
        private TabPage tpMeasures;
        private TabPage tpPoints;
        private TabPage tpDeltas;
        private _ctrlParkingMeasures ctrlMeasures;
        private _ctrlCarPositionPoint ctrlMetkaPoints;
        private _ctrlCarPositionPoint ctrlPoints;
        private _ctrlCarPositionDelta ctrlMetkaDeltas;
        private _ctrlCarPositionDelta ctrlDeltas;
        private Splitter splPoints;
        private Splitter splDeltas;

        public frmViewParkingPoint()
        {
            InitializeComponent();
        }

        public void Init(ALLObjectInfoItem oii)
        {
            Text = "Местоположение машино-места " + oii.oksVellenixlNumber;
            ((IALLPropPage<ALLObjectInfoItem>)ctrlMeasures).RefreshPage(oii, null);
            ctrlMetkaPoints.TextCaption = "Метки";
            ctrlMetkaPoints.InitDataDB(oii, CarPositionTypePoint.METKA);
            ctrlPoints.TextCaption = "Характерные точки";
            ctrlPoints.InitDataDB(oii, CarPositionTypePoint.POINT);
            ctrlMetkaDeltas.TextCaption = "Расстояния до меток";
            ctrlMetkaDeltas.InitDataDB(oii, CarPositionTypePoint.METKA);
            ctrlDeltas.TextCaption = "Расстояния до точек";
            ctrlDeltas.InitDataDB(oii, CarPositionTypePoint.POINT);
        }

        /// <summary>
        /// In the split tabs the Fill list is added before the splitter and the Top list, because
        /// docking lays out controls in reverse order of addition, so the Top list takes its height
        /// first and the Fill list gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcParking = new System.Windows.Forms.TabControl();
            this.tpMeasures = new System.Windows.Forms.TabPage();
            this.tpPoints = new System.Windows.Forms.TabPage();
            this.tpDeltas = new System.Windows.Forms.TabPage();
            this.ctrlMeasures = new velriTo._ctrlParkingMeasures();
            this.ctrlMetkaPoints = new velriTo._ctrlCarPositionPoint();
            this.ctrlPoints = new velriTo._ctrlCarPositionPoint();
            this.ctrlMetkaDeltas = new velriTo._ctrlCarPositionDelta();
            this.ctrlDeltas = new velriTo._ctrlCarPositionDelta();
            this.splPoints = new System.Windows.Forms.Splitter();
            this.splDeltas = new System.Windows.Forms.Splitter();
            this.tcParking.SuspendLayout();
            this.tpMeasures.SuspendLayout();
            this.tpPoints.SuspendLayout();
            this.tpDeltas.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcParking
            // 
            this.tcParking.Controls.Add(this.tpMeasures);
            this.tcParking.Controls.Add(this.tpPoints);
            this.tcParking.Controls.Add(this.tpDeltas);
            this.tcParking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcParking.Name = "tcParking";
            this.tcParking.SelectedIndex = 0;
            this.tcParking.TabIndex = 0;
            // 
            // tpMeasures
            // 
            this.tpMeasures.Controls.Add(this.ctrlMeasures);
            this.tpMeasures.Name = "tpMeasures";
            this.tpMeasures.Text = "Ходы";
            this.ctrlMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMeasures.Name = "ctrlMeasures";
            // 
            // tpPoints
            // 
            this.tpPoints.Controls.Add(this.ctrlPoints);
            this.tpPoints.Controls.Add(this.splPoints);
            this.tpPoints.Controls.Add(this.ctrlMetkaPoints);
            this.tpPoints.Name = "tpPoints";
            this.tpPoints.Text = "Координаты";
            this.ctrlMetkaPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMetkaPoints.Name = "ctrlMetkaPoints";
            this.ctrlMetkaPoints.Size = new System.Drawing.Size(760, 220);
            this.splPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.splPoints.Name = "splPoints";
            this.ctrlPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPoints.Name = "ctrlPoints";
            // 
            // tpDeltas
            // 
            this.tpDeltas.Controls.Add(this.ctrlDeltas);
            this.tpDeltas.Controls.Add(this.splDeltas);
            this.tpDeltas.Controls.Add(this.ctrlMetkaDeltas);
            this.tpDeltas.Name = "tpDeltas";
            this.tpDeltas.Text = "Расстояния";
            this.ctrlMetkaDeltas.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMetkaDeltas.Name = "ctrlMetkaDeltas";
            this.ctrlMetkaDeltas.Size = new System.Drawing.Size(760, 220);
            this.splDeltas.Dock = System.Windows.Forms.DockStyle.Top;
            this.splDeltas.Name = "splDeltas";
            this.ctrlDeltas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDeltas.Name = "ctrlDeltas";
            // 
            // frmViewParkingPoint
            // 
            this.ClientSize = new System.Drawing.Size(780, 540);
            this.Controls.Add(this.tcParking);
            this.MinimizeBox = false;
            this.Name = "frmViewParkingPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tcParking.ResumeLayout(false);
            this.tpMeasures.ResumeLayout(false);
            this.tpPoints.ResumeLayout(false);
            this.tpDeltas.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
