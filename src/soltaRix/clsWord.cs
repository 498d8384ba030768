/*
 * Fills bookmarks in an existing .docx file using the Open XML SDK. Every bookmark call opens,
 * edits and saves the file, and nothing is held open between calls. OpenWordFile only records the
 * path and whether to show the document. It must be called first, otherwise the bookmark calls
 * have no file path. CloseFile then launches the finished file in its default program if it was
 * opened as visible.
 */
using System;
using System.Diagnostics;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace soltaRix
{
    /// <summary>
    /// Заполнение закладок шаблона Word (.docx): текст пишется в файл сразу, документ
    /// показывается программой по умолчанию.
    /// </summary>
    public class clsWord
    {
        /// <summary>Окно документа</summary>
        public class WordWindow
        {
            internal string File;
            bool visible;

            public bool Visible
            {
                get { return visible; }
                set
                {
                    visible = value;
                    // Each time Visible is set to true while a file path is known, the associated
                    // program is started again. Errors from launching it are swallowed.
                    if (value && File != null)
                    {
                        try { Process.Start(new ProcessStartInfo(File) { UseShellExecute = true }); }
                        catch (Exception) { }
                    }
                }
            }
        }

        private string _file = null;
        private bool _visible = false;
        public WordWindow WordApp = new WordWindow();

        /// <summary>
        /// Открывает документ; visible - показать его по закрытии
        /// </summary>
        public void OpenWordFile(string file, bool visible)
        {
            _file = file;
            _visible = visible;
            WordApp.File = file;
        }

        public void OpenWordFile2(string file, bool visible)
        {
            OpenWordFile(file, visible);
        }

        /// <summary>
        /// Вставляет текст в место закладки
        /// </summary>
        public void SetBookMarkTextE(string bookmark, string text, bool bold, bool italic, bool underline)
        {
            SetBookMark(bookmark, text, bold, italic, underline, false);
        }

        /// <summary>
        /// Заменяет текст закладки
        /// </summary>
        public void SetBookMarkTextEX(string bookmark, string text, bool bold, bool italic, bool underline)
        {
            SetBookMark(bookmark, text, bold, italic, underline, true);
        }

        private void SetBookMark(string bookmark, string text, bool bold, bool italic, bool underline, bool replace)
        {
            // The file is opened for writing on every call, so it must not be locked by another
            // program at that moment.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(_file, true))
            {
                // Only the first bookmark with this name is used. If no bookmark has the name, the
                // call returns without changing the file.
                W.BookmarkStart start = doc.MainDocumentPart.Document.Descendants<W.BookmarkStart>().FirstOrDefault(b => b.Name == bookmark);
                if (start == null) return;
                if (replace)
                {
                    W.BookmarkEnd end = doc.MainDocumentPart.Document.Descendants<W.BookmarkEnd>().FirstOrDefault(b => b.Id == start.Id);
                    // Old text is removed only when the start and end markers share a parent, such
                    // as a bookmark inside one paragraph. Only the Run siblings between the
                    // markers are removed, and other elements stay. In every other case the new
                    // text is simply inserted.
                    if (end != null && end.Parent == start.Parent)
                        foreach (W.Run r in start.ElementsAfter().TakeWhile(e => e != end).OfType<W.Run>().ToList()) r.Remove();
                }
                W.RunProperties rp = new W.RunProperties();
                if (bold) rp.Append(new W.Bold());
                if (italic) rp.Append(new W.Italic());
                if (underline) rp.Append(new W.Underline { Val = W.UnderlineValues.Single });
                // Preserving spaces keeps any leading and trailing spaces in the text, which Word
                // would otherwise drop.
                W.Run run = new W.Run(rp, new W.Text(text ?? string.Empty) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
                // Each new run goes directly after the bookmark start, so repeated inserts at one
                // bookmark come out newest first. For example, inserting "A" and then "B" gives
                // "BA".
                start.InsertAfterSelf(run);
                doc.MainDocumentPart.Document.Save();
            }
        }

        /// <summary>
        /// Закрывает документ и показывает его, если он открыт видимым
        /// </summary>
        public void CloseFile(bool save, bool quit)
        {
            // All changes are already saved to disk by the bookmark calls; this call only shows
            // the file when it was opened as visible.
            if (_visible) WordApp.Visible = true;
        }
    }
}
