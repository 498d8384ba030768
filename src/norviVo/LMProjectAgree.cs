/*
 * Wraps an approval row. The organization name and approval status come from the row, and any
 * other field key is passed to the LMSubject built from nSubjectId.
 */
using System;
using System.Data;

namespace norviVo
{
	public class LMProjectAgree : LMBaseInt
	{
		private DataRow _req;
		private LMSubject _subject;
		
		public LMProjectAgree(int id, DataRow req) : base(id)
		{
			if (req == null)
				throw new ArgumentNullException("req для согласования не может быть null");

			_req = req;
		}
		
		public override bool FillScalarResult(string prefix, string field, ref string vsr) 
		{
			bool bOK = true;
			switch(field)
			{
				case "орг":
					vsr = Req["cNameOrg"].ToString();
					break;
				
				case "согл":
					// Any nAgreed of zero or below, negative values included, reads as not agreed,
					// matching the Agreed property.
					vsr = Convert.ToInt32(Req["nAgreed"]) <= 0 ? "Не согласовано" : "Согласовано";
					break;
				
				default:
					// A row with no nSubjectId has no subject, so the field is not filled.
					if (Convert.IsDBNull(Req["nSubjectId"]))
						bOK = false;
					else
						bOK = Subject.FillScalarResult("суб", field, ref vsr);
					break;
			}
			
			return bOK;
		}
		
		public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr) 
		{
			return false;
		}

		public DataRow Req { get {return _req;} }
		public bool Agreed { get {return Convert.ToInt32(Req["nAgreed"]) > 0;} }
		/// <summary>
		/// The subject is created on first use and then cached.
		/// </summary>
		public LMSubject Subject { get {if (_subject == null) _subject = new LMSubject(Convert.ToInt32(Req["nSubjectId"])); return _subject;} }
	}
}
