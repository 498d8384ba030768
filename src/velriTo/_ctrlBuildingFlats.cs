/*
 * Property page that lists a building's child flats and parking places in two grids and lets the
 * user add, edit, delete, copy them and rebuild their addresses. The host calls RefreshPage with
 * the building, which stores it, refills both grids from the building's child lists and sets edit
 * and button states from CanEdit. Grid actions arrive through each grid's PropEvent and open one
 * of two edit dialogs created once in the constructor and reused. Copy and address refresh write
 * through the child objects, then reload the grids from the building instead of patching rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using aldeLia;

namespace velriTo
{
	public class _ctrlBuildingFlats : System.Windows.Forms.UserControl, IALLPropPage<ALLObjectInfoItem>
	{
		/// <summary>
		/// Building whose children are shown; it is null until RefreshPage runs, and every handler
		/// dereferences it, so the handlers assume a refresh has happened.
		/// </summary>
		private ALLObjectInfoItem curObject;
		private _frmEditBuildingFlat dlgEditFlat;
		private _frmEditBuildingCar  dlgEditCar;
		/// <summary>
		/// Turns a flat's assignation code into the text of the flats grid's third column.
		/// </summary>
		private dictAssignationCode dictAssignation;
		private System.Windows.Forms.ToolStripButton rbCopy_Flat;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private aldeLia.ZUDPropGrid pgFlats;
		private aldeLia.ZUDPropGrid pgCarPlace;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolStripButton rbCopy_Car;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsRefreshAdres;
		public _ctrlBuildingFlats()
		{
			// Этот вызов требуется для конструктора.
			InitializeComponent();

			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AutoScroll = false;

			curObject = null;
			dlgEditFlat   = new _frmEditBuildingFlat();
			dlgEditCar  = new _frmEditBuildingCar();
			dictAssignation = new dictAssignationCode(ALLObjectType.ALL_CV_FLAT);

			SetupFlat();
			SetupCar();
		}
		ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
		{
			get { return curObject; }
		}
		/// <summary>
		/// Order matters: curObject must be set before the fills read its child lists, and the
		/// control mode is computed after filling because it reads the grids' selection.
		/// </summary>
		void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
		{
			curObject = oii;
			FillDataDBFlat();
			FillDataDBCar();
			RefreshControlMode();
		}

		private void SetupFlat()
		{
			pgFlats.EnableFunctions(true, false);
			// Titles and widths pair by position, so changing a column here means changing
			// GetFlatsRowValue too, whose five values follow the same order.
			pgFlats.SetupHeader(new string[] {"Номер",      "Местоположение", "Назначение", "Номер этажа", "Площадь"},
				new int[] {            100,           -100,           200,           100,        80}, -1, false);
			pgFlats.MultiSelect = false;
			pgFlats.AddActionText = "Добавление помещения";
			pgFlats.EditActionText = "Свойства помещения";
			pgFlats.DelActionText = "Удаление помещения";
		}

		private void SetupCar()
		{
			pgCarPlace.EnableFunctions(true, false);
			// The car grid has no assignation column; GetCarsRowValue returns its four values in
			// this order.
			pgCarPlace.SetupHeader(new string[] {"Номер",      "Местоположение", 
				"Номер этажа", "Площадь"},
				new int[] {            100,           -100,           
					100,        80}, -1, false);
			pgCarPlace.MultiSelect = false;
			pgCarPlace.AddActionText = "Добавление помещения";
			pgCarPlace.EditActionText = "Свойства помещения";
			pgCarPlace.DelActionText = "Удаление помещения";
		}
		
        private void FillDataDBFlat()
        {
            pgFlats.ClearProp();

            // Each row is tagged with its object, which the event handlers and copy buttons read
            // back through e.Tag or GetTag; a null list leaves the grid empty.
            ALLObjectInfoItem[] ooio = curObject.GetChildFlatList(true);
            if (ooio != null)
                foreach (ALLObjectInfoItem oii in ooio) pgFlats.AddRow(-1, GetFlatsRowValue(oii), oii);
        }

		private void FillDataDBCar()
		{
			pgCarPlace.ClearProp();

			ALLObjectInfoItem[] ooio = curObject.GetChildParkList(true);
			if (ooio != null)
				foreach (ALLObjectInfoItem oii in ooio) pgCarPlace.AddRow(-1, GetCarsRowValue(oii), oii);
		}

        private object[] GetFlatsRowValue(ALLObjectInfoItem oii)
        {
            // Получим по помещению этаж, на котором оно расположено
            AllPositionInObject[] asPossision = AllPositionInObject.GetPositionInObject(oii.Id, ALLTypePositionInObject.loLevel);

            // Floor numbers each get a trailing comma and the last is trimmed: levels 1 and 2 give
            // "1,2," then "1,2"; no positions give an empty string.
            string sLevel = string.Empty;
            foreach (AllPositionInObject pio in asPossision)
            {
                sLevel = sLevel + pio.NumberLevel + ",";
            }
            sLevel = sLevel.TrimEnd(new char[]{','});

            return new object[] { oii.oksNumberFlat,
                                      oii.oksAddressView,
                                      dictAssignation.GetValueByCode(oii.oksAssignationCode),
                                      sLevel,
                                      oii.oksSquareStr };
        }
		private object[] GetCarsRowValue(ALLObjectInfoItem oii)
		{
			// Получим по помещению этаж, на котором оно расположено
			AllPositionInObject[] asPossision = AllPositionInObject.GetPositionInObject(oii.Id, ALLTypePositionInObject.loLevel);
			
			string sLevel = string.Empty;
			foreach (AllPositionInObject pio in asPossision)
			{
				sLevel = sLevel + pio.NumberLevel + ",";
			}
			sLevel = sLevel.TrimEnd(new char[]{','});

            return new object[] {oii.oksNumberFlat,
								   oii.oksAddressView,
								   sLevel,
								   oii.oksSquareStr };
		}

		private void pgFlats_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
			// For edit, delete and select the tag is the row's object; the add case ignores it and
			// builds a new one.
			ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
			switch (e.Action)
			{
				case ZUDPropActions.pcaAdd:

					// The new flat is created in the building's parent with the building's Id as
					// parent id, then saved at once with the building's address and mostly empty
					// or MinValue fields before the dialog opens.
					dlgEditFlat.Object = new ALLObjectInfoItem(curObject.Parent, curObject.Id, ALLObjectType.ALL_CV_FLAT);
					dlgEditFlat.Object.Save(dlgEditFlat.Object.zuOperation, string.Empty,  string.Empty,  string.Empty, 
											double.MinValue, double.MinValue, double.MinValue, false, 
											string.Empty,  string.Empty, string.Empty, string.Empty, 
											curObject.zuAddress , Int32.MinValue, string.Empty, Int32.MinValue, 
											string.Empty, string.Empty,
											1, double.MinValue, double.MinValue, string.Empty, dlgEditFlat.Object.zuParentId, 
											ALLObjectType.ALL_CV_FLAT, 
											string.Empty, string.Empty, string.Empty);

					if (dlgEditFlat.ShowDialog() == DialogResult.OK)
					{
						pgFlats.AddRow(-1, GetFlatsRowValue(dlgEditFlat.Object), dlgEditFlat.Object);
					} 
                    else
                    {
                        // Since the record was already saved, cancelling the dialog deletes it
                        // again.
                        dlgEditFlat.Object.Del();
                    }
					break;

				case ZUDPropActions.pcaEdit:
				case ZUDPropActions.pcaDoubleClick:
                    // The one dialog instance is reused; only on OK is the row redrawn from the
                    // edited object.
                    dlgEditFlat.Object = oii;
					if (dlgEditFlat.ShowDialog() == DialogResult.OK) pgFlats.UpdateRow(e.Row, GetFlatsRowValue(dlgEditFlat.Object));
					break;

				case ZUDPropActions.pcaDel:
                    // The row leaves the grid only if Del reports success.
                    if (MessageBox.Show("Вы действительно хотите удалить помещение?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						if (oii.Del()) pgFlats.RemRow(e.Row);
					break;

				case ZUDPropActions.pcaChecked:
					// Copy is allowed only for an editable building with exactly one selected row,
					// which rbCopy_Flat_Click relies on when it reads SelectedRows[0].
					rbCopy_Flat.Enabled = curObject.CanEdit() & pgFlats.SelectedRows.Length == 1;
					break;
			}
		}

		private void pgCarPlaces_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
			ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
			switch (e.Action)
			{
				case ZUDPropActions.pcaAdd:
					
					// Parking places are created with the same object type as flats; this Save
					// call differs from the flats case by the "CarPlace" argument, and the grid is
					// filled from GetChildParkList.
					dlgEditCar.Object = new ALLObjectInfoItem(curObject.Parent, curObject.Id, ALLObjectType.ALL_CV_FLAT);
					dlgEditCar.Object.Save(dlgEditCar.Object.zuOperation, string.Empty,  string.Empty,  string.Empty, 
						double.MinValue, double.MinValue, double.MinValue, false, 
						string.Empty,  string.Empty, string.Empty, string.Empty, 
						curObject.zuAddress , Int32.MinValue, string.Empty, Int32.MinValue, 
						string.Empty, string.Empty,
						1, double.MinValue, double.MinValue, string.Empty, dlgEditCar.Object.zuParentId, 
						ALLObjectType.ALL_CV_FLAT, 
						"CarPlace", string.Empty, string.Empty);

					if (dlgEditCar.ShowDialog() == DialogResult.OK)
					{
						pgCarPlace.AddRow(-1, GetCarsRowValue(dlgEditCar.Object), dlgEditCar.Object);
					} 
                    else
                    {
                        dlgEditCar.Object.Del();
                    }
					break;

				case ZUDPropActions.pcaEdit:
				case ZUDPropActions.pcaDoubleClick:
					dlgEditCar.Object = oii;
					if (dlgEditCar.ShowDialog() == DialogResult.OK) pgCarPlace.UpdateRow(e.Row, GetCarsRowValue(dlgEditCar.Object));
					break;

				case ZUDPropActions.pcaDel:
                    if (MessageBox.Show("Вы действительно хотите удалить машино-место?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						if (oii.Del()) pgCarPlace.RemRow(e.Row);
					break;

				case ZUDPropActions.pcaChecked:
					rbCopy_Car.Enabled = curObject.CanEdit() & pgCarPlace.SelectedRows.Length == 1;
					break;
			}
		}

        private void RefreshControlMode()
		{
			// Both grids and the address button follow CanEdit; the copy buttons also need a
			// single selected row, the same rule as the pcaChecked cases.
			pgFlats.EnableEditMode(curObject.CanEdit(), false);
			pgCarPlace.EnableEditMode(curObject.CanEdit(), false);
			rbCopy_Flat.Enabled = curObject.CanEdit() & pgFlats.SelectedRows.Length == 1;
			rbCopy_Car.Enabled = curObject.CanEdit() & pgCarPlace.SelectedRows.Length == 1;
			tsRefreshAdres.Enabled = curObject.CanEdit();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlBuildingFlats));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.rbCopy_Flat = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.rbCopy_Car = new System.Windows.Forms.ToolStripButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pgFlats = new ZUDPropGrid();
			this.pgCarPlace = new ZUDPropGrid();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsRefreshAdres = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.rbCopy_Flat,
																						this.toolStripSeparator4,
																						this.rbCopy_Car,
																						this.toolStripSeparator1,
																						this.tsRefreshAdres});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(500, 25);
			this.toolStrip1.TabIndex = 15;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// rbCopy_Flat
			// 
			this.rbCopy_Flat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.rbCopy_Flat.Image = ((System.Drawing.Image)(resources.GetObject("rbCopy_Flat.Image")));
			this.rbCopy_Flat.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rbCopy_Flat.Name = "rbCopy_Flat";
			this.rbCopy_Flat.Size = new System.Drawing.Size(145, 22);
			this.rbCopy_Flat.Text = "Копировать помещение";
			this.rbCopy_Flat.Click += new System.EventHandler(this.rbCopy_Flat_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// rbCopy_Car
			// 
			this.rbCopy_Car.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.rbCopy_Car.Image = ((System.Drawing.Image)(resources.GetObject("rbCopy_Car.Image")));
			this.rbCopy_Car.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rbCopy_Car.Name = "rbCopy_Car";
			this.rbCopy_Car.Size = new System.Drawing.Size(164, 22);
			this.rbCopy_Car.Text = "Копировать машино-место";
			this.rbCopy_Car.Click += new System.EventHandler(this.rbCopy_Car_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 301);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(500, 3);
			this.splitter1.TabIndex = 17;
			this.splitter1.TabStop = false;
			// 
			// pgFlats
			// 
			this.pgFlats.AutoHeight = false;
			this.pgFlats.AutoSizeRow = true;
			this.pgFlats.DataRowsCount = 0;
			this.pgFlats.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgFlats.Location = new System.Drawing.Point(0, 25);
			this.pgFlats.MultiSelect = true;
			this.pgFlats.Name = "pgFlats";
			this.pgFlats.Size = new System.Drawing.Size(500, 276);
			this.pgFlats.TabIndex = 0;
			this.pgFlats.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgFlats.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pgFlats.TitleHeight = 16;
			this.pgFlats.TitleText = "Сведения о помещениях";
			this.pgFlats.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgFlats_PropEvent);
			// 
			// pgCarPlace
			// 
			this.pgCarPlace.AutoHeight = false;
			this.pgCarPlace.AutoSizeRow = true;
			this.pgCarPlace.DataRowsCount = 0;
			this.pgCarPlace.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pgCarPlace.Location = new System.Drawing.Point(0, 304);
			this.pgCarPlace.MultiSelect = true;
			this.pgCarPlace.Name = "pgCarPlace";
			this.pgCarPlace.Size = new System.Drawing.Size(500, 183);
			this.pgCarPlace.TabIndex = 16;
			this.pgCarPlace.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgCarPlace.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.pgCarPlace.TitleHeight = 16;
			this.pgCarPlace.TitleText = "Сведения о машино-местах";
			this.pgCarPlace.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgCarPlaces_PropEvent);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsRefreshAdres
			// 
			this.tsRefreshAdres.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsRefreshAdres.Image = ((System.Drawing.Image)(resources.GetObject("tsRefreshAdres.Image")));
			this.tsRefreshAdres.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsRefreshAdres.Name = "tsRefreshAdres";
			this.tsRefreshAdres.Size = new System.Drawing.Size(105, 22);
			this.tsRefreshAdres.Text = "Обновить адреса";
			this.tsRefreshAdres.Click += new System.EventHandler(this.tsRefreshAdres_Click);
			// 
			// _ctrlBuildingFlats
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pgFlats);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pgCarPlace);
			this.Controls.Add(this.toolStrip1);
			this.Name = "_ctrlBuildingFlats";
			this.Size = new System.Drawing.Size(500, 487);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void rbCopy_Flat_Click(object sender, System.EventArgs e)
		{
			_frmCountObjectDlg dlg = new _frmCountObjectDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Создадим заданное количество копий помещений
				ALLObjectInfoItem oiiSrc = (ALLObjectInfoItem)pgFlats.GetTag(pgFlats.SelectedRows[0]);
				
				// Runs the copy constructor NumCount times on the selected row's object in its
				// project, e.g. three times for a count of 3; the grid is then reloaded from the
				// building so the copies appear.
				for (int i = 1; i <= dlg.NumCount; i++)
				{
					ALLObjectInfoItem oii = new ALLObjectInfoItem(oiiSrc.Project, oiiSrc);
				}

				FillDataDBFlat();
			}
		}

		private void rbCopy_Car_Click(object sender, System.EventArgs e)
		{
			_frmCountObjectDlg dlg = new _frmCountObjectDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Создадим заданное количество копий помещений
				ALLObjectInfoItem oiiSrc = (ALLObjectInfoItem)pgCarPlace.GetTag(pgCarPlace.SelectedRows[0]);
				
				for (int i = 1; i <= dlg.NumCount; i++)
				{
					ALLObjectInfoItem oii = new ALLObjectInfoItem(oiiSrc.Project, oiiSrc);
				}

				FillDataDBCar();
			}		
		}

		private void tsRefreshAdres_Click(object sender, System.EventArgs e)
		{
			// Yes keeps the building's field 16 in each rebuilt address; the default button is No.
			bool bUseParentKL=false;
			if (MessageBox.Show("Копировать ГАР здания для помещений?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==DialogResult.Yes)
			{
				bUseParentKL=true;
			}
			// One wait form shows progress for both passes and is switched off only after both
			// grids are reloaded.
			allWaitListForm waitListForm = new allWaitListForm();
			waitListForm.WaitRun = true;
			// Each new address starts from the building's address split on '#', which needs at
			// least 17 fields since index 16 is used; each item's own address needs at least 13
			// for index 12.
			string sParentAddr = curObject.oksAddress;
			// перебираем помещения и переформируем им адреса

			ALLObjectInfoItem[] oia = curObject.GetChildFlatList(true);
			if (oia != null)
			{

                int iCounter = 0;
                bool bxDataGetError = false;
                foreach (ALLObjectInfoItem oii2 in oia)
                {
                    string[] aAddr = sParentAddr.Split('#');
                    string[] aFlatAddr = oii2.oksAddress.Split('#');
                    // Получили адрес последнего объекта первым объектом.
                    aAddr[12] = aFlatAddr[12];

                    // Without Yes above, field 16 is cleared before any lookup.
                    if (!bUseParentKL) aAddr[16] = "";
                    // Обрабатываем случай для машиномест и хозпостроек (не нужно ничего делать)
                    if (oii2.oksAssignationCode == "2060010000001")
                    {
                        // Items with this assignation code get field 16 cleared and no lookup,
                        // whatever was chosen above.
                        aAddr[16] = "";
                    }
                    else
                    {
                        // The joined string passed to refKLADR has '#' after every field, the last
                        // included.
                        string sRes = String.Empty;
                        foreach (string sPart in aAddr)
                        {
                            sRes = sRes + sPart + "#";
                        }
                                   
                        // The display address and the apartment level name derived from the same
                        // string are the inputs to the GUID lookup.
                        string sAdr = refKLADR.GetAdressView(sRes);
                        KLADRLevel klLevel = refKLADR.XMLApartment(sRes);

                        // After the first lookup failure the error is shown once and lookups are
                        // skipped for the remaining flats, which keep field 16 as set above, while
                        // the loop still saves each one.
                        if (!bxDataGetError)
                        {
                            try
                            {
                                string sGuid= gta_FIAS.GetFlatFIAS(sAdr, klLevel.NameLevel);
                                // An empty result leaves field 16 unchanged.
                                if (!string.IsNullOrEmpty(sGuid))
                                {
                                    aAddr[16] = sGuid;
                                }
                            }
                            catch(Exception ex)
                            {
                                bxDataGetError=true;
                                MessageBox.Show("Ошибка получение данных ГАР"+Environment.NewLine+ex.Message);
                            }
                        }
                    }

                    // The saved address is rebuilt from the possibly updated fields; the progress
                    // line shows its display form and field 16.
                    string sRes2 = String.Empty;
                    foreach (string sRes3 in aAddr)
                    {
                        sRes2 = sRes2 + sRes3 + "#";
                    }
                    // Сохраняем объект
                    oii2.SaveNewZuFromEZP(sRes2, oii2.zuUtilizationByDoc);
                    iCounter++;
                    // Выводим информацию
                    waitListForm.Add(oia.Length, iCounter, "Обновление адресов помещений", refKLADR.GetAdressView(sRes2) + " (" + aAddr[16] + ")");
                }
			}
			// Progress is reset before the parking pass, whose counter starts again at 1.
			waitListForm.WaitValue = 0;

			// Машиноместа


			ALLObjectInfoItem[] oip = curObject.GetChildParkList(true);
			if (oip != null)
			{
				int iCounter = 0;
				foreach (ALLObjectInfoItem oii2 in oip)
				{
					string[] aAddr   = sParentAddr.Split('#');
					string[] aFlatAddr = oii2.oksAddress.Split('#');
					// Получили адрес последнего объекта первым объектом.
					aAddr[12] = aFlatAddr[12];

					// Parking places get the same field 12 and field 16 handling as flats but no
					// GUID lookup.
					if (!bUseParentKL) aAddr[16] = "";
					string sRes = String.Empty;
					foreach (string sRes2 in aAddr)
					{
						sRes = sRes + sRes2 + "#";
					}

					// Сохраняем объект
					oii2.SaveNewZuFromEZP(sRes, oii2.zuUtilizationByDoc);
					iCounter++;
					// Выводим информацию
					waitListForm.Add(oip.Length, iCounter, "Обновление адресов машино-мест", refKLADR.GetAdressView(sRes) +" (" +aAddr[16]+")");
				}
			}
			// Both grids are reloaded so their rows show the saved addresses.
			FillDataDBFlat();
			FillDataDBCar();

			waitListForm.WaitRun = false;
				
		}

	}
}
