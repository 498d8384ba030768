/*
 * Wraps a right row and answers field keys for its type, registration date and number, and owning
 * subject. The subject is created lazily from nSubjectId, and the raw cSubject text stands in when
 * that id is DBNull.
 */
using System;
using System.Data;

namespace norviVo
{
	public class LMRight : LMBaseInt
	{
		private DataRow _req;
		private LMSubject _subject;
		
		public LMRight(int id, DataRow req) : base(id)
		{
			if (req == null)
				throw new ArgumentNullException("req для права не может быть null");

			_req = req;
		}
		
		public override bool FillScalarResult(string prefix, string field, ref string vsr) 
		{
			bool bOK = true;
			switch(field)
			{
				case "вид":	// вид
					vsr = GetLawTypeName();
					break;

				case "дата":	// дата регистрации
					vsr = GetRowValue(Req, "dDateReg");
					break;

				case "номер":	// номер регистрации
					vsr = Req["cNumReg"].ToString();
					break;

				case "суб":	// лишь имя субъекта
					if (Subject != null)
						vsr = Subject.Req["cNameNominative"].ToString();
					else
						vsr = Req["cSubject"].ToString();
					break;

				case "субполн":	// полная информация о субъекте
					if (Subject != null)
						vsr = Subject.FullInfo();
					else
						vsr = Req["cSubject"].ToString();
					break;
				
				default:
					bOK = false;
					break;
			}
			
			return bOK;
		}		
		
		public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr) 
		{
			return false;
		}		
		
		/// <summary>
		/// Builds the type text from nTypeLawId: 0 uses cTypeLaw, and 1 gives a fixed
		/// state-ownership label. Type 2 gives shared ownership with cShare appended, so a share of
		/// "1/2" ends in "доля 1/2". Type 3 gives cTypeLaw followed by cServitut, and any other
		/// type gives an empty string.
		/// </summary>
		private string GetLawTypeName()
		{
			switch(LawType)
			{
				case 0:
					return Req["cTypeLaw"].ToString();
				case 1:
					return "Гос. собственность";
				case 2:
					return "Общая долевая собственность, доля " + Req["cShare"].ToString();
				case 3:
					return Req["cTypeLaw"].ToString() + " " + Req["cServitut"].ToString();
			}
			
			return string.Empty;
		}
		
		public DataRow Req { get {return _req;} }
		public LMSubject Subject 
		{ 
			get 
			{ 
				// A DBNull id leaves the subject null, so this check repeats on each read.
				if (_subject == null)
					if (Req["nSubjectId"] != DBNull.Value)
						_subject = new LMSubject(Convert.ToInt32(Req["nSubjectId"])); 
				return _subject; 
			}
		}
		// тип ОП
		public int LawType { get {return Convert.ToInt32(Req["nTypeLawId"]);} }
		
	}
}
