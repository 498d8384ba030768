/*
 * Answers field keys for one subject row read through Req. FillScalarResult first looks the key up
 * in a table of plain column names and reads that column through GetRowValue. Keys not in the
 * table go to a switch that builds passport, address and OKOGU text, and "полн" delegates to
 * FullInfo, which writes a one-line description shaped by nTypeSubject.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace norviVo
{
	public class LMSubject : LMBaseInt
	{
		private DataRow _req;
		private Dictionary<string, string> _dictField;
		
		/// <summary>
		/// Each instance gets its own key table. Keys are lower-case labels matched exactly,
		/// because the dictionary uses the default case-sensitive comparer.
		/// </summary>
		public LMSubject(int id) : base(id)
		{
			_req	= null;
			_dictField						= new Dictionary<string, string>();
			_dictField["наименование/фио"]	= "cNameNominative";
			_dictField["наименование/фио р.п."]	= "cNameGenitive";
			_dictField["наименование/фио т.п."]	= "cNameInstrumental";
			_dictField["инн"]				= "INN";
			_dictField["телефон"]			= "cPhoneNumber";
			_dictField["электронная почта"]			= "cEmail";
			_dictField["кем выдан"]			= "cIssueOrg";
			_dictField["дата выдачи"]		= "dDatePassport";
			_dictField["окпо"]				= "OKPOAP";
		}
		
		public override bool FillScalarResult(string prefix, string field, ref string vsr) 
		{
			bool bOK = true;
			// Table keys win over the switch, so a key added to both is answered from the table.
			if (_dictField.ContainsKey(field))
			{
				vsr = GetRowValue(Req, _dictField[field]);
			}
			else
			{
				switch(field)
				{
					case "серия номер":
						// Series and number are joined by one space even when either of them is
						// empty.
						vsr = Req["cSeriesPasspor"].ToString() + " " + Req["cNumPassport"].ToString();
						break;
						
					case "адрес":	// адрес
					{
						// Parts are appended to whatever vsr already holds, so it must not be
						// null. A part is added only when its cAddressN is non-empty, and ", "
						// follows only when that part grew the text. Parts 1 and 2 put the name
						// before the short form, and parts 3 to 5 put it after. With only
						// "Московская"/"обл" in part 1, "5" in part 6 and "12" in part 8, an empty
						// vsr becomes "Московская обл., д. 5, кв. 12".
						int n = vsr.Length;
						if (Req["cAddress1"].ToString().Length > 0)
							vsr += Req["cAddress1"].ToString() + " " + Req["cShortAdr1"].ToString() + ".";
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress2"].ToString().Length > 0)
							vsr += Req["cAddress2"].ToString() + " " + Req["cShortAdr2"].ToString() + ".";
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress3"].ToString().Length > 0)
							vsr += Req["cShortAdr3"].ToString() + ". " + Req["cAddress3"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress4"].ToString().Length > 0)
							vsr += Req["cShortAdr4"].ToString() + ". " + Req["cAddress4"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress5"].ToString().Length > 0)
							vsr += Req["cShortAdr5"].ToString() + ". " + Req["cAddress5"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress6"].ToString().Length > 0)
							vsr += "д. " + Req["cAddress6"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress7"].ToString().Length > 0)
							vsr += "корп. " + Req["cAddress7"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						if (Req["cAddress8"].ToString().Length > 0)
							vsr += "кв. " + Req["cAddress8"].ToString();
						break;
					}
				
					case "адрес1":	// адрес (без кв.)
					{
						// Unlike "адрес", no part is skipped here. Each part always adds its fixed
						// text, so the length always grows and ", " follows parts 1 to 7 even when
						// their columns are empty.
						int n = vsr.Length;
						vsr += Req["cAddress1"].ToString() + " " + Req["cShortAdr1"].ToString() + ".";
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += Req["cAddress2"].ToString() + " " + Req["cShortAdr2"].ToString() + ".";
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += Req["cShortAdr3"].ToString() + ". " + Req["cAddress3"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += Req["cShortAdr4"].ToString() + ". " + Req["cAddress4"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += Req["cShortAdr5"].ToString() + ". " + Req["cAddress5"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += "д. " + Req["cAddress6"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += "корп. " + Req["cAddress7"].ToString();
						if (vsr.Length > n)
							vsr += ", ";
						n = vsr.Length;
						vsr += "кв. " + Req["cAddress8"].ToString();
						break;
					}
				
					case "окогу":	// код ОГУ
						// Type 2 reads OKOGUAP, and every other type reads OKOGUPP.
						if (Convert.ToInt32(Req["nTypeSubject"]) == 2)
							vsr = Req["OKOGUAP"].ToString();
						else
							vsr = Req["OKOGUPP"].ToString();
						break;
						
					case "полн":	// полная инфа о субъекте
						vsr = FullInfo();
						break;
					
					default:
						bOK = false;
						break;
				}
			}
			
			return bOK;
		}		
		
		public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr) 
		{
			return false;
		}

		public DataRow Req { get {return _req;} }
		
		public string FullInfo()
		{
			string strRes = Req["cNameNominative"].ToString();
			string str = string.Empty;
			
			// Types other than 1, 2 and 4 return the name alone.
			switch(Convert.ToInt32(Req["nTypeSubject"]))
			{
				case 1:	// Физическое лицо:				ФИО, паспорт, ИНН
					// Passport details and the INN are added only when this lookup puts non-empty
					// text into str.
					FillScalarResult("суб", "название документа", ref str);
					if (str.Length > 0)
					{
						strRes += " документ " + str + " серия " + Req["cSeriesPasspor"] + " номер " + Req["cNumPassport"];
						if (Req["INN"] != DBNull.Value)
							strRes += " ИНН " + Req["INN"];
					}
					break;
				case 2:	// Юридическое лицо:			наименование, ИНН, ОГРН, ОКОГУ
					// For type 2 the INN label is added even when INN is DBNull, whose text is
					// empty.
					strRes += " ИНН " + Req["INN"];
					if (Req["OKOGUAP"] != DBNull.Value)
						strRes += " ОКОГУ " + Req["OKOGUAP"];
					break;
				case 4:	// Публично-правовое образование:	наименование, ИНН, ОГРН, ОКОГУ
					if (Req["INN"] != DBNull.Value)
						strRes += " ИНН " + Req["INN"];
					if (Req["OKOGUPP"] != DBNull.Value)
						strRes += " ОКОГУ " + Req["OKOGUPP"];
					break;
			}
			
			return strRes;
		}		
	}
}
