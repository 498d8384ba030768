/*
 * Collects the data of one newly formed parcel for each selected object into a NewZuData_NMP, then
 * renders it as HTML or writes it into the given DOCX document. For every object it fills tables
 * of boundary points, boundary segments, parts with their points, reallocations, part areas and
 * neighbours. It also sets single fields such as numbers, address, category, use, area and size
 * limits. Most tables get a single dash row when nothing was added; the shared av_ref flag tracks
 * this and is reset before each table. The generic type parameter only chooses the output path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Novacode;

namespace norviVo
{
  /// <summary>
///Класс вывода текстового отчета в DOCX формате.
///</summary>
///
public partial class PrintDOCXParcel9
  {

    /// <summary>
    /// Returns the HTML result when T is named HTMLFile; otherwise it writes into document and
    /// returns true, boxed and cast to T. FistPageNum becomes the page number of the collected
    /// data, and markbeg and markend are passed on unchanged to the DOCX writer.
    /// </summary>
    public T DOCX_PrintNewZuDataMP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
{
var ZuNewData = new NewZuData_NMP();
 var av_ref = false;
// RAddress and RHomenote serve only as out targets for the address lookups further down.
var RAddress = default(string);
var RHomenote = default(string);
foreach (var wk_1 in arrObjSel)
{
var w =
aldeLia.geomPointItem.GetObjectPoints(wk_1.Id, true);
var x =
kiCommonType.geomSegmentItem.GetObjectSegments(wk_1.Id, true);
var y = wk_1.GetPartList();

//Образуемые участки
var ZuNew =
new ZU_NMP();


ZuNew.KN_ZON = String.Empty;
ZuNew.KN_SK = String.Empty;
av_ref = false;
 



var PointCounter = 0;
// Holds the row of the first point of the current ring, so that it can be written again when a
// boundary point closes the ring.
var PointZu = new string[6];
var av_first = true;





var clist2 =
kiCommonType.geomContourItem.GetContourList(
  wk_1.Id, kiCommonType.geomContourTypeObject.enZuNew, wk_1.zuVellenixlNumber);
foreach (var vcontourItem in clist2)
{
ZuNew.KN_ZON = vcontourItem.cnNumZone;
ZuNew.KN_SK = vcontourItem.cnSystemCoordinat;
// With several contours, each contour starts with a header row holding its number and a '$' marker
// in the second column.
if (clist2.Length > 1) ZuNew.PointListM6.AddRow(vcontourItem.cnNumberViewParcel, "$","", "", "", "");
PointCounter = 0;
foreach (var wkk_1 in vcontourItem.Points)
{
if (av_first)
{
// _mp.XY swaps the coordinate columns so that Y comes before X; the same switch applies to every
// point row below.
if (!_mp.XY)
{
PointZu = new[]

{GetNumIsx(wkk_1.pntNumView,wkk_1.pntUtPointId,_project.File.Id), wkk_1.pntX.ToString("0.00"), wkk_1.pntY.ToString("0.00"), RT(wkk_1.pntMethodText), RT(wkk_1.pntFormula), RT(
  wkk_1.pntKindText)};


}
else
{
PointZu = new[]

{GetNumIsx(wkk_1.pntNumView,wkk_1.pntUtPointId,_project.File.Id), wkk_1.pntY.ToString("0.00"), wkk_1.pntX.ToString("0.00"), RT(wkk_1.pntMethodText), RT(wkk_1.pntFormula), RT(
  wkk_1.pntKindText)};
}

av_first = false;
}

PointCounter = PointCounter + 1;
if (!_mp.XY)
{
ZuNew.PointListM6.AddRow(GetNumIsx(wkk_1.pntNumView,wkk_1.pntUtPointId,_project.File.Id), wkk_1.pntX.ToString("0.00"), wkk_1.pntY.ToString("0.00"), RT(wkk_1.pntMethodText), RT(
  wkk_1.pntFormula), RT(wkk_1.pntKindText));
}
else
{
ZuNew.PointListM6.AddRow(GetNumIsx(wkk_1.pntNumView,wkk_1.pntUtPointId,_project.File.Id), wkk_1.pntY.ToString("0.00"), wkk_1.pntX.ToString("0.00"), RT(wkk_1.pntMethodText), RT(
  wkk_1.pntFormula), RT(wkk_1.pntKindText));
}
av_ref = true;

// A point flagged enPartBound ends a ring: the saved first point is repeated to close it, and a
// '$' separator row follows unless this was the contour's last point. av_first then makes the next
// point start a new ring. Example: points 1,2,3 with 3 flagged, then 4,5, give rows 1,2,3,1,
// separator, 4,5.
if ((wkk_1.pntStatus & kiCommonType.geomPointStatus.enPartBound) == kiCommonType.geomPointStatus.enPartBound)
{
ZuNew.PointListM6.AddRow(PointZu);
if (PointCounter < vcontourItem.Points.Length) ZuNew.PointListM6.AddRow("","$", "", "", "", "");
av_first = true;
}
}
}
// A single dash row stands for a parcel whose contours yielded no points.
if (!av_ref) ZuNew.PointListM6.AddRow("-", "-", "-", "-", "-", "-");
av_ref = false;

var GrCounter = 0;

foreach (var vcontourItemx in clist2)
{
if (clist2.Length > 1) ZuNew.GrList.AddRow(vcontourItemx.cnNumberViewParcel, "$", "", "");
GrCounter = 0;
foreach (var wkk_1x in vcontourItemx.Segments)
{
GrCounter = GrCounter + 1;
ZuNew.GrList.AddRow(GetNumSIsx(wkk_1x.BegNum,w,wkk_1x.segBegPointId,_project.File.Id), GetNumSIsx(wkk_1x.EndNum,w,wkk_1x.segEndPointId,_project.File.Id), wkk_1x.segHzProlozh.ToString("0.00"),
  RT(wkk_1x.segDescr));
av_ref = true;


// Segment rows get only a separator; unlike points, no closing row is repeated. GetNumSIsx
// receives the full point list w to resolve the end numbers.
if ((wkk_1x.BegStatus & kiCommonType.geomPointStatus.enPartBound) == kiCommonType.geomPointStatus.enPartBound)
{
if (GrCounter < vcontourItemx.Segments.Length) ZuNew.GrList.AddRow("", "$", "", "");


}
}


}
if (!av_ref) ZuNew.GrList.AddRow("-", "-", "-", "-");

if (y.Length > 0)
{
foreach (var YY in y)
{
av_ref = false;

var CZU_NMP2K = new CZU_NMP();

// The part number joins the parcel number and the part record with '/', so parcel N with part 2
// gives N/2.
CZU_NMP2K.KN =wk_1.zuVellenixlNumber+"/"+ YY.partNumberRecord;

// Reset to five empty columns, matching the five-column part rows.
PointZu = new[]

{
"", "", "", "", ""};
av_first = true;

PointCounter = 0;

kiCommonType.geomContourItem[] clist2p =
kiCommonType.geomContourItem.GetContourList(YY.Id, kiCommonType.geomContourTypeObject.enPart, YY.partNumberRecord);
foreach (var vcontourItemkk in clist2p)
{
if (clist2p.Length > 1) CZU_NMP2K.GrPartList.AddRow(vcontourItemkk.cnNumberViewParcel , "$", "", "", "");
foreach (var wkk_1xkk in vcontourItemkk.Points)
{
//"Номер точки", "X", "Y", "Mt", "Kind"

if (av_first)
{
if (!_mp.XY)
{
PointZu = new[]

{GetNumIsx(wkk_1xkk.pntNumView,wkk_1xkk.pntUtPointId,_project.File.Id), wkk_1xkk.pntX.ToString("0.00"), wkk_1xkk.pntY.ToString("0.00"), DTN(
  wkk_1xkk.pntError.ToString("0.00")), partkind};


}
else
{
PointZu = new[]

{GetNumIsx(wkk_1xkk.pntNumView,wkk_1xkk.pntUtPointId,_project.File.Id), wkk_1xkk.pntY.ToString("0.00"), wkk_1xkk.pntX.ToString("0.00"), DTN(
  wkk_1xkk.pntError.ToString("0.00")), partkind};
}


av_first = false;
}


if (!_mp.XY)
{
CZU_NMP2K.GrPartList.AddRow(GetNumIsx(wkk_1xkk.pntNumView,wkk_1xkk.pntUtPointId,_project.File.Id), wkk_1xkk.pntX.ToString("0.00"), wkk_1xkk.pntY.ToString("0.00"), DTN(wkk_1xkk.pntError.ToString("0.00")),
  partkind);
}
else
{
CZU_NMP2K.GrPartList.AddRow(GetNumIsx(wkk_1xkk.pntNumView,wkk_1xkk.pntUtPointId,_project.File.Id), wkk_1xkk.pntY.ToString("0.00"), wkk_1xkk.pntX.ToString("0.00"), DTN(wkk_1xkk.pntError.ToString("0.00")),
  partkind);
}
av_ref = true;

// Rings close as for the parcel points, by repeating the first point, but no separator row is
// written.
if ((wkk_1xkk.pntStatus & kiCommonType.geomPointStatus.enPartBound) == kiCommonType.geomPointStatus.enPartBound)
{
CZU_NMP2K.GrPartList.AddRow(PointZu);
av_first = true;
}
}
}
if (!av_ref) CZU_NMP2K.GrPartList.AddRow("-", "-", "-", "-", "-");


ZuNew.lstCZU.Add(CZU_NMP2K);
}
}
else
{
// A parcel without parts still gets one placeholder part whose number and row are dashes.
var CZU_NMP2K = new CZU_NMP();
CZU_NMP2K.KN = "-";
CZU_NMP2K.GrPartList.AddRow("-", "-", "-", "-", "-");
ZuNew.lstCZU.Add(CZU_NMP2K);

}





// Reallocations and the reallocation number are taken from the parcel of this pass.
kiCommonType.ALLReallocation[] WR =
kiCommonType.ALLReallocation.GetList(wk_1);
// For target codes 12 and 60, the parcel's own number is copied into KNREAL.
if ((wk_1.FileParent.flTargetCode == "12") || (wk_1.FileParent.flTargetCode == "60")) ZuNew.KNREAL = wk_1.zuVellenixlNumber;
if (WR != null)
{
// WKCounter numbers reallocation rows consecutively across all reallocations, not per
// reallocation.
var WKCounter = 0;
var anyreal = false;
foreach (var WK in WR)
{
anyreal = true;
var WKNum = WK.Number;
var WKSQ = WK.SQ.ToString();
// Parts is a '|'-separated list of entries, each a name optionally followed by '$' and a state,
// and empty entries are skipped. Example: "A$new|B" gives one row with A and new, and one row with
// B and an empty state.
var WKPart = WK.Parts.Split('|');
var allpartswerreal = false;
foreach (var WKN in WKPart)
{
if (WKN != String.Empty)
{
allpartswerreal = true;
var pp = WKN.Split('$');
var ZUName = pp[0];
var ZUState = String.Empty;
if (pp.Length > 1) ZUState = pp[1];
WKCounter = WKCounter + 1;
ZuNew.RealList.AddRow(WKCounter.ToString(), WKNum, WKSQ, ZUName, ZUState);
}
}

// A reallocation without any non-empty entry still gets one numbered row, with dashes for name and
// state.
if (!allpartswerreal)
{
WKCounter = WKCounter + 1;
ZuNew.RealList.AddRow(WKCounter.ToString(), WKNum, WKSQ, "-", "-");
}
}
if (!anyreal) ZuNew.RealList.AddRow("-", "-", "-", "-", "-");
}
else
{
ZuNew.RealList.AddRow("-", "-", "-", "-", "-");
}
var KNS =
kiCommonType.AllOldNumber.GetOldNumber(wk_1.Id, kiCommonType.ALLICFileType.enFlatKvartOKS);
ZuNew.KNUS1 = "-";
ZuNew.KNUS2 = "-";
ZuNew.KNUS3 = "-";
ZuNew.ZU_DOP = wk_1.zuNoteDop;
ZuNew.ZU_SMEG = "";
var sl = new List<string>();

var clist = kiCommonType.geomContourItem.GetContourList(
  wk_1.Id, kiCommonType.geomContourTypeObject.enZuNew, wk_1.zuVellenixlNumber);

// Land categories are gathered without duplicates, in first-seen order. Contour categories are
// added only for an object whose zuName is enZU or which has several contours.
if ((wk_1.zuName == kiCommonType.ALLZUName.enZU) || (clist.Length > 1))
{
var zuarrgroundsx = wk_1.GrZu;
if (zuarrgroundsx.Length > 0)
{
for (var i = 1; i <= zuarrgroundsx.Length; i++)
{
if (!sl.Contains(zuarrgroundsx[i - 1])) sl.Add(zuarrgroundsx[i - 1]);
}
}
//Контура
foreach (var vcontourItem in clist)
{
var zuarrgrounds = vcontourItem.GrZu;
if (zuarrgrounds.Length > 0)
{
for (var i = 1; i <= zuarrgrounds.Length; i++)
{
if (!sl.Contains(zuarrgrounds[i - 1])) sl.Add(zuarrgrounds[i - 1]);
}
}
}
}
else
{
var zuarrgrounds = wk_1.GrZu;
if (zuarrgrounds.Length > 0)
{
for (var i = 1; i <= zuarrgrounds.Length; i++)
{
if (!sl.Contains(zuarrgrounds[i - 1])) sl.Add(zuarrgrounds[i - 1]);
}
}
}




foreach (var vx in sl)
{
ZuNew.ZU_SMEG = ZuNew.ZU_SMEG + vx + ", ";
}
// Entries are joined with ', ' and the trailing separator is trimmed, so a, b plus contour values
// b, c gives "a, b, c".
ZuNew.ZU_SMEG=ZuNew.ZU_SMEG.TrimEnd(' ').TrimEnd(',');
ZuNew.ZU_FORMULA = wk_1.zuFormula;
ZuNew.ZU_ISX =
kiCommonType.AllPrevVellenixlNumber.GetNumberToString(kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(wk_1.Id, kiCommonType.ALLICFileType.enFlatKvartOKS));
var KN4 = "-";
// Old numbers of types 51, 52 and 53 fill KNUS1 to KNUS3, and a later entry of the same type
// overwrites an earlier one. Type 54 fills KNUS3 only when no type 53 was found.
foreach (var Z in KNS)
{
if (Z.Type_Number == "51") ZuNew.KNUS1 = Z.Number;
if (Z.Type_Number == "52") ZuNew.KNUS2 = Z.Number;
if (Z.Type_Number == "53") ZuNew.KNUS3 = Z.Number;
if (Z.Type_Number == "54") KN4 = Z.Number;
}

if (ZuNew.KNUS3 == "-") ZuNew.KNUS3 = KN4;
ZuNew.KN = RT(wk_1.zuVellenixlNumber);


var VL =
kiCommonType.refKLADR.GetAdressViewNotNoteOtherGar(wk_1.oksAddress, out RAddress, out RHomenote);
// Both address calls write RAddress and RHomenote; the values from this second call are the ones
// left for OtherPlace.
var VLV =
kiCommonType.refKLADR.GetAdressViewNotNoteOther(wk_1.oksAddress, out RAddress, out RHomenote);

// When zuOrient is false only Adres is filled; when it is true, Place and OtherPlace are filled
// and Adres stays empty.
ZuNew.Adres = RT((!wk_1.zuOrient) ? VL : string.Empty);
ZuNew.Place = RT((wk_1.zuOrient) ? VLV : string.Empty);
ZuNew.OtherPlace = RT((wk_1.zuOrient) ? RAddress : string.Empty);
ZuNew.Kat =
RT(new kiCommonType.dictCategoryCodeFull().GetValueByCode(wk_1.zuCategoryCode));

var untitilised = false;
// With no utilisation text from the document, the permitted use and the dictionary value of the
// utilisation code are shown on two lines.
if (string.IsNullOrEmpty(wk_1.zuUtilizationByDoc)) untitilised = true;
if (untitilised)
{
var utili = new kiCommonType.dictUtilizationCode(wk_1.zuUtilizationCode).GetValueByCode(wk_1.zuUtilizationCode);

ZuNew.RI = RT(wk_1.zuPermisUse + Environment.NewLine + utili);
}
else
{
ZuNew.RI = RT(wk_1.zuUtilizationByDoc);
}



// Without an adjusted area the declared area is shown alone; otherwise the adjusted area is shown
// with ± and the area error.
ZuNew.SQ = RT((wk_1.zuAdjustSquareStr == string.Empty) ? DTS(wk_1.zuDeclaredSquareStr) : DTS(wk_1.zuAdjustSquareStr) + "±" + DTS(NI(wk_1.zuErrorSquareStr)));

// With several contours, one line per contour is appended in the form '(number)area±inaccuracy',
// and the formula likewise gets one line per contour.
if (clist.Length > 1)
{
foreach (var vcontourItem in clist)
{
ZuNew.SQ = ZuNew.SQ + Environment.NewLine + "(" + vcontourItem.cnNumberRecord + ")" + RT(DTS(vcontourItem.cnArea.ToString("0.00"))) + "±" + DTS(NI(vcontourItem.cnInaccuracy.ToString("0.00")));
ZuNew.ZU_FORMULA = ZuNew.ZU_FORMULA + Environment.NewLine + "(" + vcontourItem.cnNumberRecord + ")" + RT(vcontourItem.cnFormula);
}
}

// A negative minimum or maximum leaves its line empty, while the newline between the two lines is
// always kept.
ZuNew.Size =
RT(((wk_1.zuMinSize < 0) ? string.Empty : "Pмин = " + DTS(wk_1.zuMinSize.ToString())) + Environment.NewLine + ((wk_1.zuMaxSize < 0) ? string.Empty : "Pмакс = " + DTS(wk_1.zuMaxSize.ToString())));





var R_O = String.Empty;

// If several selected objects share this vellenixl number, the last one's list wins.
foreach (var VV in arrObjSel)
{
if (VV.zuVellenixlNumber == wk_1.zuVellenixlNumber)
{
var OBDBFFile = VV.OKSZuSTR(",");
R_O = OBDBFFile;
}
}


ZuNew.N_ON = RT(R_O.TrimEnd(','));

ZuNew.Other = RT(wk_1.zuNoteTXT);

av_ref = false;

var PPCounter = 0;
foreach (var YY in y)
{
PPCounter = PPCounter + 1;
kiCommonType.geomContourItem[] clist2part =
kiCommonType.geomContourItem.GetContourList(YY.Id, kiCommonType.geomContourTypeObject.enPart, YY.partNumberRecord);

var sq = DTS(YY.dopSquareStr);
var inaccuracy = DTS(YY.dopInaccuracyStr);
// For a part with several contours, the total area moves into the inaccuracy column as
// 'area±inaccuracy'. An empty line and one line per contour follow it, and the area column becomes
// a dash.
if(clist2part.Length>1)
{
inaccuracy = sq+"±"+inaccuracy;

inaccuracy = inaccuracy + Environment.NewLine;

foreach (var vcontourItem in clist2part)
{
inaccuracy = inaccuracy + (Environment.NewLine + "(" +vcontourItem.cnNumberRecord+ ")" + RT(DTS(vcontourItem.cnArea.ToString("0.00"))) + "±" + DTS(NI(vcontourItem.cnInaccuracy.ToString("0.00"))));
}

sq = "-";


}





ZuNew.PartZuList.AddRow(PPCounter.ToString(), RT(wk_1.zuVellenixlNumber + "/" + YY.partNumberRecord), sq, inaccuracy,
RT(GetCharCZU(YY)));

av_ref = true;

}
if (!av_ref) ZuNew.PartZuList.AddRow("-", "-", "-", "-", "-");








av_ref = false;
var zmnow1 = String.Empty;
var zmnow2 = String.Empty;
var zmnow3 = String.Empty;
var zmfound=	false;
foreach (var wkk_1 in w)
{
zmnow1 = String.Empty;

zmnow2 = String.Empty;
zmnow3 =String.Empty;
// For each point of this parcel, neighbour entries are looked up in the file of the first selected
// object, not of the current one.
var SmegArray =kiCommonType.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent,wkk_1.Id,kiCommonType.ALLSmegZUParentType.enPoint);
zmfound = false;
foreach (var V in SmegArray)
{

// A neighbour entry counts only if it has a vellenixl number or an owner. Several entries at one
// point are joined by newlines, with the separator added only after the first entry.
if (V.smegKn.Trim() != String.Empty || V.dopOwner.Trim() != String.Empty)
{
zmnow1 =
zmnow1 + zmnow3 + RT(V.smegKn);
// Owner text joins name, right, document and address; the trimming removes the trailing ', ' when
// the address is empty.
zmnow2 =
zmnow2 + (zmnow3 + RT(V.OwnerName) + RTP(V.smegRigth) + RTPD(V.Doc) + ", " + V.OwnerAdres).TrimEnd(' ').TrimEnd(',');

zmnow3 = Environment.NewLine;
zmfound = true;
}
}
// Points with the same neighbour numbers and owner text share one row, and the point number is
// appended to its first column instead of adding a new row. Example: points 3 and 4 with one and
// the same neighbour give a single row starting '3, 4'.
if (zmfound)
{
var mfound = false;
for (var i = 0; i < ZuNew.SmegZuList.Row.Count; i++)
{

if (
ZuNew.SmegZuList.Row[i].Col[1] ==
RT(zmnow1) &
ZuNew.SmegZuList.Row[i].Col[2] ==

RT(zmnow2))
{
ZuNew.SmegZuList.Row[i].Col[0] = ZuNew.SmegZuList.Row[i].Col[0] + ", " + RT(wkk_1.pntNumView);
mfound = true;
}
}
if (!mfound) ZuNew.SmegZuList.AddRow(RT(wkk_1.pntNumView), RT(zmnow1), RT(zmnow2));
av_ref = true;
}
}
// Segments go through the same merge under a 'begin-end' label, and they can join rows created by
// points because both use one table.
foreach (var wkk_1x in x)
{
zmnow1 = String.Empty;

zmnow2 = String.Empty;
zmnow3 = String.Empty;
var SmegArray =kiCommonType.ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent,wkk_1x.segId,kiCommonType.ALLSmegZUParentType.enSegment);
zmfound = false;
foreach (var V in SmegArray)
{

if (V.smegKn.Trim() != String.Empty || V.dopOwner.Trim() != String.Empty)
{
zmnow1 =
zmnow1 + zmnow3 + RT(V.smegKn);
zmnow2 =
zmnow2 + (zmnow3 + RT(V.OwnerName) + RTP(V.smegRigth) + RTPD(V.Doc) + ", " + V.OwnerAdres).TrimEnd(' ').TrimEnd(',');

zmnow3 = Environment.NewLine;
zmfound = true;
}
}

if (zmfound)
{
var mfound = false;
for (var i = 0; i < ZuNew.SmegZuList.Row.Count; i++)
{

if (
ZuNew.SmegZuList.Row[i].Col[1] ==
RT(zmnow1) &
ZuNew.SmegZuList.Row[i].Col[2] ==

RT(zmnow2))
{
ZuNew.SmegZuList.Row[i].Col[0] =
  ZuNew.SmegZuList.Row[i].Col[0] + ", " +
  RT(GetNumSIsx(wkk_1x.BegNum,w,wkk_1x.segBegPointId,_project.File.Id) +
  "-" + GetNumSIsx(wkk_1x.EndNum,w,wkk_1x.segEndPointId,_project.File.Id));
mfound = true;
}
}
if (!mfound)
ZuNew.SmegZuList.AddRow(

RT(GetNumSIsx(wkk_1x.BegNum,w,wkk_1x.segBegPointId,_project.File.Id) + "-" + GetNumSIsx(wkk_1x.EndNum,w,wkk_1x.segEndPointId,_project.File.Id)), RT(zmnow1),
RT(zmnow2));

av_ref = true;
}
}
if (!av_ref) ZuNew.SmegZuList.AddRow("-", "-", "-");


ZuNewData.lstZU.Add(ZuNew);
}

ZuNewData.N_Page = FistPageNum.ToString();

// The name of T, not the document argument, picks the output; the HTML template path is built from
// _basepath.
if (typeof (T).Name == "HTMLFile")
{
var o = HTML_NewZuData_NMP(_basepath + "\\HTML\\5.Сведения об образуемых участках.html", ZuNewData);
return (T)(object) o;
}
DOCX_NewZuData_NMP(document, ZuNewData, markbeg, markend);
Object bc = true;
return (T) bc;
}
}
}
