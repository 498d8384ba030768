/*
 * Builds two Word documents with the DocX library: a declaration table of one object's data under
 * one of three order captions, and a consent text for the case's customer. Each path resolves the
 * case's document folder, makes sure it exists, creates the file, appends paragraphs in call
 * order, adds the shared signature block, and finally saves and opens the file.
 */
using System;
using System.Drawing;
using System.Linq;
using Novacode;
using kiCommonType;

namespace norviVo
{
    /// <summary>
    /// Печать декларации об объекте недвижимости (по форме приказа № 953, П/0072 или П/0412) и
    /// согласия заказчика на обработку персональных данных. Документ сохраняется в папку
    /// документов дела и открывается.
    /// </summary>
    public class PrintObjDeclaration7
    {
        // Декларация по Приказу П/0072
        public void PrintDekDOCX(ALLObjectInfoItem obj)
        {
            PrintDek(obj, "по Приказу П/0072");
        }

        // Декларация по Приказу № 953 (до 19.06.2022)
        public void PrintDekDOCXOLD(ALLObjectInfoItem obj)
        {
            PrintDek(obj, "по Приказу № 953");
        }

        // Декларация по Приказу П/0412
        public void PrintDekDOCX_0412(ALLObjectInfoItem obj)
        {
            PrintDek(obj, "по Приказу П/0412");
        }

        // Согласие заказчика дела на обработку персональных данных
        public void PrintSoglasDOCX(ALLFileInfoItem file)
        {
            string dir = file.GetDocDir(false);
            ALLDocInfoItem.CheckDirectory(dir);
            // The consent file name is fixed, so each case folder has one consent file path, and
            // the same path is passed to Save.
            DocX document = DocX.Create(dir + @"\Согласие на обработку ПД.docx");
            Text(document, "СОГЛАСИЕ НА ОБРАБОТКУ ПЕРСОНАЛЬНЫХ ДАННЫХ", true, Alignment.center);
            // The customer text comes from Customer and the engineer's name from GetKIFullName for
            // the logged-in user; Alignment.both justifies the paragraph.
            Text(document, "Я, " + Customer(file) + ", в соответствии со статьей 9 Федерального закона от 27.07.2006 № 152-ФЗ " +
                "«О персональных данных» даю согласие кадастровому инженеру " + file.GetKIFullName(MSSQLConnections.LoggedUser.Id) +
                " на обработку моих персональных данных (фамилия, имя, отчество, адрес, реквизиты документа, удостоверяющего личность, " +
                "сведения об объектах недвижимости) в целях выполнения кадастровых работ и подготовки документов для государственного " +
                "кадастрового учета. Согласие действует до его отзыва в письменной форме.", false, Alignment.both);
            Sign(document);
            Save(document, dir + @"\Согласие на обработку ПД.docx");
        }

        private void PrintDek(ALLObjectInfoItem obj, string order)
        {
            string dir = obj.FileParent.GetDocDir(false);
            ALLDocInfoItem.CheckDirectory(dir);
            // The object's Id is part of the name, so several objects of one case get separate
            // files; for example, Id 15 gives "Декларация 15.docx".
            string name = dir + @"\Декларация " + obj.Id.ToString() + ".docx";
            DocX document = DocX.Create(name);
            Text(document, "ДЕКЛАРАЦИЯ ОБ ОБЪЕКТЕ НЕДВИЖИМОСТИ", true, Alignment.center);
            Text(document, "(" + order + ")", false, Alignment.center);
            // Label and value pairs. The floors value adds ", " and oksUnFloors only when that is
            // not empty, so "3" and "1" give "3, 1", while "3" and "" give "3".
            string[,] rows = {
                { "Вид объекта недвижимости", obj.objTypeStr },
                { "Кадастровый номер", obj.oksVellenixlNumber },
                { "Наименование", obj.oksName },
                { "Адрес (местоположение)", obj.oksAddressView },
                { "Площадь, кв. м", obj.oksSquareStr },
                { "Количество этажей, в том числе подземных", obj.oksFloors + (string.IsNullOrEmpty(obj.oksUnFloors) ? "" : ", " + obj.oksUnFloors) },
                { "Год завершения строительства", obj.oksYearBuilt },
                { "Год ввода в эксплуатацию", obj.oksYearUsed },
                { "Материал наружных стен", obj.oksWallOther },
                { "Правообладатель (заказчик)", Customer(obj.FileParent) } };
            Table t = document.AddTable(rows.GetLength(0), 2);
            t.Design = TableDesign.TableGrid;
            // The table has exactly as many rows as the array, so adding a pair adds a row; a null
            // or empty value prints as "-".
            for (int i = 0; i < rows.GetLength(0); i++)
                for (int j = 0; j < 2; j++)
                    t.Rows[i].Cells[j].Paragraphs.First().Append(string.IsNullOrEmpty(rows[i, j]) ? "-" : rows[i, j])
                        .Font(new FontFamily("Times New Roman")).FontSize(12);
            document.InsertTable(t);
            Sign(document);
            Save(document, name);
        }

        // Заказчик дела: физическое лицо (тип 1) или юридическое
        private string Customer(ALLFileInfoItem file)
        {
            itSubjectItem subj = itSubjectItem.GetSubject(file.flCustomerId);
            // Customer type Fiz selects descTitulFiz, and any other type value falls to
            // descTitulUr.
            return file.dpFileCustomerType == (int)dpCustomerTypes.Fiz ? subj.descTitulFiz : subj.descTitulUr;
        }

        private void Text(DocX document, string text, bool bold, Alignment align)
        {
            // InsertParagraph appends at the end of the document, so the order of Text calls is
            // the order of the printed paragraphs.
            Paragraph p = document.InsertParagraph(text).Font(new FontFamily("Times New Roman")).FontSize(12);
            if (bold) p.Bold();
            p.Alignment = align;
        }

        private void Sign(DocX document)
        {
            Text(document, "", false, Alignment.left);
            Text(document, "_____________________ / _____________________ /        «____» _______________ 20___ г.", false, Alignment.left);
            Text(document, "          (подпись)                         (Ф.И.О.)", false, Alignment.left);
        }

        private void Save(DocX document, string name)
        {
            // Save writes to the path given at DocX.Create, and Process.Start then opens that file
            // with the program associated with .docx, so name must be that same path.
            document.Save();
            System.Diagnostics.Process.Start(name);
        }
    }
}
