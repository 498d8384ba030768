/*
 * Wraps a survey approval row with two optional subjects, created lazily from nPersonId and
 * nOrgId. The organization and representative names fall back to the raw cOrg and cPerson text
 * when their id is DBNull. Any other field key goes to the representative subject, or returns
 * false when there is none.
 */
using System;
using System.Data;

namespace norviVo
{
	public class LMSurveyAgree : LMBaseInt
	{
		private DataRow _req;
		private LMSubject _subject;
		private LMSubject _org;
		
		public LMSurveyAgree(int id, DataRow req) : base(id)
		{
			if (req == null)
				throw new ArgumentNullException("req для согласования по межеванию не может быть null");

			_req	= req;
			_subject	= null;
			_org		= null;
		}
		
		public override bool FillScalarResult(string prefix, string field, ref string vsr) 
		{
			bool bOK = true;
			switch(field)
			{
				case "орг":
					if (Org != null)
						vsr = Org.Req["cNameNominative"].ToString();
					else
						vsr = Req["cOrg"].ToString();
					break;
				
				case "согл":
					// This reads nAgreed, as Agreed below does.
					vsr = Convert.ToInt32(Req["nAgreed"]) <= 0 ? "Не согласованы" : "Согласованы";
					break;

				case "зу":
					vsr = Req["cDescr"].ToString();
					break;

				case "предст":
					if (Subject != null)
						vsr = Subject.Req["cNameNominative"].ToString();
					else
						vsr = Req["cPerson"].ToString();
					break;

				// Unlisted keys go to the representative from nPersonId, never to the
				// organization.
				default:
					if (Subject != null)
						bOK = Subject.FillScalarResult("суб", field, ref vsr);
					else
						bOK = false;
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
		/// Each getter caches its subject. A DBNull id keeps it null, so the check repeats on every
		/// read.
		/// </summary>
		public LMSubject Subject { get {if (_subject == null) if (Req["nPersonId"] != DBNull.Value) _subject = new LMSubject(Convert.ToInt32(Req["nPersonId"])); return _subject;} }
		public LMSubject Org { get {if (_org == null) if (Req["nOrgId"] != DBNull.Value) _org = new LMSubject(Convert.ToInt32(Req["nOrgId"])); return _org;} }
	}
}
