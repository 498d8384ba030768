using System;
using System.Windows.Forms;

namespace norviVo
{
    /// <summary>
    /// Окно просмотра HTML-страницы шириной листа A4 (96 точек на дюйм): по нему HTMLFile
    /// меряет высоту таблицы, чтобы разбить ее на страницы.
    /// </summary>
    public class PreviewHTML : Form
    {
        private WebBrowser webBrowser;

        public PreviewHTML()
        {
            ClientSize = new System.Drawing.Size(794, 1123);
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.ScriptErrorsSuppressed = true;
            Controls.Add(webBrowser);
        }

        /// <summary>
        /// Высота первой таблицы страницы в точках. Ждет загрузки не дольше 10 секунд; без
        /// загруженной страницы (или без таблицы) возвращает 0.
        /// </summary>
        public int HeightTable(string aFileName)
        {
            webBrowser.Navigate(aFileName);
            DateTime start = DateTime.Now;
            while (webBrowser.ReadyState != WebBrowserReadyState.Complete && (DateTime.Now - start).TotalSeconds < 10)
                Application.DoEvents();
            if (webBrowser.Document == null) return 0;
            HtmlElementCollection tables = webBrowser.Document.GetElementsByTagName("table");
            return tables.Count > 0 ? tables[0].OffsetRectangle.Height : 0;
        }
    }
}
