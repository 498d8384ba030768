/*
 * Both classes build a border_plan element, one under the interact-map-plan 1.0.1 namespace and
 * one under 2.0.1. Each copies every existing file from links into dest under a sequential name
 * pfileDiagramN.ext. For each copied file it appends an attachment_pdf child holding a kind and a
 * name element.
 */
using System;
using System.Xml;
using System.IO;

namespace xmlKP_v7
{
    /// <summary>
    /// Диаграмма земельных участков (разделов, частей), подлежащих включению в карту-план границ
    /// </summary>
    public class eBorderPlan : BaseXML
    {
        /// <summary>
        /// Sets Doc and Node, then walks links in order. Each usable path yields one copied file
        /// and one attachment_pdf child under Node.
        /// </summary>
        public eBorderPlan(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;

            Node = Doc.CreateElement("iMAP1", "border_plan", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // The counter grows only after a successful copy, so numbering has no gaps. For
            // example, links {"a.pdf", "", "b.pdf"} give pfileDiagram1.pdf and pfileDiagram2.pdf.
            int _i = 1;
            foreach (string file in links) {
                // Empty entries and paths that do not exist are skipped without any element and
                // without advancing the counter.
                if (file != string.Empty) {
                    if (File.Exists(file))
                    {
                        XmlNode Node2 = Doc.CreateElement("iMAP1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                        
                        // The extension is the text after the last dot of the last backslash
                        // segment, so "C:\docs\plan.v2.pdf" gives "pdf" and the name
                        // pfileDiagram1.pdf. A name without a dot, such as "scan", yields
                        // "pfileDiagram1.scan".
                        string[] sl = file.Split(new char[] { '\\' });
                        string[] sl2 = sl[sl.Length - 1].Split(new char[] { '.' });
                        string nfile = "pfileDiagram" + _i.ToString() + "." + sl2[sl2.Length - 1];
                        // Overwrite is true, so a repeated run into the same dest replaces earlier
                        // copies with the same number.
                        File.Copy(file, dest + "\\" + nfile, true);

                        // тип документа
                        XmlNode Node1 = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        Node1.InnerText = "01";
                        Node2.AppendChild(Node1);

                        // имя файла
                        Node1 = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        // The recorded name is the relative path under Requests_GZK_Zone, not the
                        // dest path used for the copy.
                        Node1.InnerText = "Requests_GZK_Zone\\" + nfile;
                        Node2.AppendChild(Node1);

                        Node.AppendChild(Node2);

                        _i++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Диаграмма земельных участков (разделов, частей), подлежащих включению в карту-план границ
    /// </summary>
    public class eBorderPlanV2 : BaseXML {
        /// <summary>
        /// Follows the same steps as eBorderPlan. Only border_plan and attachment_pdf use the 2.0.1
        /// namespace, while the DocAtt1 children stay in 1.0.1.
        /// </summary>
        public eBorderPlanV2(XmlDocument doc, string name, string dest, string[] links) {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "border_plan", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            int _i = 1;
            foreach (string file in links) {
                if (file != string.Empty) {
                    if (File.Exists(file)) {
                        XmlNode Node2 = Doc.CreateElement("iMAP1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                        string[] sl = file.Split(new char[] { '\\' });
                        string[] sl2 = sl[sl.Length - 1].Split(new char[] { '.' });
                        string nfile = "pfileDiagram" + _i.ToString() + "." + sl2[sl2.Length - 1];
                        File.Copy(file, dest + "\\" + nfile, true);
                        // тип документа
                        XmlNode Node1 = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        Node1.InnerText = "01";
                        Node2.AppendChild(Node1);
                        // имя файла
                        Node1 = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                        Node1.InnerText = "Requests_GZK_Zone\\" + nfile;
                        Node2.AppendChild(Node1);
                        Node.AppendChild(Node2);
                        _i++;
                    }
                }
            }
        }
    }
}
