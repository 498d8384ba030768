using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;

namespace soltaRix
{
    /// <summary>
    /// Реестр стажеров в отдельном окне
    /// </summary>
    public class frmStag : Form
    {
        private stMain stMain1;

        public frmStag()
        {
            stMain1 = new stMain { Dock = DockStyle.Fill };
            Controls.Add(stMain1);
            Size = new Size(1200, 760);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Реестр стажеров";
        }

        public void InitData(objUserItem user, bool menuview)
        {
            stMain1.SetUser(user, menuview);
        }
    }

    /// <summary>
    /// QR-код ссылки (ZXing.Net)
    /// </summary>
    public class frmQR : Form
    {
        private PictureBox pbQR;
        private Button btnSave;

        public frmQR()
        {
            pbQR = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            btnSave = new Button { Text = "Сохранить", Dock = DockStyle.Bottom, Height = 30 };
            btnSave.Click += btnSave_Click;
            Controls.Add(pbQR);
            Controls.Add(btnSave);
            ClientSize = new Size(360, 390);
            StartPosition = FormStartPosition.CenterParent;
            Text = "QR-код";
        }

        public void InitData(string text)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions { Width = 340, Height = 340, CharacterSet = "UTF-8" }
            };
            pbQR.Image = writer.Write(text);
            Text = "QR-код: " + text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PNG|*.png", FileName = "QR.png" };
            if (sfd.ShowDialog() == DialogResult.OK) pbQR.Image.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
        }
    }
}
