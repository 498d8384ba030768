/*
 * Three panels for the registry card. The first shows a member's main details and has an edit
 * button, the second shows a trainee's details, and the third holds an editable note for a member.
 * Each panel is filled by InitData, which clears every field when given null, and gated by
 * SetEnable. The member panel's button opens frmEditLK and, unless the form reports exit, redraws
 * itself and the linked ucContactPerson. The note panel loads through objSUBJECT_DESC.GetDesc and,
 * on save, adds a note or updates the existing one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Основные сведения члена СРО в карточке реестра
    /// </summary>
    public class ucAppraiserInfo : UserControl
    {
        /// <summary>
        /// Value labels created in the constructor and stacked under btnEdit by the Label helper.
        /// </summary>
        private alvaVel.ucLabel lbFIO;
        private alvaVel.ucLabel lbReestr;
        private alvaVel.ucLabel lbStatus;
        private alvaVel.ucLabel lbProtokol;
        private alvaVel.ucLabel lbAttestat;
        private alvaVel.ucLabel lbRos;
        private alvaVel.ucLabel lbFilial;
        private alvaVel.ucLabel lbRating;
        private Button btnEdit;
        /// <summary>
        /// Set only by InitData; null until then, which keeps the edit button disabled and makes
        /// the click handler return at once.
        /// </summary>
        private objSUBJECT current = null;
        /// <summary>
        /// Optional panel that is redrawn after an edit; it is set only by the two-argument
        /// InitData, and the one-argument InitData leaves it as it is.
        /// </summary>
        private ucContactPerson contact = null;

        public ucAppraiserInfo()
        {
            // Starts disabled; SetEnable and InitData decide later whether it may be used.
            btnEdit = new Button { Text = "Изменить сведения", Dock = DockStyle.Top, Height = 26, Enabled = false };
            btnEdit.Click += btnEdit_Click;
            Controls.Add(btnEdit);
            lbFIO = Label("ФИО");
            lbReestr = Label("Номер в реестре");
            lbStatus = Label("Статус");
            lbProtokol = Label("Протокол о приеме");
            lbAttestat = Label("Аттестат");
            lbRos = Label("Номер в Росреестре");
            lbFilial = Label("Филиал");
            lbRating = Label("Рейтинг");
            Size = new Size(600, 230);
        }

        /// <summary>
        /// Top-docked controls are laid out from the back of the z-order. Because BringToFront puts
        /// each new label in front, the labels stack under btnEdit in the order they are created,
        /// FIO first and Rating last.
        /// </summary>
        private alvaVel.ucLabel Label(string caption)
        {
            alvaVel.ucLabel l = new alvaVel.ucLabel { Dock = DockStyle.Top, Height = 24, ucTextLabel = caption, ucWidthLabel = 150 };
            Controls.Add(l);
            l.BringToFront();
            return l;
        }

        /// <summary>
        /// The permission is stored in btnEdit.Tag so that InitData can apply it again whenever the
        /// subject changes. The button is enabled only when a subject is also loaded.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            btnEdit.Enabled = bEnable && current != null;
            btnEdit.Tag = bEnable;
        }

        public void InitData(objSUBJECT cur)
        {
            current = cur;
            lbFIO.ucTextValue = cur == null ? string.Empty : cur.ToString(false);
            lbReestr.ucTextValue = cur == null ? string.Empty : cur.Num_reestr + " от " + NullConvertor.DTtoSTR(cur.Date_reestr);
            lbStatus.ucTextValue = cur == null ? string.Empty : objSUBJECT.GetStatus(cur.TypeSubject);
            lbProtokol.ucTextValue = cur == null ? string.Empty : cur.Num_protokol + " от " + NullConvertor.DTtoSTR(cur.Date_protokol);
            lbAttestat.ucTextValue = cur == null ? string.Empty : cur.Num_spravka + " от " + NullConvertor.DTtoSTR(cur.Date_spravka);
            lbRos.ucTextValue = cur == null ? string.Empty : cur.Num_Ros;
            // The branch lookup runs only when a subject is given; an unknown branch leaves the
            // label empty rather than failing.
            objFILIAL f = cur == null ? null : objFILIAL.GetFilial(cur.ID_FILIAL);
            lbFilial.ucTextValue = f == null ? string.Empty : f.Name_filial;
            // Two fixed decimals in the current culture, so a rating of 4.5 shows as 4.50 with the
            // local decimal separator.
            lbRating.ucTextValue = cur == null ? string.Empty : cur.Rating.ToString("0.00");
            // Tag stays null until SetEnable has run, so before that the button remains disabled
            // even with a subject loaded.
            btnEdit.Enabled = cur != null && btnEdit.Tag is bool && (bool)btnEdit.Tag;
        }

        /// <summary>
        /// contactPerson обновляется после изменения сведений
        /// </summary>
        public void InitData(objSUBJECT cur, ucContactPerson contactPerson)
        {
            contact = contactPerson;
            InitData(cur);
        }

        /// <summary>
        /// The same current object is handed to the form and then redrawn. When frm.exit is true,
        /// nothing is reloaded.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (current == null) return;
            frmEditLK frm = new frmEditLK(current);
            frm.ShowDialog();
            if (!frm.exit)
            {
                InitData(current);
                if (contact != null) contact.InitData(current);
            }
        }
    }

    /// <summary>
    /// Основные сведения стажера
    /// </summary>
    public class stAppraiserInfo : UserControl
    {
        private alvaVel.ucLabel lbFIO;
        private alvaVel.ucLabel lbReestr;
        private alvaVel.ucLabel lbProtokol;
        private alvaVel.ucLabel lbPeriod;
        private alvaVel.ucLabel lbState;
        private alvaVel.ucLabel lbFilial;

        /// <summary>
        /// Trainee details are read-only here; the panel has no edit button, and SetEnable only
        /// toggles the whole control.
        /// </summary>
        public stAppraiserInfo()
        {
            lbFIO = Label("ФИО");
            lbReestr = Label("Номер в реестре");
            lbProtokol = Label("Протокол");
            lbPeriod = Label("Стажировка");
            lbState = Label("Состояние");
            lbFilial = Label("Филиал");
            Size = new Size(600, 160);
        }

        private alvaVel.ucLabel Label(string caption)
        {
            alvaVel.ucLabel l = new alvaVel.ucLabel { Dock = DockStyle.Top, Height = 24, ucTextLabel = caption, ucWidthLabel = 150 };
            Controls.Add(l);
            l.BringToFront();
            return l;
        }

        public void SetEnable(bool bEnable)
        {
            Enabled = bEnable;
        }

        public void InitData(stSUBJECT cur)
        {
            lbFIO.ucTextValue = cur == null ? string.Empty : cur.ToString(false);
            lbReestr.ucTextValue = cur == null ? string.Empty : cur.Num_reestr + " от " + NullConvertor.DTtoSTR(cur.Date_reestr);
            lbProtokol.ucTextValue = cur == null ? string.Empty : cur.Num_protokol + " от " + NullConvertor.DTtoSTR(cur.Date_protokol);
            // The period is the start date, a dash, the end date and then Srok_st, so a missing
            // end date still leaves the dash and the term text.
            lbPeriod.ucTextValue = cur == null ? string.Empty : NullConvertor.DTtoSTR(cur.Date_input) + " - " + NullConvertor.DTtoSTR(cur.Date_output) + " " + cur.Srok_st;
            lbState.ucTextValue = cur == null ? string.Empty : stSUBJECT.GetState(cur.State_st);
            objFILIAL f = cur == null ? null : objFILIAL.GetFilial(cur.ID_FILIAL);
            lbFilial.ucTextValue = f == null ? string.Empty : f.Name_filial;
        }
    }

    /// <summary>
    /// Примечание к члену СРО
    /// </summary>
    public class ucDesc : UserControl
    {
        private TextBox tbDesc;
        private Button btnSave;
        private objSUBJECT current = null;
        /// <summary>
        /// Editing right set by SetEnable; the TextChanged handler reads it to decide whether Save
        /// may be enabled.
        /// </summary>
        private bool bEdit = false;

        public ucDesc()
        {
            tbDesc = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            btnSave = new Button { Text = "Сохранить", Dock = DockStyle.Bottom, Height = 26, Enabled = false };
            btnSave.Click += btnSave_Click;
            // Any text change, including one made by InitData, can enable Save when editing is
            // allowed and a subject is loaded.
            tbDesc.TextChanged += (s, e) => btnSave.Enabled = bEdit && current != null;
            Controls.Add(tbDesc);
            Controls.Add(btnSave);
        }

        public void SetEnable(bool bEnable)
        {
            bEdit = bEnable;
            // ReadOnly stops typing but keeps the note selectable and scrollable.
            tbDesc.ReadOnly = !bEnable;
        }

        public void InitData(objSUBJECT cur)
        {
            current = cur;
            objSUBJECT_DESC d = cur == null ? null : objSUBJECT_DESC.GetDesc(cur.ID);
            tbDesc.Text = d == null ? string.Empty : d.DESC;
            // Resets the button after setting the text, because setting Text fires TextChanged and
            // would otherwise leave Save enabled with nothing changed.
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Looks the note up again at save time to choose between adding a new note and updating
        /// the existing one. The button is enabled only while a subject is loaded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            objSUBJECT_DESC d = objSUBJECT_DESC.GetDesc(current.ID);
            if (d == null) objSUBJECT_DESC.Add(current.ID, tbDesc.Text);
            else d.Update(tbDesc.Text);
            btnSave.Enabled = false;
        }
    }
}
