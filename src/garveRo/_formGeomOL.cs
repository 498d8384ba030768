/*
 * Hosts a clsOL map view inside a scrollable panel and passes toolbar actions on to it. Init
 * builds the controls, sizes the panel from the paper format, then creates the view and subscribes
 * to its paint-end and selection events. Those events update the scale label, MapScale and the
 * export button. Outside preview, the export button stores the view's selected objects in objObmen
 * and sets DialogResult to OK. In preview, the map is saved as WMF files in the local map folder
 * and added to ReturnMap with the current scale. Each resize of panMap resizes and redraws the
 * view.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using kiCommonType;


namespace garveRo
{
	/// <summary>
	/// Map window. In normal mode it returns the selected land objects through objObmen. In preview
	/// mode it adds rendered sheets to ReturnMap. The paper format sets the panel size, and
	/// resizing the panel redraws the map.
	/// </summary>
	public class _formGeomOL : System.Windows.Forms.Form
	{

		#region Поля ...

		/// <summary>
		/// Created in Init, so it is null while InitializeComponent and the first Preview
		/// assignment run, and panelMap_Resize checks for that.
		/// </summary>
		private clsOL olView = null;
		public ObjectStyle objStyle;//Настройки графики
		/// <summary>
		/// Set by tsExportImage_Click outside preview from GetAreaObject; a null result keeps the
		/// form open.
		/// </summary>
		public allCommonTypeObmen.actListRegion objObmen = null;
		/// <summary>
		/// Created with the form; tsSaveCurrentImage_Click uses its File count to number sheet
		/// files and takes another path if a caller sets it to null.
		/// </summary>
		public ImageMapFile ReturnMap = new ImageMapFile();
		/// <summary>
		/// Written only by ol_ThemePaintEndEvent, so it stays null until the view reports its first
		/// finished paint, and that value goes with every file added to ReturnMap.
		/// </summary>
		public string MapScale; //Текущий масштаб выбранной части карты
		/// <summary>
		/// Read by the export handlers and by ol_ThemeSelectedEvent to choose between object
		/// transfer and image export.
		/// </summary>
		private bool preview = false;

		/// <summary>
		/// Picks the taller size table in tsFormat_SelectedIndexChanged and the +5 format shift on
		/// export; setting it does not resize the panel until a format is selected again.
		/// </summary>
		public bool PrintUO = false;

		#region компоненты формы
		/// <summary>
		/// Map drawing surface handed to clsOL; its size comes from the format table or from
		/// docking, and its Resize event drives redraws.
		/// </summary>
		private System.Windows.Forms.Panel panMap;
		private System.Windows.Forms.ToolStrip tsMain;
		/// <summary>
		/// Public, so callers can change the format, which resizes panMap through
		/// tsFormat_SelectedIndexChanged.
		/// </summary>
		public System.Windows.Forms.ToolStripComboBox tsFormat;
		private System.Windows.Forms.ToolStripButton tsSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsExportImage;
		private System.Windows.Forms.ToolStripButton tsLayer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tsShowAll;
		private System.Windows.Forms.ToolStripSplitButton tsChangeScale;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsScale1;
		private System.Windows.Forms.ToolStripMenuItem tsScale2;
		private System.Windows.Forms.ToolStripMenuItem tsScale3;
		private System.Windows.Forms.ToolStripMenuItem tsScale4;
		private System.Windows.Forms.ToolStripMenuItem tsScale5;
		private System.Windows.Forms.ToolStripMenuItem tsScale6;
		private System.Windows.Forms.ToolStripMenuItem tsScale7;
		private System.Windows.Forms.ToolStripMenuItem tsScale8;
		private System.Windows.Forms.ToolStripMenuItem tsScale9;
		private System.Windows.Forms.ToolStripMenuItem tsScale10;
		private System.Windows.Forms.ToolStripTextBox tsScaleOther;
		private System.Windows.Forms.Panel panelParent;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripDropDownButton tsRefresh;
		private System.Windows.Forms.ToolStripMenuItem tsHeightAuto;
		private System.Windows.Forms.ToolStripTextBox tsHeightSet;
		private System.Windows.Forms.ToolStripSplitButton tsOMSScale;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripButton tsSaveCurrentImage;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#endregion

		#region Свойства ...

		/// <summary>
		/// Получение управляющего объкта графики
		/// </summary>
		public clsOL ObjectLand
		{
			get
			{
				return olView;
			}
		}
		/// <summary>
		/// Видимость компонента передачи объекта
		/// </summary>
		public bool VisibleGetObject
		{
			set
			{
				// Only visibility changes here; Enabled is still driven by the selection count in
				// ol_ThemeSelectedEvent.
				tsExportImage.Visible = value;
			}
		}
		/// <summary>
		/// Режим предварительного просмотра: определяет, выводится ли изображение на всю поверхность окна.
		/// </summary>
		public bool Preview
		{
			get
			{
				return preview;
			}
			set
			{
				// Once the constructor has run, olView exists, so a later assignment also pushes
				// both flags into the view.
				preview = value;

				// preview and prselect are always set as opposites, so selection is enabled only
				// outside preview.
				if (ObjectLand != null) ObjectLand.preview = preview;
				if (ObjectLand != null) ObjectLand.prselect = !preview;

				// Outside preview the panel fills the window. In preview it keeps the fixed size
				// set by the paper format, so the picture matches the sheet.
				if (!preview)
				{
					panMap.Dock = DockStyle.Fill;
				}
				else
					panMap.Dock = DockStyle.None;
			}
		}
		/// <summary>
		/// Получает путь к локальной папке изображений.
		/// </summary>
		public string PathMapLocal
		{
			get
			{
				return GetMapDirDefaultLocal();
			}
		}
		#endregion

		#region Обработчики событий для ObjectLand... 
		/// <summary>
		/// Устанавливает масштаб после обновления.
		/// </summary>
		/// <param name="Scale"></param>
		private void ol_ThemePaintEndEvent(double Scale)
		{
			// The scale is rounded to two decimals. For example, 1234.567 shows as " 1:1234.57",
			// and MapScale uses the current culture's decimal separator.
			tsChangeScale.Text = @" 1:" + Math.Round(Scale, 2);
			MapScale = Math.Round(Scale, 2).ToString();
		}
		/// <summary>
		/// Задает состояние доступности кнопки передачи объекта в зависимости от количества выбранных элементов.
		/// </summary>
		/// <param name="SelectedCount"></param>
		private void ol_ThemeSelectedEvent(int SelectedCount)
		{
			// In preview the button stays enabled with no selection, because it then exports the
			// picture rather than objects.
			tsExportImage.Enabled = SelectedCount > 0 || preview;
		}

		#endregion

		#region Методы ...
		/// <summary>
		/// Получает полный путь к локальной папке изображений.
		/// </summary>
		/// <returns>Путь к локальной папке изображений.</returns>
		public string GetMapDirDefaultLocal()
		{
			string result = string.Empty;
			// Read on every call, so the folder is taken from the shared parameter at the moment
			// of use.
			result = kiParamItem.param_PathMapLocal;
			return result;
		}
		/// <summary>
		/// Инициализация экземпляра класса
		/// </summary>
		/// <param name="path"></param>
        /// <param name="gdb"></param>
		/// <param name="theme"></param>
		/// <param name="map"></param>
		/// <param name="objstyle"></param>
        public void Init(string path, string gdb, string theme, string map, ObjectStyle objstyle)
		{
			// Must come first, because tsFormat, panMap and the other controls used below are
			// created here.
			InitializeComponent();
			// This raises tsFormat_SelectedIndexChanged and sizes the panel for A4 portrait before
			// the map object exists.
			tsFormat.SelectedIndex = 0;

			// This runs before olView exists, so only the docking is applied. Docking to Fill
			// resizes panMap and raises panelMap_Resize while olView is still null.
			Preview = false;

            // The view draws into panMap and receives this form as its owner argument.
            olView = new clsOL(path, gdb, theme, map, panMap, this);
			// Both handlers are attached before cmdInitGDB, so any paint or selection event raised
			// while the data loads already updates the toolbar.
			olView.ThemePaintEndEvent +=new clsOL.ThemePaintEndEventHandler(ol_ThemePaintEndEvent);
			olView.ThemeSelectedEvent +=new clsOL.ThemeSelectedEventHandler(ol_ThemeSelectedEvent);
			// Loads the data with the given style; the theme browser opens only later, in
			// FormMap_Load.
			olView.cmdInitGDB(objstyle);

		}
		#endregion

		#region Конструкторы

		/// <summary>
		/// The database, theme and map names come from kiParamItem, and Init does all construction,
		/// including InitializeComponent.
		/// </summary>
		public _formGeomOL(string path, ObjectStyle objstyle)
		{
			Init(path, kiParamItem.param_OL_GDB, kiParamItem.param_OL_THEME, kiParamItem.param_OL_MAP, objstyle);
		}
		#endregion

		#region Текущие методы формы ...
		private void FormMap_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// olView is always assigned in Init from the constructor, so it is set by the time the
			// form closes.
			olView.cmdExit();
		}
		
		private void RefreshMap()
		{
			// Redraws without changing the view size, unlike panelMap_Resize.
			olView.Refresh();
		}
		private void panelMap_Resize(object sender, System.EventArgs e)
		{
			// The null check covers resizes that happen during Init, before the map object is
			// created.
			if(olView != null)
			{
				// The size is set before Refresh so the redraw uses the new panel dimensions.
				olView.SetSize(panMap.Width, panMap.Height);
				olView.Refresh();
			}
		}
		private void tsSave_Click(object sender, System.EventArgs e)
		{
			// Leaves ReturnMap and DialogResult untouched, so the window stays open.
			olView.cmdImageExport();	
		}

		private void tsExportImage_Click(object sender, System.EventArgs e)
		{
			// Outside preview, a null result means nothing is selected, so the dialog stays open
			// and the user is told.
			if (preview == false)
			{	objObmen = olView.GetAreaObject();
				if (objObmen != null) this.DialogResult = DialogResult.OK;
				else MessageBox.Show("Отсутствуют селектированные объекты.");
			}else
			{
				// The custom format (index 4) is saved whole to temp$all.wmf and handed on with
				// the scale, instead of being added as a single temp.wmf.
				if (tsFormat.SelectedIndex != 4)
				{
					// Format indexes 0 to 3 are shifted by 5 when PrintUO is set. For example, A3
					// landscape (index 3) is stored as 8. Index 4 never reaches this branch.
					ReturnMap.Format = tsFormat.SelectedIndex + (PrintUO ? 5 : 0);
					// Every non-custom export overwrites the same temp.wmf, and AddFile receives
					// that path with the current MapScale.
					olView.cmdSaveImage(MI.GetMapDirDefaultLocal() + "temp.wmf");
					ReturnMap.AddFile(MI.GetMapDirDefaultLocal() + "temp.wmf", MapScale);
				}
				else
				{
					olView.cmdSaveImage(MI.GetMapDirDefaultLocal() + "temp$all.wmf");
					// The whole custom-size picture is loaded as a bitmap and passed to DivBitmap
					// with the base name temp.wmf and the scale, and DivBitmap adds its results to
					// ReturnMap.
					Bitmap myBitmap = new Bitmap(MI.GetMapDirDefaultLocal() + "temp$all.wmf");
					MI.DivBitmap(ReturnMap, myBitmap, MI.GetMapDirDefaultLocal() + "temp.wmf", MapScale);
				}
				// Set in both preview branches, whatever number of files was added.
				this.DialogResult = DialogResult.OK;
			}
		}
		private void FormMap_Load(object sender, System.EventArgs e)
		{
			// Runs when the form first loads, after Init has created the view in the constructor.
			olView.cmdOpenThemeBrowser();
		}
		private void tsLayer_Click(object sender, System.EventArgs e)
		{
			olView.cmdLayers();
		}
		private void tsShowAll_Click(object sender, System.EventArgs e)
		{
			olView.cmdShowAll();
		}
		/// <summary>
		/// Устанавливает масштаб
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsScale1_Click(object sender, System.EventArgs e)
		{
			// Each menu item's Tag holds the scale denominator as text. For example, "500" means
			// 1:500.
			olView.cmdScale(Convert.ToDouble((sender as ToolStripMenuItem).Tag));
		}
		/// <summary>
		/// Изменение масштаба
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsScaleOther_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			tsScaleOther.ToolTipText = "";
			// Only Enter applies the value; other keys just edit the text, which TextChanged
			// colours.
			if(e.KeyCode == Keys.Return)
			{
				double res; 
				// Text that does not parse leaves the drop-down open. TextChanged has already
				// shown the text in red.
				if(double.TryParse(tsScaleOther.Text, out res))
					{	olView.cmdScale(res);
						tsChangeScale.HideDropDown();
					}else
				{
				}
			}
		}
		private void tsScaleOther_TextChanged(object sender, System.EventArgs e)
		{
			double res; 
			// TryParse uses the current culture, so "2500" is accepted, while "2500.5" fails and
			// turns red in a culture whose decimal separator is a comma.
			if(double.TryParse(tsScaleOther.Text, out res))
			{
				tsScaleOther.ForeColor = SystemColors.WindowText;
			}
			else
			{
				tsScaleOther.ForeColor = Color.Red;
			}
		}
		private void tsChangeScale_DropDownOpened(object sender, System.EventArgs e)
		{
			// The box is cleared on every opening, so the red invalid-text colour does not carry
			// over.
			tsScaleOther.Text = "";
		}

		private void tsFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// There are two size tables, and PrintUO panels are taller for the same format. For
			// example, A4 portrait is 666×629 normally and 666×814 with PrintUO.
			if (!PrintUO)
			{

				// The checks are separate ifs on distinct indexes, so at most one branch runs, and
				// index -1 (no selection) leaves the size as it was.
				if (tsFormat.SelectedIndex == 0)
				{
					panMap.Width = 666;
					panMap.Height = 629;
				}
				if (tsFormat.SelectedIndex == 1)
				{
					panMap.Width = 1036;
					panMap.Height = 296;
				}

				if (tsFormat.SelectedIndex == 2)
				{
					panMap.Width = 962;
					panMap.Height = 1073;
				}
				if (tsFormat.SelectedIndex == 3)
				{
					panMap.Width = 1480;
					panMap.Height = 629;
				}
				if (tsFormat.SelectedIndex == 4)
				{
					// Opens every time index 4 is selected, including a switch back from another
					// format.
					_formSizeDlg dlg = new _formSizeDlg();
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						// Each unit entered in the dialog becomes 37 pixels, so 20 by 30 gives a
						// 740×1110 panel. Cancelling leaves the size unchanged.
						panMap.Width = dlg.WidthSize * 37;
						panMap.Height = dlg.HeightSize * 37;
					}
					// Disposed explicitly because a form shown with ShowDialog is hidden on close,
					// not disposed.
					dlg.Dispose();
					dlg = null;
				}

			}
			else
			{
				if (tsFormat.SelectedIndex == 0)
				{
					panMap.Width = 666;
					panMap.Height = 814;
				}
				// With PrintUO, A4 landscape also sets the height of the parent form to 400, or of
				// this form when it has no parent form.
				if (tsFormat.SelectedIndex == 1)
				{
					panMap.Width = 962;
					panMap.Height = 518;
					(this.ParentForm ?? this).Height = 400;
				}

				if (tsFormat.SelectedIndex == 2)
				{
					panMap.Width = 962;
					panMap.Height = 1258;
				}
				if (tsFormat.SelectedIndex == 3)
				{
					panMap.Width = 1406;
					panMap.Height = 814;
				}
				if (tsFormat.SelectedIndex == 4)
				{
					_formSizeDlg dlg = new _formSizeDlg();
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						// Same 37 pixels per unit as outside PrintUO, so the custom size does not
						// depend on the flag.
						panMap.Width = dlg.WidthSize * 37;
						panMap.Height = dlg.HeightSize * 37;
					}
					dlg.Dispose();
					dlg = null;
				}

			}
		}
		private void tsHeightAuto_Click(object sender, System.EventArgs e)
		{
			// The overload without an argument lets the view choose the text height, while
			// tsHeightSet_KeyDown passes an explicit integer.
			olView.SetHeightTextAuto();
			tsRefresh.HideDropDown();
		}
		private void tsHeightSet_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			tsHeightSet.ToolTipText = "";
			if(e.KeyCode == Keys.Return)
			{
				int res; 
				// Only whole numbers are accepted here, unlike the scale box, so "12.5" stays red
				// and is not applied.
				if(Int32.TryParse(tsHeightSet.Text, out res))
				{	olView.SetHeightTextAuto(res);
					tsRefresh.HideDropDown();
				}else
				{
				}
			}		
		}
		private void tsHeightSet_TextChanged(object sender, System.EventArgs e)
		{
			int res; 
			if(Int32.TryParse(tsHeightSet.Text ,out res))
			{
				tsHeightSet.ForeColor = SystemColors.WindowText;
			}
			else
			{
				tsHeightSet.ForeColor = Color.Red;
			}	
		}
		private void tsRefresh_DropDownOpened(object sender, System.EventArgs e)
		{
			// Cleared on every opening, as the scale box is, so the red colour for invalid text
			// does not carry over.
			tsHeightSet.Text = "";
		}
		/// <summary>
		/// Добавить измерение - Свободный масштаб
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			// The existing measurement is removed first, so only one measurement is shown at a
			// time.
			olView.DelMeazure();
			olView.AddMeasureFree();
		}

		/// <summary>
		/// Добавить измерения - Подобрать масштаб
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			// Same removal step as the free-scale item, so the two measurement modes replace each
			// other.
			olView.DelMeazure();
			olView.AddMeasure();
		}

		/// <summary>
		/// Передать текущую карту
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsSaveCurrentImage_Click(object sender, EventArgs e)
		{
			// ReturnMap is created with the form, so this branch runs unless a caller has set it
			// to null.
			if (ReturnMap != null)
			{
				
				// The name includes the current file count, so each sheet gets a new name:
				// temp_0.wmf, then temp_1.wmf, and so on.
				string TempFile = MI.GetMapDirDefaultLocal() + "temp_" + ReturnMap.File.Count.ToString() + ".wmf";
				// The image is written before AddFile, so the name uses the file count from before
				// this sheet is added.
				olView.cmdSaveImage(TempFile);
				ReturnMap.AddFile(TempFile, this.MapScale);
			}
			else
			{
				// Without ReturnMap, the picture goes to a temporary file and is opened with the
				// program associated with .wmf. GetTempFileName also creates an empty file under
				// the name without .wmf.
				string TempFile = System.IO.Path.GetTempFileName() + ".wmf";
				olView.cmdSaveImage(TempFile);
				System.Diagnostics.Process.Start(TempFile);
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the view is shut down earlier, through
			// cmdExit in FormMap_FormClosed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// panMap sits inside panelParent, which scrolls automatically, so a fixed-size sheet
		/// larger than the window can be scrolled. Every scale menu item shares one Click handler
		/// and carries its denominator in Tag.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_formGeomOL));
            this.panMap = new System.Windows.Forms.Panel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLayer = new System.Windows.Forms.ToolStripButton();
            this.tsShowAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFormat = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsChangeScale = new System.Windows.Forms.ToolStripSplitButton();
            this.tsScaleOther = new System.Windows.Forms.ToolStripTextBox();
            this.tsScale10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsScale9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRefresh = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsHeightAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsHeightSet = new System.Windows.Forms.ToolStripTextBox();
            this.tsOMSScale = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSaveCurrentImage = new System.Windows.Forms.ToolStripButton();
            this.tsExportImage = new System.Windows.Forms.ToolStripButton();
            this.panelParent = new System.Windows.Forms.Panel();
            this.tsMain.SuspendLayout();
            this.panelParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMap
            // 
            this.panMap.Location = new System.Drawing.Point(0, 0);
            this.panMap.Name = "panMap";
            this.panMap.Size = new System.Drawing.Size(684, 646);
            this.panMap.TabIndex = 1;
            this.panMap.Resize += new System.EventHandler(this.panelMap_Resize);
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.Transparent;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.tsLayer,
            this.tsShowAll,
            this.toolStripSeparator3,
            this.tsFormat,
            this.toolStripSeparator2,
            this.tsChangeScale,
            this.toolStripSeparator5,
            this.tsSave,
            this.toolStripSeparator1,
            this.tsRefresh,
            this.tsOMSScale,
            this.toolStripSeparator6,
            this.tsSaveCurrentImage,
            this.tsExportImage});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(686, 25);
            this.tsMain.TabIndex = 5;
            this.tsMain.Text = "ts";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLayer
            // 
            this.tsLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsLayer.Image = ((System.Drawing.Image)(resources.GetObject("tsLayer.Image")));
            this.tsLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsLayer.Name = "tsLayer";
            this.tsLayer.Size = new System.Drawing.Size(23, 22);
            this.tsLayer.Text = "Слои темы";
            this.tsLayer.Click += new System.EventHandler(this.tsLayer_Click);
            // 
            // tsShowAll
            // 
            this.tsShowAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShowAll.Image = ((System.Drawing.Image)(resources.GetObject("tsShowAll.Image")));
            this.tsShowAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShowAll.Name = "tsShowAll";
            this.tsShowAll.Size = new System.Drawing.Size(23, 22);
            this.tsShowAll.Text = "Показать все";
            this.tsShowAll.Click += new System.EventHandler(this.tsShowAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsFormat
            // 
            this.tsFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsFormat.Items.AddRange(new object[] {
            "A4 (Книжный)",
            "А4 (Альбомный)",
            "A3 (Книжный)",
            "А3 (Альбомный)",
            "Другой"});
            this.tsFormat.Name = "tsFormat";
            this.tsFormat.Size = new System.Drawing.Size(121, 25);
            this.tsFormat.ToolTipText = "Выбор формата";
            this.tsFormat.SelectedIndexChanged += new System.EventHandler(this.tsFormat_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsChangeScale
            // 
            this.tsChangeScale.AutoSize = false;
            this.tsChangeScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsScaleOther,
            this.tsScale10,
            this.tsScale1,
            this.tsScale2,
            this.tsScale3,
            this.tsScale4,
            this.tsScale5,
            this.tsScale6,
            this.tsScale7,
            this.tsScale8,
            this.tsScale9});
            this.tsChangeScale.Image = ((System.Drawing.Image)(resources.GetObject("tsChangeScale.Image")));
            this.tsChangeScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsChangeScale.Name = "tsChangeScale";
            this.tsChangeScale.Size = new System.Drawing.Size(100, 22);
            this.tsChangeScale.Text = "Масштаб";
            this.tsChangeScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsChangeScale.ToolTipText = "Текущий масштаб";
            this.tsChangeScale.DropDownOpened += new System.EventHandler(this.tsChangeScale_DropDownOpened);
            // 
            // tsScaleOther
            // 
            this.tsScaleOther.AutoToolTip = true;
            this.tsScaleOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsScaleOther.Name = "tsScaleOther";
            this.tsScaleOther.Size = new System.Drawing.Size(100, 23);
            this.tsScaleOther.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsScaleOther_KeyDown);
            this.tsScaleOther.TextChanged += new System.EventHandler(this.tsScaleOther_TextChanged);
            // 
            // tsScale10
            // 
            this.tsScale10.Name = "tsScale10";
            this.tsScale10.Size = new System.Drawing.Size(160, 22);
            this.tsScale10.Tag = "1";
            this.tsScale10.Text = "1:1";
            this.tsScale10.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale1
            // 
            this.tsScale1.Name = "tsScale1";
            this.tsScale1.Size = new System.Drawing.Size(160, 22);
            this.tsScale1.Tag = "100";
            this.tsScale1.Text = "1:100";
            this.tsScale1.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale2
            // 
            this.tsScale2.Name = "tsScale2";
            this.tsScale2.Size = new System.Drawing.Size(160, 22);
            this.tsScale2.Tag = "200";
            this.tsScale2.Text = "1:200";
            this.tsScale2.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale3
            // 
            this.tsScale3.Name = "tsScale3";
            this.tsScale3.Size = new System.Drawing.Size(160, 22);
            this.tsScale3.Tag = "500";
            this.tsScale3.Text = "1:500";
            this.tsScale3.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale4
            // 
            this.tsScale4.Name = "tsScale4";
            this.tsScale4.Size = new System.Drawing.Size(160, 22);
            this.tsScale4.Tag = "1000";
            this.tsScale4.Text = "1:1000";
            this.tsScale4.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale5
            // 
            this.tsScale5.Name = "tsScale5";
            this.tsScale5.Size = new System.Drawing.Size(160, 22);
            this.tsScale5.Tag = "1500";
            this.tsScale5.Text = "1:1500";
            this.tsScale5.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale6
            // 
            this.tsScale6.Name = "tsScale6";
            this.tsScale6.Size = new System.Drawing.Size(160, 22);
            this.tsScale6.Tag = "2000";
            this.tsScale6.Text = "1:2000";
            this.tsScale6.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale7
            // 
            this.tsScale7.Name = "tsScale7";
            this.tsScale7.Size = new System.Drawing.Size(160, 22);
            this.tsScale7.Tag = "2500";
            this.tsScale7.Text = "1:2500";
            this.tsScale7.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale8
            // 
            this.tsScale8.Name = "tsScale8";
            this.tsScale8.Size = new System.Drawing.Size(160, 22);
            this.tsScale8.Tag = "5000";
            this.tsScale8.Text = "1:5000";
            this.tsScale8.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // tsScale9
            // 
            this.tsScale9.Name = "tsScale9";
            this.tsScale9.Size = new System.Drawing.Size(160, 22);
            this.tsScale9.Tag = "10000";
            this.tsScale9.Text = "1:10000";
            this.tsScale9.Click += new System.EventHandler(this.tsScale1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Сохранить картинку";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsHeightAuto,
            this.tsHeightSet});
            this.tsRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsRefresh.Image")));
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(29, 22);
            this.tsRefresh.Text = "Обновить графику";
            this.tsRefresh.DropDownOpened += new System.EventHandler(this.tsRefresh_DropDownOpened);
            // 
            // tsHeightAuto
            // 
            this.tsHeightAuto.Name = "tsHeightAuto";
            this.tsHeightAuto.Size = new System.Drawing.Size(225, 22);
            this.tsHeightAuto.Text = "Подобрать размер шрифта";
            this.tsHeightAuto.Click += new System.EventHandler(this.tsHeightAuto_Click);
            // 
            // tsHeightSet
            // 
            this.tsHeightSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsHeightSet.Name = "tsHeightSet";
            this.tsHeightSet.Size = new System.Drawing.Size(100, 23);
            this.tsHeightSet.ToolTipText = "Указать размер шрифта";
            this.tsHeightSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsHeightSet_KeyDown);
            this.tsHeightSet.TextChanged += new System.EventHandler(this.tsHeightSet_TextChanged);
            // 
            // tsOMSScale
            // 
            this.tsOMSScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOMSScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator7,
            this.toolStripMenuItem2});
            this.tsOMSScale.Image = ((System.Drawing.Image)(resources.GetObject("tsOMSScale.Image")));
            this.tsOMSScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOMSScale.Name = "tsOMSScale";
            this.tsOMSScale.Size = new System.Drawing.Size(32, 22);
            this.tsOMSScale.Text = "Свободный масштаб проложений";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItem1.Text = "Подобрать масштаб проложений";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(258, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItem2.Text = "Реальный масштаб проложений";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSaveCurrentImage
            // 
            this.tsSaveCurrentImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSaveCurrentImage.Image = global::garveRo.Properties.Resources.RefSel;
            this.tsSaveCurrentImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSaveCurrentImage.Name = "tsSaveCurrentImage";
            this.tsSaveCurrentImage.Size = new System.Drawing.Size(23, 22);
            this.tsSaveCurrentImage.Text = "Сформировать лист";
            this.tsSaveCurrentImage.Click += new System.EventHandler(this.tsSaveCurrentImage_Click);
            // 
            // tsExportImage
            // 
            this.tsExportImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsExportImage.Image = ((System.Drawing.Image)(resources.GetObject("tsExportImage.Image")));
            this.tsExportImage.ImageTransparentColor = System.Drawing.Color.White;
            this.tsExportImage.Name = "tsExportImage";
            this.tsExportImage.Size = new System.Drawing.Size(23, 22);
            this.tsExportImage.Text = "Передать выбранный объект";
            this.tsExportImage.Click += new System.EventHandler(this.tsExportImage_Click);
            // 
            // panelParent
            // 
            this.panelParent.AutoScroll = true;
            this.panelParent.Controls.Add(this.panMap);
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParent.Location = new System.Drawing.Point(0, 25);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(686, 651);
            this.panelParent.TabIndex = 6;
            // 
            // _formGeomOL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 676);
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.tsMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "_formGeomOL";
            this.Text = "Графика";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMap_FormClosed);
            this.Load += new System.EventHandler(this.FormMap_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.panelParent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
