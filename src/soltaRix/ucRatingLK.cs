/*
 * Shows a subject's ratings as a read-only grid above a detail panel. InitData loads the subject's
 * ratings, lists only those with status Отклонен or Учтен, and shows the overall rating. Each grid
 * row carries its rating object as a tag. When the selected row changes, the grid raises
 * SprChangedEvent, and its handler copies that object into the detail fields, or clears them when
 * no object is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using xmlControl;
using alvaVel;

namespace soltaRix
{
    public partial class ucRatingLK : UserControl
    {
        objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Holds every rating loaded for the current subject, including those left out of the grid;
        /// null after InitData(null).
        /// </summary>
        List<objSUBJECT_RATING> curStraxArr = null;
        bool bEdit = false;

        public ucRatingLK()
        {
            InitializeComponent();

            // Every toolbar button is hidden, so users can view and select rows but not edit them.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;

            // The first call fills no rows and only defines the columns. The seven captions pair
            // by position with the seven field keys, and each row array built in InitData must use
            // the same order.
            lstStrax.FillData(new recArray(), -1, new string[] { "Дата отзыва", "Оценка", "Статус",
                                                                "Номер договора", "Дата договора", "КН", "Адрес"
                                                               },
                                                   new string[] { "dtDate2", "dtDouble", "name5",
                                                                  "name1", "dtDate1", "name6", "name2"});
            // Only columns 0 to 5 get explicit widths; the address column keeps its default width.
            lstStrax.SetWidth(110, 0);
            lstStrax.SetWidth(90, 1);
            lstStrax.SetWidth(90, 2);
            lstStrax.SetWidth(120, 3);
            lstStrax.SetWidth(120, 4);
            lstStrax.SetWidth(120, 5);
        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            // Every load turns editing off, so a caller that wants editing must call
            // SetEnable(true) after InitData.
            SetEnable(false);
            if (obj != null)
            {
                // The value is rounded to one decimal, e.g. 4.27 shows as "4.3".
                lbRating.Text = obj.Rating.ToString("0.0");
                curStraxArr = objSUBJECT_RATING.GetDoc(obj.ID);

                recArray list = new recArray();

                foreach (objSUBJECT_RATING p in curStraxArr)
                {
                    // The rating object is stored as the row's tag so that
                    // lstStrax_SprChangedEvent can read it back.
                    if (p.Status_Rating == Status_Rating.Отклонен || p.Status_Rating == Status_Rating.Учтен)
                        list.Add(p.ID, new string[] { NullConvertor.DTtoSTR(p.Date_Rating),
                                                  p.Value_Rating.ToString(),
                                                  p.Status_Rating.ToString(),
                                                  p.Num_Dog,
                                                  NullConvertor.DTtoSTR(p.Date_Dog),
                                                  p.Kn_Obj,
                                                  p.Adr_Obj}, p);
                }
                lstStrax.FillData(list, -1);
                // Sorts descending on the first column, the rating date, once the rows are filled.
                lstStrax.dataGrid.Sort(lstStrax.dataGrid.Columns[0], System.ComponentModel.ListSortDirection.Descending);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
                // The plain "0" here differs from the "0.0" format used when a subject is loaded.
                lbRating.Text = "0";
            }
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {

        }

        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Details are shown only when there is both a selected row and a tag on it.
            bool bEvent = false;
            if (current != null)
                if (current.Tag != null)
                    bEvent = true;

            if (bEvent)
            {
                objSUBJECT_RATING data = current.Tag as objSUBJECT_RATING;

                ucKn.ucTextValue = data.Kn_Obj;
                ucRekIn.ucTextValue = data.Num_Dog;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(data.Date_Dog);
                ucValue.ucTextValue = data.Value_Rating.ToString();
                ucDescription.ucTextValue = data.Desc_Rating;
                ucAdres.ucTextValue = data.Adr_Obj;
                ucStatus.ucTextValue = data.Status_Rating.ToString();
                ucSender.ucTextValue = data.Sender;
                // Loads the file control for this rating's ID; -1 is passed when nothing is
                // selected.
                ucFileRes.SetFileRating(data.ID);
                ucDateRating.ucTextValue = NullConvertor.DTtoSTR(data.Date_Rating);
            }
            else
            {
                ucKn.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucValue.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                ucAdres.ucTextValue = string.Empty;
                ucStatus.ucTextValue = string.Empty;
                ucSender.ucTextValue = string.Empty;
                ucDateRating.ucTextValue = string.Empty;
                ucFileRes.SetFileRating(-1);
            }
        }        
    }
}
