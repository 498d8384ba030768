/*
 * Selects an object's parts by comparing them with the parts stored under the same vellenixl
 * number, and fills a title-page record for the survey plan from the file's customer, agent,
 * contract and engineer data. DOCX_PrintTitulMP collects all values into a Titul_NMP and then,
 * depending on the generic type, fills either an HTML template through HTML_Titul or a DOCX
 * document through DOCX_Titul. HTML_Titul swaps bracketed placeholders in the template for the
 * record's values.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using norviVo.Properties;
using garveRo;
using alvaVel;
using System.IO;
using Novacode;
namespace norviVo
{
	//norviVo.dll
	public partial class PrintDOCXParcel8
	{
		/// <summary>
		/// The three flags pick mutually exclusive groups: new means no stored part has the same
		/// record number, changed means a stored match exists but the part differs, and unchanged
		/// means a stored match exists and the part is equal. The result lists new parts first,
		/// then changed, then unchanged, with no part listed twice.
		/// </summary>
		public ALLObjPartInfoItem[] GetPart(ALLObjectInfoItem obj, bool newpart, bool existpart, bool nochangepart)
		{
			List<ALLObjPartInfoItem> arrTemp = new List<ALLObjPartInfoItem>();
			ALLObjPartInfoItem[] arrparts = obj.GetPartList();

			string[] arrStr = obj.zuVellenixlNumber.Split(':');
			// Only the last colon-separated segment of the vellenixl number is kept here. For
			// "a:b:c" subStr is ":c".
			string subStr = ":" + arrStr[arrStr.Length - 1];

			ALLObjPartInfoItem[] arrPartsObj = new ALLObjPartInfoItem[0];
			// Stored parts come from the object found by the same vellenixl number. If none is
			// found the list stays empty, so every part counts as new and none as changed or
			// unchanged.
			ALLObjectInfoItem objN1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
			if (objN1 != null)
				arrPartsObj = objN1.GetPartList();

			if (newpart)
			{
				foreach (ALLObjPartInfoItem tempp in arrparts)
				{
					bool isExist = false;
					foreach (ALLObjPartInfoItem tempp2 in arrPartsObj)
					{
						if (tempp2.partNumberRecord == tempp.partNumberRecord)
							isExist = true;
					}
					if (!isExist)
					{
						arrTemp.Add(tempp);
					}
				}
			}
			if (existpart)
			{
				foreach (ALLObjPartInfoItem tempp in arrparts)
				{
					bool isExist = false;
					int partPntCount = 0;
					int currentPntCount = 0;
					// If several stored parts share the record number, the point count from the
					// last match is used.
					foreach (ALLObjPartInfoItem tempp2 in arrPartsObj)
					{
						if (tempp2.partNumberRecord == tempp.partNumberRecord)
						{
							isExist = true;
							partPntCount = geomPointItem.GetObjectPartPoints(tempp2.Id, true).Length;
						}
					}
					// The flag stays true only when every current point carries shNoChange and the
					// point count matches the stored one. For example, 5 stored points and 5
					// current points that are all flagged puts the part in the unchanged group.
					// With 6 current points it goes to the changed group. A part with no current
					// points passes the flag test and is judged by count alone.
					bool isChanged = true;
					geomPointItem[] arrPntsCurrent = geomPointItem.GetObjectPartPoints(tempp.Id, true);
					currentPntCount = geomPointItem.GetObjectPartPoints(tempp.Id, true).Length;
					foreach (geomPointItem gp in arrPntsCurrent)
					{
						if ((gp.pntStatus & geomPointStatus.shNoChange) != geomPointStatus.shNoChange)
							isChanged = false;
					}
					if (isChanged)
					{
						if (partPntCount != currentPntCount)
							isChanged = false;
					}

					if (isExist && !isChanged)
					{
						arrTemp.Add(tempp);
					}
				}
			}
			if (nochangepart)
			{
				foreach (ALLObjPartInfoItem tempp in arrparts)
				{
					bool isExist = false;
					int partPntCount = 0;
					int currentPntCount = 0;
					foreach (ALLObjPartInfoItem tempp2 in arrPartsObj)
					{
						if (tempp2.partNumberRecord == tempp.partNumberRecord)
						{
							isExist = true;
							partPntCount = geomPointItem.GetObjectPartPoints(tempp2.Id, true).Length;
						}
					}
					// The same test as above, and here the part is kept when the flag stays true.
					bool isChanged = true;
					geomPointItem[] arrPntsCurrent = geomPointItem.GetObjectPartPoints(tempp.Id, true);
					currentPntCount = geomPointItem.GetObjectPartPoints(tempp.Id, true).Length;
					foreach (geomPointItem gp in arrPntsCurrent)
					{
						if ((gp.pntStatus & geomPointStatus.shNoChange) != geomPointStatus.shNoChange)
							isChanged = false;
					}
					if (isChanged)
					{
						if (partPntCount != currentPntCount)
							isChanged = false;
					}

					if (isExist && isChanged)
					{
						arrTemp.Add(tempp);
					}
				}
			}
			return arrTemp.ToArray();
		}

		/// <summary>Титульный лист МП</summary>
		public T DOCX_PrintTitulMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, ZUSostavMP _mp, int counts, itUserItem exec, DateTime dateend)
		{
			// Every value comes from arrObjSel[0], so the array must not be empty or an index
			// exception follows.
			Titul_NMP line = new Titul_NMP();
			var placeTarget = AllFileTarget.GetFileTarget(arrObjSel[0].FileParent.Id);
			string sZadacha = placeTarget.Text_Target;
			// The task text keeps only what follows the fixed lead-in phrase. If the phrase is
			// absent, the text is used unchanged.
			line.ZADACHA = sZadacha.Replace("Межевой план подготовлен в результате выполнения кадастровых работ в связи с: ", "");
			line.TARGET = "-";
			// The target stays "-" unless it was requested, the first object is a split, and its
			// first parent parcel has exactly this category code.
			if (_mp.Target)
			{
				if (arrObjSel[0].zuOperation == ALLZUOperation.Split)
				{
					ALLObjectInfoItem[] arr = arrObjSel[0].GetParentParcel();
					if (arr.Length != 0)
					{
						if (arr[0].zuCategoryCode == "003001000000")
							line.TARGET = "Выдел земельных участков в счет доли (долей) в праве на земельный участок из состава земель сельскохозяйственного назначения в целях осуществления видов деятельности в соответствии с требованиями Федерального закона от 24 июля 2002 г. N 101-ФЗ \"Об обороте земель сельскохозяйственного назначения\"";
					}
				}
			}
			Int32 dpFileCustomerType = arrObjSel[0].FileParent.dpFileCustomerType;
			string dpFileCustomerDesc = "";
			// Customer type 1 takes the individual description and any other type takes the
			// organisation description. The branch below fills fields the same way.
			if (dpFileCustomerType == 1)
				dpFileCustomerDesc = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulFiz;
			else
				dpFileCustomerDesc = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulUr;
			// All customer fields start empty, so the template shows blanks for the side that does
			// not apply.
			line.ZAK_FIZ_FIO = "";
			line.ZAK_FIZ_OGRN = "";
			line.ZAK_FIZ_INN = "";
			line.ZAK_FIZ_SNILS = "";
			line.ZAK_FIZ_DOC = "";
			line.ZAK_FIZ_ADR = "";
			line.ZAK_UR_NAME = "";
			line.ZAK_UR_OGRN = "";
			line.ZAK_UR_INN = "";
			line.ZAK_IN_NAME = "";
			line.ZAK_IN_CNTR = "";
			line.ISP_OGRN = "";
			if (dpFileCustomerType == 1)
			{
				itSubjectItem sub = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId);
				line.ZAK_FIZ_FIO = sub.ToString();
				line.ZAK_FIZ_SNILS = sub.fizSNILS;
				line.ZAK_FIZ_INN = sub.fizINN;
				line.ZAK_FIZ_DOC = sub.descTitulFizDoc;
				line.ZAK_FIZ_OGRN = sub.urOGRN;
				line.ZAK_FIZ_ADR = sub.Adres != "" ? refKLADR.GetAdressView(sub.Adres) : "";
				// If a SNILS is known, the identity document and address are left out.
				if (!string.IsNullOrEmpty(line.ZAK_FIZ_SNILS))
				{
					line.ZAK_FIZ_DOC = string.Empty;
					line.ZAK_FIZ_ADR = string.Empty;
				}
			}
			else
			{
				itSubjectItem sub = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId);
				// An organisation with no country is domestic and gets name, OGRN and INN. Type 4
				// also gets the signer's name and position. An organisation with a country is
				// foreign and gets only name and country.
				if (string.IsNullOrEmpty(sub.urCountry))
				{
					line.ZAK_UR_NAME = sub.urFullName;
					line.ZAK_UR_OGRN = sub.urOGRN;
					line.ZAK_UR_INN = sub.urINN;
					if (dpFileCustomerType == 4)
					{
						line.ZAK_FIZ_FIO = sub.urFIO + ", " + sub.urDolgnost;
					}
				}
				else
				{
					line.ZAK_IN_NAME = sub.urFullName;
					line.ZAK_IN_CNTR = sub.urCountry;
				}
			}
			line.FIO_ZAK = dpFileCustomerDesc;
			string sPred = string.Empty;
			if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
				sPred = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;
			// The representative falls back to the customer's own description when there is no
			// agent id or the agent's description is empty.
			line.NAME_PRED = sPred.Length == 0 ? dpFileCustomerDesc : sPred;
			Int32 dpFileAgentDovId = NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
			string sDovName = string.Empty;
			// int.MinValue from the converter means no power of attorney. Any exception during the
			// lookup is swallowed, so NAME_PRED then stays without the "по доверенности" suffix.
			if (dpFileAgentDovId != int.MinValue)
			{
				try
				{
					sDovName = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, dpFileAgentDovId).dpFillDovName;
					line.NAME_PRED += sDovName;
				}
				catch
				{
				}
			}
			line.DateDog = arrObjSel[0].FileParent.flDateDog;
			line.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
			line.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKISRONUMDATE(exec.Id);
			line.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
			line.ISP_DOG_DATE = NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);
			line.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);
			line.ISP_OGRN = arrObjSel[0].FileParent.GetKIOGRN(exec.Id);
			line.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
			line.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
			line.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
			line.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
			line.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
			line.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKIUrName(exec.ParentSubject);
			// All three dates take the end date, and the HTML template uses only Date2.
			DateTime dEnd = dateend;
			line.Date1 = dEnd;
			line.Date2 = dEnd;
			line.Date3 = dEnd;
			line.REG_NOM = arrObjSel[0].FileParent.flNum;
			int i = 0;
			var arrDocs = arrObjSel[0].FileParent.GetDocList();
			// Extra pages are added only when Other is requested, and only for documents marked
			// for the plan. For example, counts 10 with marked documents of 3 and 2 pages gives
			// "15".
			foreach (ALLDocInfoItem itemDoc in arrDocs)
			{
				if (_mp.Other)
				{
					if (itemDoc.doInMPlan)
					{
						i += (int)itemDoc.doPages;
					}
				}
			}
			line.COUNT_PAGE = (counts + i).ToString();
			// The output format is chosen by the generic type's simple name. The cast fails at run
			// time if T is not the type the chosen builder returns, and an HTML result may be
			// null.
			if (typeof(T).Name == "HTMLFile")
			{
				object tmp = HTML_Titul(this._basepath + @"\HTML\1.Титульный лист.html", line);
				return (T)tmp;
			}
			else
			{
				object tmp = DOCX_Titul(document, line);
				return (T)tmp;
			}
		}

		public HTMLFile HTML_Titul(string aFileName, Titul_NMP aTitul)
		{
			// A missing template shows a message box and returns null instead of throwing.
			if (!System.IO.File.Exists(aFileName))
			{
				MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			else
			{
				HTMLFile hf = new HTMLFile();
				hf.New();
				hf.OpenHTML(aFileName);
				// With a null record, the template is returned with its placeholders left in
				// place.
				if (aTitul != null)
				{
					hf.ReplaceBookMark("[Листов]", aTitul.COUNT_PAGE);
					hf.ReplaceBookMark("[Номер]", aTitul.REG_NOM);
					hf.ReplaceBookMark("[Задача]", aTitul.ZADACHA);
					hf.ReplaceBookMark("[Цель]", aTitul.TARGET);
					hf.ReplaceBookMark("[ФИО Заказчика]", aTitul.FIO_ZAK);
					hf.ReplaceBookMark("[Число]", aTitul.GetDayFromDate(aTitul.Date2));
					hf.ReplaceBookMark("[Месяц]", aTitul.GetMonthFromDate(aTitul.Date2));
					hf.ReplaceBookMark("[Год]", aTitul.GetYearFromDate(aTitul.Date2));
					hf.ReplaceBookMark("[ФИО инженера]", aTitul.FIO_KI);
					hf.ReplaceBookMark("[ФИО инженера подпись]", aTitul.FIO_KI_P);
					hf.ReplaceBookMark("[Фамилия Представителя]", aTitul.NAME_PRED);
					hf.ReplaceBookMark("[Аттестат]", aTitul.ATTESTAT);
					hf.ReplaceBookMark("[Телефон]", aTitul.TELEFON);
					hf.ReplaceBookMark("[Адреc]", aTitul.ADRES);
					hf.ReplaceBookMark("[Сокращенное название Юр лица]", aTitul.SOCR_NAME_PRED);
				}
				return hf;
			}
		}
	}
}
