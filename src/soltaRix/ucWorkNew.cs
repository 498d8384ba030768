/*
 * Shows a subject's work records in a grid and fills the detail labels below it from whichever row
 * is selected. InitData loads the records through objSUBJECT_WORK.GetWorkListTmp, and each grid
 * row carries its record as its tag. The grid's change handler reads that tag back, stores it in
 * curWork and copies its fields and its company's fields into the labels. The constructor sets the
 * grid columns once, so InitData's later FillData calls pass only rows.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucWorkNew : UserControl
    {
		/// <summary>
		/// Record behind the selected grid row; null when nothing is selected or the row has no
		/// tag.
		/// </summary>
		public objSUBJECT_WORK curWork = null;

		private objSUBJECT curSUBJECT = null;

		/// <summary>
		/// Holds every loaded record, including those left out of the grid.
		/// </summary>
		private objSUBJECT_WORK[] curStraxArr = null;

		private bool bEdit = false;
		
		public ucWorkNew()
        {
            InitializeComponent();

			lstStrax.btnSave.Visible = false;
			lstStrax.btnUndo.Visible = false;
			lstStrax.btnEdit.Visible = true;
			lstStrax.btnView.Visible = false;
			lstStrax.btnSort.Visible = false;
			lstStrax.btnRefresh.Visible = false;
			lstStrax.btnDel.Visible = true;
			lstStrax.btnAdd.Visible = true;

			lstStrax.ucDockMenu = DockStyle.Right;
			lstStrax.ucViewMenu = false;
			// An empty row set with three headers and field names defines the columns that
			// InitData's FillData calls reuse.
			lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Тип работы", "Компания", "Должность" }, new string[] { "name1", "name2", "name3" });
			lstStrax.SetWidth(120, 0);
		}

		/// <summary>
		/// Shows or hides the grid's menu button and keeps the flag in bEdit.
		/// </summary>
		public void SetEnable(bool bEnable)
		{
			lstStrax.ucViewMenuButton = bEnable;
			bEdit = bEnable;
		}


		public void InitData(objSUBJECT obj, DateTime date_stop, int status)
		{
			curSUBJECT = obj;
			if (obj != null)
			{
				curStraxArr = objSUBJECT_WORK.GetWorkListTmp(obj.ID, date_stop, status);

				xmlControl.recArray rr = new xmlControl.recArray();

				foreach (var s in curStraxArr)
				{
					// Only records whose ADRES equals "N" become rows, each tagged with its record
					// so the change handler can recover it.
					if (s.ADRES == "N")
						rr.Add(s.ID, new string[] { objSUBJECT_WORK.GetStatus(s.TYPE_WORK), s.NAME_COMPANY, s.DOLGNOST }, s);
				}
				lstStrax.FillData(rr, -1);
				
				lstStrax.ucViewMenu = true;
			}
			else
			{
				// With no subject the grid is emptied and its menu hidden.
				curStraxArr = null;
				lstStrax.FillData(new xmlControl.recArray(), -1);
				lstStrax.ucViewMenu = false;
			}
		}

		#region Попробуем все таки отобразить

		private void lstStrax_SprActionEvent(xmlControl.euActionType action)
		{

		}

		private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
		{
			// Reset first so curWork stays null unless a tagged row is chosen.
			curWork = null;
			bool bExist = false;

			if (current != null)
			{
				if (current.Tag != null)
				{
					bExist = true;
				}
			}

			if (bExist)
			{
				objSUBJECT_WORK obj = current.Tag as objSUBJECT_WORK;
				curWork = obj;

				ucType.ucTextValue = objSUBJECT_WORK.GetStatus(obj.TYPE_WORK);
				ucName.ucTextValue = obj.NAME_COMPANY;
				ucDolg.ucTextValue = obj.DOLGNOST;
				ucAdres.ucTextValue = obj.COMPANYTmp.ADRES;
				ucTelefon.ucTextValue = obj.COMPANYTmp.TELEFON;
				ucFaks.ucTextValue = obj.COMPANYTmp.FAKS;
				ucDesc.ucTextValue = obj.DESC;
				ucStartDate.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_START);
				ucEndDate.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_END);
				ucINN.ucTextValue = obj.COMPANYTmp.INN;
				ucOGRN.ucTextValue = obj.COMPANYTmp.OGRN;
				ucDateOGRN.ucTextValue = NullConvertor.DTtoSTR(obj.COMPANYTmp.OGRNDATE);
				ucURAdres.ucTextValue = obj.COMPANYTmp.URADRES;
				ucKPP.ucTextValue = obj.COMPANYTmp.KPP;
			}
			else
			{
				// Clearing every label keeps details of an earlier selection from lingering.
				ucType.ucTextValue = String.Empty;
				ucName.ucTextValue = String.Empty;
				ucDolg.ucTextValue = String.Empty;
				ucAdres.ucTextValue = String.Empty;
				ucTelefon.ucTextValue = String.Empty;
				ucFaks.ucTextValue = String.Empty;
				ucDesc.ucTextValue = String.Empty;
				ucStartDate.ucTextValue = String.Empty;
				ucEndDate.ucTextValue = String.Empty;
				ucINN.ucTextValue = String.Empty;
				ucOGRN.ucTextValue = String.Empty;
				ucDateOGRN.ucTextValue = String.Empty;
				ucURAdres.ucTextValue = String.Empty;
				ucKPP.ucTextValue = String.Empty;
			}
		}


		#endregion

    }
}
