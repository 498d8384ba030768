/*
 * Builds the client block of two XML request layouts from name, signing-date and attorney-document
 * data. eClient5 writes namespaced elements, and eClient6 writes unqualified elements with a Date
 * attribute. Each class has one constructor for an individual and one for an organization acting
 * through a representative. Every constructor sets the inherited Doc and Node and builds a subtree
 * rooted at Node, but does not insert Node into Doc itself. The organization constructors also
 * look up the attorney document and copy its scan into dest.
 */
using System;
using System.Linq;
using System.Xml;
using kiCommonType;

namespace xmlKP_v6
{
  /// <summary>
  /// Children appear in the order they are appended: date_signing first, then the client details.
  /// </summary>
  public class eClient5 : BaseXML
  {
    /// <summary>
    /// Individual form: client holds date_signing and then information_client/individual with
    /// surname, name and an optional patronymic.
    /// </summary>
    public eClient5(System.Xml.XmlDocument doc, string f, string i, string o, DateTime dateend)
    {
      Doc = doc;
      Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      XmlNode xn11 = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      // The hyphens are literal in this custom format, so the text is year-month-day with
      // zero-padded month and day.
      xn11.InnerText = dateend.ToString("yyyy-MM-dd");
      Node.AppendChild(xn11);

      XmlNode xn1 = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      XmlNode xn11m1 = Doc.CreateElement("iMAP1", "individual", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

      // Name parts use the separate Fio namespace with prefix Fio1, while their containers stay in
      // iMAP1.
      XmlNode xn111 = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
      xn111.InnerText = f;
      XmlNode xn112 = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
      xn112.InnerText = i;
      XmlNode xn113 = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
      xn113.InnerText = o;
      xn11m1.AppendChild(xn111);
      xn11m1.AppendChild(xn112);
      // When o is the empty string the patronymic element is built but never attached, so it does
      // not appear in the output.
      if (o != String.Empty) xn11m1.AppendChild(xn113);
      xn1.AppendChild(xn11m1);

      Node.AppendChild(xn1);
    }

    /// <summary>
    /// Organization form: orgif chooses government_entity over resident as the wrapper. The wrapper
    /// holds the name, the authorized representative and, when the document lookup succeeds, the
    /// attorney document with its attachment. link is the source file path and dest the folder the
    /// file is copied into.
    /// </summary>
    public eClient5(System.Xml.XmlDocument doc, string name, string f, string i, string o, System.DateTime dateend,
                   bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
    {
      Doc = doc;
      Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      XmlNode xn11 = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      xn11.InnerText = dateend.ToString("yyyy-MM-dd");
      Node.AppendChild(xn11);

      string org = "resident";
      if (orgif) org = "government_entity";
      XmlNode xn1 = Doc.CreateElement("iMAP1", org, "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      XmlNode xn12 = Doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      xn12.InnerText = name;
      xn1.AppendChild(xn12);

      XmlNode xn13 = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      XmlNode xn13m1 = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

      // The representative's fio follows the same optional-patronymic rule as the individual
      // constructor.
      XmlNode xn13m1m1 = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

      XmlNode xn13m1m1m1 = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
      xn13m1m1m1.InnerText = f;
      XmlNode xn13m1m1m2 = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
      xn13m1m1m2.InnerText = i;
      XmlNode xn13m1m1m3 = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
      xn13m1m1m3.InnerText = o;
      xn13m1m1.AppendChild(xn13m1m1m1);
      xn13m1m1.AppendChild(xn13m1m1m2);
      if (o != String.Empty) xn13m1m1.AppendChild(xn13m1m1m3);
      xn13m1.AppendChild(xn13m1m1);

      // appointment comes after fio inside representative; eClient6 writes the same data in the
      // opposite order.
      XmlNode xn13m12 = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      xn13m12.InnerText = dolg;
      xn13m1.AppendChild(xn13m12);

      xn13.AppendChild(xn13m1);

      // A null lookup result skips attorney_document entirely, leaving authorized_representative
      // with only the representative.
      ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(file, iddoc);
      if (docInfo != null)
      {
        XmlNode xn13m2 = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
        XmlNode xn13m2m1 = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

        XmlNode xn13m2m1m1 = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        xn13m2m1m1.InnerText = docInfo.dpDocTypeCODE;
        xn13m2m1.AppendChild(xn13m2m1m1);

        XmlNode xn13m2m1m2 = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        xn13m2m1m2.InnerText = docInfo.doDocName;
        xn13m2m1.AppendChild(xn13m2m1m2);

        XmlNode xn13m2m1m3 = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        xn13m2m1m3.InnerText = docInfo.doDocSeries;
        // Series is attached only when it is neither empty nor null; the other requisites are
        // attached whatever their values.
        if (docInfo.doDocSeries != string.Empty & docInfo.doDocSeries != null)
          xn13m2m1.AppendChild(xn13m2m1m3);

        XmlNode xn13m2m1m4 = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        xn13m2m1m4.InnerText = docInfo.doDocNum;
        xn13m2m1.AppendChild(xn13m2m1m4);

        XmlNode xn13m2m1m5 = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        xn13m2m1m5.InnerText = docInfo.doDocDate.ToString("yyyy-MM-dd");
        xn13m2m1.AppendChild(xn13m2m1m5);

        XmlNode xn13m2m1m6 = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        xn13m2m1m6.InnerText = docInfo.doIssueOrgName;
        xn13m2m1.AppendChild(xn13m2m1m6);

        xn13m2.AppendChild(xn13m2m1);

        // attachment_pdf is attached to attorney_document even when link does not exist, and it
        // then stays empty, without kind or name.
        XmlNode xn13m2m2 = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
        if (System.IO.File.Exists(link))
        {
          // The file name is the text after the last backslash, and the extension is the text
          // after its last dot. For link C:\docs\scan.pdf and Id 42 the default name is
          // pfile42.pdf.
          string[] s = link.Split('\\');
          string[] s1 = s[s.Length - 1].Split('.');

          string f1 = "pfile" + docInfo.Id.ToString() + "." + s1[s1.Length - 1];

          // Without doECP the source name is kept (scan.pdf) and a .sig file beside the source is
          // carried along. With doECP the pfile name is used and no .sig is copied.
          if (!docInfo.doECP)
          {
            f1 = s[s.Length - 1];
            // If dest already holds a file with different bytes under that name, the copy is named
            // pfile42_scan.pdf instead of overwriting it. An identical file keeps the original
            // name and is reused.
            if (System.IO.File.Exists(dest + "\\" + f1) && !System.IO.File.ReadAllBytes(dest + "\\" + f1).SequenceEqual(System.IO.File.ReadAllBytes(link))) f1 = "pfile" + docInfo.Id.ToString() + "_" + f1;

            if (System.IO.File.Exists(link + ".sig"))
            {
              if (!System.IO.File.Exists(dest + "\\" + f1 + ".sig"))
                System.IO.File.Copy(link + ".sig", dest + "\\" + f1 + ".sig", true);
            };
          };

          // The main file is copied only when dest lacks that name, so an existing file is reused;
          // in the doECP case its content is not compared.
          if (!System.IO.File.Exists(dest + "\\" + f1)) System.IO.File.Copy(link, dest + "\\" + f1, true);

          XmlNode xn13m2m21 = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
          xn13m2m21.InnerText = "01";
          xn13m2m2.AppendChild(xn13m2m21);

          XmlNode xn13m2m22 = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
          // The name recorded in the XML is f1 under the fixed Requests_GZK_Zone prefix, not the
          // dest path the file was copied to.
          xn13m2m22.InnerText = "Requests_GZK_Zone\\" + f1;
          xn13m2m2.AppendChild(xn13m2m22);
        }
        xn13m2.AppendChild(xn13m2m2);

        xn13.AppendChild(xn13m2);
      }

      xn1.AppendChild(xn13);

      Node.AppendChild(xn1);
    }
  }

  /// <summary>
  /// Same client data as eClient5 in the other layout: containers have no namespace, only the name
  /// parts use the tns commons namespace, and the signing date is a Date attribute.
  /// </summary>
  public class eClient6 : BaseXML
  {
    public eClient6(System.Xml.XmlDocument doc, string f, string i, string o, DateTime dateend)
    {
      Doc = doc;
      Node = Doc.CreateElement("Client");
      AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

      XmlNode xn11m1 = Doc.CreateElement("Person");

      XmlNode xn111 = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
      xn111.InnerText = f;
      XmlNode xn112 = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
      xn112.InnerText = i;
      XmlNode xn113 = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
      xn113.InnerText = o;
      xn11m1.AppendChild(xn111);
      xn11m1.AppendChild(xn112);
      if (o != String.Empty) xn11m1.AppendChild(xn113);
      Node.AppendChild(xn11m1);
    }

    /// <summary>
    /// orgif picks Governance over Organization. The agent's name parts sit directly in Agent after
    /// Appointment, with no fio wrapper.
    /// </summary>
    public eClient6(System.Xml.XmlDocument doc, string name, string f, string i, string o, System.DateTime dateend,
                   bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
    {
      Doc = doc;
      Node = Doc.CreateElement("Client");
      AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);

      string org = "Organization";
      if (orgif) org = "Governance";

      XmlNode xn1 = Doc.CreateElement(org);

      XmlNode xn12 = Doc.CreateElement("Name");
      xn12.InnerText = name;
      xn1.AppendChild(xn12);

      XmlNode xn13 = Doc.CreateElement("Agent");

      XmlNode xn13m2 = Doc.CreateElement("Appointment");
      xn13m2.InnerText = dolg;
      xn13.AppendChild(xn13m2);

      XmlNode xn13m1m1m1 = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
      xn13m1m1m1.InnerText = f;
      XmlNode xn13m1m1m2 = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
      xn13m1m1m2.InnerText = i;
      XmlNode xn13m1m1m3 = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
      xn13m1m1m3.InnerText = o;
      xn13.AppendChild(xn13m1m1m1);
      xn13.AppendChild(xn13m1m1m2);
      if (o != String.Empty) xn13.AppendChild(xn13m1m1m3);

      // A null lookup again drops the attorney document entirely; here the Docl5 requisites sit
      // directly in AttorneyDocument.
      ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(file, iddoc);
      if (docInfo != null)
      {
        XmlNode xn13m2m1 = Doc.CreateElement("AttorneyDocument");

        XmlNode xn13m2m1m1 = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        xn13m2m1m1.InnerText = docInfo.dpDocTypeCODE;
        xn13m2m1.AppendChild(xn13m2m1m1);

        XmlNode xn13m2m1m2 = Doc.CreateElement("Docl5", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        xn13m2m1m2.InnerText = docInfo.doDocName;
        xn13m2m1.AppendChild(xn13m2m1m2);

        XmlNode xn13m2m1m3 = Doc.CreateElement("Docl5", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        xn13m2m1m3.InnerText = docInfo.doDocSeries;
        if (docInfo.doDocSeries != string.Empty & docInfo.doDocSeries != null)
          xn13m2m1.AppendChild(xn13m2m1m3);

        XmlNode xn13m2m1m4 = Doc.CreateElement("Docl5", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        xn13m2m1m4.InnerText = docInfo.doDocNum;
        xn13m2m1.AppendChild(xn13m2m1m4);

        XmlNode xn13m2m1m5 = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        xn13m2m1m5.InnerText = docInfo.doDocDate.ToString("yyyy-MM-dd");
        xn13m2m1.AppendChild(xn13m2m1m5);

        XmlNode xn13m2m1m6 = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        xn13m2m1m6.InnerText = docInfo.doIssueOrgName;
        xn13m2m1.AppendChild(xn13m2m1m6);

        // Unlike in eClient5, AppliedFile is attached only inside the existence check, so a
        // missing link leaves AttorneyDocument without it. The naming and copying into dest match
        // eClient5 step for step.
        XmlNode xn13m2m2 = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
        if (System.IO.File.Exists(link))
        {
          string[] s = link.Split('\\');
          string[] s1 = s[s.Length - 1].Split('.');

          string f1 = "pfile" + docInfo.Id.ToString() + "." + s1[s1.Length - 1];

          if (!docInfo.doECP)
          {
            f1 = s[s.Length - 1];
            if (System.IO.File.Exists(dest + "\\" + f1) && !System.IO.File.ReadAllBytes(dest + "\\" + f1).SequenceEqual(System.IO.File.ReadAllBytes(link))) f1 = "pfile" + docInfo.Id.ToString() + "_" + f1;

            if (System.IO.File.Exists(link + ".sig"))
            {
              if (!System.IO.File.Exists(dest + "\\" + f1 + ".sig"))
                System.IO.File.Copy(link + ".sig", dest + "\\" + f1 + ".sig", true);
            };
          };

          if (!System.IO.File.Exists(dest + "\\" + f1)) System.IO.File.Copy(link, dest + "\\" + f1, true);

          // The file kind and path go into attributes here instead of child elements.
          AddAttribute(Doc, xn13m2m2, "Kind", "01", false);
          AddAttribute(Doc, xn13m2m2, "Name", "Requests_GZK_Zone\\" + f1, false);

          if (link != string.Empty)
            xn13m2m1.AppendChild(xn13m2m2);
        }
        xn13.AppendChild(xn13m2m1);
      }

      xn1.AppendChild(xn13);

      Node.AppendChild(xn1);
    }
  }

}
