/*
 * Carries one address entry: a numeric code, name, short form, OKATO, postal index and KLADR code.
 * It is built from a DataRow, from a SqlDataReader row, or from plain values for a placeholder.
 * Builds from a row trim every text column, and equality and hashing use only the numeric code.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace xmlType
{
	public class itKLADRItem
	{
		private int nCode;
		private string cName;
		private string cShort;
		private string cOKATO;
		private string cIndex;
		private string cKLADR;

		public itKLADRItem(DataRow r)
		{
			// Convert.ToInt32 throws on a DBNull NCODE, so the row must carry a code. CODE is not
			// read here, so KLADR stays null for items built this way.
			nCode = Convert.ToInt32(r["NCODE"]);
			cName = r["NAME"].ToString().Trim();
			cShort = r["SOCR"].ToString().Trim();
			cOKATO = r["OKATD"].ToString().Trim();
			cIndex = r["INDEX"].ToString().Trim();
		}

		public itKLADRItem(SqlDataReader r)
		{
			nCode = Convert.ToInt32(r["NCODE"]);
			cName = r["NAME"].ToString().Trim();
			cShort = r["SOCR"].ToString().Trim();
			cOKATO = r["OCATD"].ToString().Trim();
			cIndex = r["INDEX"].ToString().Trim();
			cKLADR = r["CODE"].ToString().Trim();

		}

		public itKLADRItem(int code, string name, string shortadr)
		{
			nCode = code;
			cName = name;
			cShort = shortadr;
			cOKATO = String.Empty;
			cIndex = String.Empty;
			cKLADR = String.Empty;
		}

		public int Code
		{
			get
			{
				return nCode;
			}
		}

		public string FullName
		{
			get
			{
				// With an empty short form the result ends in a space; for example, "Москва" and
				// "" give "Москва ".
				return cName + " " + Short;
			}
		}

		public string Name
		{
			get
			{
				return cName;
			}
		}

		public string Short
		{
			get
			{
				return cShort;
			}
		}

		public string OKATO
		{
			get
			{
				return cOKATO;
			}
		}

		public string KLADR
		{
			get
			{
				return cKLADR;
			}
		}


		public string Index
		{
			get
			{
				return cIndex;
			}
		}

		public override string ToString()
		{
			if (cName != null) return cName;
			return String.Empty;
		}

		#region Переопределенные методы

		/// <summary>
		/// Two items with the same code are equal even if their names differ, which keeps Equals
		/// consistent with GetHashCode.
		/// </summary>
		public override bool Equals(object obj)
		{
			itKLADRItem itArticle = obj as itKLADRItem;
			if (itArticle == null) return false;
			return (this.nCode == itArticle.nCode);

		}
		public override int GetHashCode()
		{
			return nCode.GetHashCode();
		}
		#endregion

	}
}
