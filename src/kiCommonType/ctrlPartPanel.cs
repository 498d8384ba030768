/*
 * Scrollable, double-buffered panel that paints a paper-like grid behind its child controls. The
 * grid is scaled so the client width represents RealPageWidth millimetres with GridStep
 * millimetres per cell, and it is offset by the scroll position. A 1x1 label placed at ScrollY
 * sets how far the panel can scroll, since AutoScroll sizes its range from child positions.
 * Property setters and scroll messages invalidate the panel so the grid is redrawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace kiCommonType
{
    public class ctrlPartPanel : Panel
    {
        private Label lbScroll;
        private int nRealPageWidth;
        private Point ptGridStep;
        private Pen penGrid;

        public ctrlPartPanel() : base()
        {
            InitializeComponent();
        }

    //Комп.методы

        private void InitializeComponent()
        {
            this.DoubleBuffered = true;
            this.AutoScroll = true;
            nRealPageWidth = 210;
            ptGridStep = new Point(10, 10);
            penGrid = new Pen(Color.LightGray,1);

            lbScroll = new Label();
            lbScroll.Width = lbScroll.Height = 1;
            lbScroll.Left = 0;
            lbScroll.Top = 0;
            this.Controls.Add(lbScroll);

        }

    //Сор.атрибуты

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Paper")]
        [System.ComponentModel.Description("Положение скроллера в точках")]
        public int ScrollY
        {
            // Child Top is in displayed coordinates and AutoScrollPosition.Y is zero or negative,
            // so subtracting gives the logical position; e.g. scrolled by 100 with the label shown
            // at Top 50 gives 150.
            get { return lbScroll.Top - this.AutoScrollPosition.Y; }
            // Converts back to displayed coordinates and skips the move when the value is
            // unchanged, avoiding a needless relayout.
            set { if(lbScroll.Top - this.AutoScrollPosition.Y != value) lbScroll.Top = value + this.AutoScrollPosition.Y; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Paper")]
        [System.ComponentModel.Description("Реальная ширина листа в мм")]
        public int RealPageWidth
        {
            get { return nRealPageWidth; }
            set
            {
                // Rejecting zero and below keeps DrawGrid from dividing by zero when it computes
                // the scale.
                if (value <= 0) throw new ArgumentException("Ширина листа должна быть >0!");
                nRealPageWidth = value;
                this.Invalidate();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Paper")]
        [System.ComponentModel.Description("Шаг сетки в мм")]
        public Point GridStep
        {
            get { return ptGridStep; }
            set
            {
                // A step that scales to under 8 pixels, including a zero or negative one, makes
                // DrawGrid draw nothing.
                if (value.X <= 0 && value.Y < 0) throw new ArgumentException("Шаг должен быть положительным");
                ptGridStep = value;
                this.Invalidate();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Paper")]
        [System.ComponentModel.Description("Цвет сетки")]
        public Color GridColor
        {
            get { return penGrid.Color; }
            set
            {
                // The pen is shared with DrawGrid and changed in place, so the next paint uses the
                // new colour.
                penGrid.Color = value;
                this.Invalidate();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Paper")]
        [System.ComponentModel.Description("Стиль линий сетки")]
        public DashStyle GridStyle
        {
            get { return penGrid.DashStyle; }
            set
            {
                penGrid.DashStyle = value;
                this.Invalidate();
            }
        }

    //Обработчики событий

        protected override void OnPaint(PaintEventArgs e)
        {
            // The grid is drawn in client coordinates first; the translation afterwards makes base
            // painting and Paint handlers work in scrolled, logical coordinates.
            DrawGrid(e.Graphics);
            e.Graphics.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
            base.OnPaint(e);
        }

        protected override void WndProc(ref Message m)
        {
            // Redrawing the whole panel on each scroll message keeps the grid aligned to its new
            // offset.
            if (m.Msg == 0x114 || // WM_HSCROLL
                m.Msg == 0x115)  // WM_VSCROLL
            {
                this.Invalidate();
            }
            base.WndProc(ref m);
        }

        protected void DrawGrid(Graphics g)
        {
            float Scale;
            float StepX, StepY;
            float X;
            float Y;
            
            // Scale is pixels per millimetre; e.g. width 840 and page 210 give 4, so a 10 mm step
            // is 40 pixels.
            Scale = (float)ClientSize.Width / (float)nRealPageWidth;
            StepX = Scale * ptGridStep.X;
            StepY = Scale * ptGridStep.Y;
            // If either step is below 8 pixels, no grid is drawn at all.
            if (StepX < 8 || StepY < 8) return;

            // C# remainder keeps the sign, so scrolling by 100 with a 40-pixel step starts at -20,
            // then 20, 60 and so on; the remainder uses the step truncated to int while the loop
            // adds the float step.
            X = AutoScrollPosition.X % (int)StepX;
            Y = AutoScrollPosition.Y % (int)StepY;
            // The loops run to Width and Height rather than ClientSize, covering the whole panel.
            while (X < this.Width)
            {
                g.DrawLine(penGrid, X, 0, X, this.Height - 1);
                X += StepX;
            }
            while (Y < this.Height)
            {
                g.DrawLine(penGrid, 0, Y, this.Width - 1, Y);
                Y += StepY;
            }
        }

    }
}
