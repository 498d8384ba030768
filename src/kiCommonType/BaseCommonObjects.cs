/*
 * Builds SQL filter fragments for a case-file search and holds static helpers for item ids,
 * database maintenance and bit flags. ALLFileFilter stores a parameter index, a condition index
 * and a text value. The parameter decides both the allowed conditions and the value type, so set
 * it before Condition and SetValue, which are checked against it. The ALLBaseInfoItem statics each
 * take a connection from MSSQLConnections, run one command, and return true unless the command
 * throws.
 */
namespace kiCommonType {
    using System;
    using System.Data.SqlClient;
	using System.Globalization;
    using Ionic.Zlib;
    using Newtonsoft.Json;

    public class ALLFileFilter {

	    /// <summary>
	    /// Index into arrParams; 0 is the empty entry and means no filter, which is what Empty
	    /// reports.
	    /// </summary>
	    private int nParam;
	    /// <summary>
	    /// Index into the list ConditionStrings returns for the current nParam; for the date
	    /// parameter it also indexes arrSQLCondNumDate, which is kept in the same order.
	    /// </summary>
	    private int nCond;
	    private String cValue;

		private static String[] arrParams =
			new String[] {
			String.Empty, "Исполнитель", "Дата заведения дела", "Заказчик", "Номер объекта", "Местоположение", "Номер договора"
			};
		private static String[] arrCondNumDate =
			new String[] { "меньше", "не больше", "равно", "не равно", "не меньше", "больше" };

		private static String[] arrSQLCondNumDate =
			new String[] { "<", "<=", "=", "<>", ">=", ">" };
		private static String[] arrCondStrings = { "содержит", "не содержит" };
		private static String[] arrSQLCondStrings = { "like", "not like" };
		public static String[] AvailParams { get { return arrParams; } }

		public ALLFileFilter() {
			Clear();
		}

		public void Clear() {
			nParam = 0;
			nCond = 0;
			cValue = String.Empty;
		}

		public Int32 Param {
			get { return nParam; }
			set {
				// Only the range is checked and nCond is left unchanged, so a date condition such
				// as 5 survives a switch to a text parameter, where any nonzero index gives the
				// NOT LIKE form.
				if ( ( value < 0 ) || ( value >= arrParams.Length ) )
					throw new ArgumentOutOfRangeException( "Задан не существующий параметр." );
				nParam = value;
			}
		}

		public Int32 Condition {
			get { return nCond; }
			set {
				// Checked against the list for the current parameter, so Param has to be assigned
				// first.
				if ( ( value < 0 ) || ( value >= ConditionStrings.Length ) )
					throw new ArgumentOutOfRangeException( "Задано не существующее условие." );
				nCond = value;
			}
		}

		public String Value { get { return cValue; } }

		/// <summary>
		/// Returns false and keeps the previous value when the text does not fit the current Type:
		/// dates must match dd.MM.yyyy exactly, and text must have something besides whitespace.
		/// The accepted string is stored untrimmed.
		/// </summary>
		public Boolean SetValue( String value ) {
			if ( (Object)value == null )
				throw new ArgumentNullException( "Строка со значением не должна быть null." );
			switch ( Type ) {
				case ALLFilterValueType.fvtDateTime:
					DateTime v;
					if ( !DateTime.TryParseExact( value, "dd.MM.yyyy", null, DateTimeStyles.None, out v ) )
						return false;
					break;
				case ALLFilterValueType.fvtString:
					if ( value.Trim().Length == 0 )
						return false;
					break;
			}
			this.cValue = value;
			return true;
		}

		public String[] ConditionStrings {
			get {
				switch ( this.nParam ) {
					case 2:
						return ALLFileFilter.arrCondNumDate;
					default:
						return ALLFileFilter.arrCondStrings;
				}
			}
		}

		public String SQLConditionString {
			get {
				// Uppercasing matches the upper() calls on the column side, and doubling single
				// quotes keeps the value inside its literal: o'neil becomes O''NEIL.
				String s = cValue.ToUpper().Replace( "'", "''" );
				// Fragments use fixed aliases (us2, zf, sl, zu, zu2) that the surrounding query
				// must define. The OR forms come back without parentheses, so a caller combining
				// them with other conditions must wrap them.
				switch ( nParam ) {
					case 1:
						// For text parameters only condition 0 means contains; any other index
						// gives the negated form, which joins the columns with AND so that neither
						// may contain the value.
						if ( nCond == 0 )
							return "upper(us2.cName) LIKE '%" + s + "%' OR upper(us2.cLastName) LIKE '%" + s + "%'";
						else
							return "upper(us2.cName) NOT LIKE '%" + s + "%' AND upper(us2.cLastName) NOT LIKE '%" + s + "%'";
					case 2:
						// Converting the creation date through to_char and back with to_date drops
						// its time part, so equal compares whole days against the value read as a
						// dd.MM.yyyy literal.
						return "to_date(to_char(zf.dDateCreate, 'DD.MM.YYYY'),'DD.MM.YYYY')" +
							arrSQLCondNumDate[nCond] + "to_date('" + s + "','DD.MM.YYYY')";
					case 3:
						if ( nCond == 0 )
							return "upper(zf.cCustomer) LIKE '%" + s + "%' OR upper(sl.cNameNominative) LIKE '%" + s + "%'";
						else
							return "upper(zf.cCustomer) NOT LIKE '%" + s + "%' AND upper(sl.cNameNominative) NOT LIKE '%" + s + "%'";
					case 4:
						if ( nCond == 0 )
							return "upper(zu.cCadastrNum) LIKE '%" + s + "%' OR upper(zu2.cCadastrNum) LIKE '%" + s + "%'";
						else
							return "upper(zu.cCadastrNum) NOT LIKE '%" + s + "%' AND upper(zu2.cCadastrNum) NOT LIKE '%" + s + "%'";
					case 5:
						if ( nCond == 0 )
							return "upper(zu.cAddress) LIKE '%" + s + "%' OR upper(zu2.cAddress) LIKE '%" + s + "%'";
						else
							return "upper(zu.cAddress) NOT LIKE '%" + s + "%' AND upper(zu2.cAddress) NOT LIKE '%" + s + "%'";
					case 6:
						if ( nCond == 0 )
							return "upper(zf.cContract) LIKE '%" + s + "%'";
						else
							return "upper(zf.cContract) NOT LIKE '%" + s + "%'";

					default:
						return String.Empty;
				}
			}
		}

		public Boolean Empty { get { return nParam == 0; } }

		/// <summary>
		/// Only the date parameter, index 2, is typed as a date; every other index is text,
		/// including the empty parameter 0.
		/// </summary>
		public ALLFilterValueType Type {
			get {
				switch ( this.nParam ) {
					case 2:
						return ALLFilterValueType.fvtDateTime;
					default:
						return ALLFilterValueType.fvtString;
				}
			}
		}
    }
    
    public abstract class ALLBaseInfoItem {
        /// <summary>
        /// Int32.MinValue widened to Int64, the same sentinel the constructor assigns and New
        /// compares against.
        /// </summary>
        public static readonly Int64 invalidId = Int32.MinValue;
        protected Int64 nId;
		public Int64 Id { get { return nId; } }
		public Boolean New { get { return nId == Int32.MinValue; } }
        public ALLBaseInfoItem () {
			nId = Int32.MinValue;
		}

		public abstract Boolean CanEdit();

        public static Boolean BackUp( String filename ) { 
			SqlConnection conn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = "sysBackUpData";
			cmd.Parameters.Add("@FILE", System.Data.SqlDbType.NVarChar).Value = filename; 
			cmd.ExecuteNonQuery();
			return true;
		}
		public static Boolean Restore( String filename ) { 
			SqlConnection conn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.Text;
			// Switching to master and forcing single-user mode with immediate rollback disconnects
			// other sessions so that RESTORE WITH REPLACE can run; the batch then reopens the
			// database to all users.
			cmd.CommandText = "use [master]; alter database MELLETO set single_user with rollback immediate;"+
							  "restore database MELLETO from disk = @file with replace;"+
							  "alter database MELLETO set multi_user; use [MELLETO];" ;
			cmd.Parameters.Add("@FILE", System.Data.SqlDbType.NVarChar).Value = filename; 
			cmd.ExecuteNonQuery();
			return true; 
		}

		public static Boolean CreateBD( String filename ) {
			// Doubling ] keeps the name inside its bracketed identifier: a]b becomes [a]]b].
			if ( filename != null )
				filename = filename.Replace( "]", "]]" );
			SqlConnection conn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.Text;
			cmd.CommandText=
				"USE [master];"+
				"CREATE DATABASE [" + filename + "];"+
				"ALTER DATABASE [" + filename + "] SET COMPATIBILITY_LEVEL = 100;"+
				"IF (1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled')) "+
				"begin "+
				"EXEC [" + filename + "].[dbo].[sp_fulltext_database] @action = 'enable' "+
				"end;"+
				"ALTER DATABASE [" + filename + "] SET ANSI_NULL_DEFAULT OFF;"+
				"ALTER DATABASE [" + filename + "] SET ANSI_NULLS OFF;"+
				"ALTER DATABASE [" + filename + "] SET ANSI_PADDING OFF;"+
				"ALTER DATABASE [" + filename + "] SET ANSI_WARNINGS OFF;"+
				"ALTER DATABASE [" + filename + "] SET ARITHABORT OFF;"+
				"ALTER DATABASE [" + filename + "] SET AUTO_CLOSE OFF;"+
				"ALTER DATABASE [" + filename + "] SET AUTO_CREATE_STATISTICS ON;"+
				"ALTER DATABASE [" + filename + "] SET AUTO_SHRINK OFF;"+
				"ALTER DATABASE [" + filename + "] SET AUTO_UPDATE_STATISTICS ON;"+
				"ALTER DATABASE [" + filename + "] SET CURSOR_CLOSE_ON_COMMIT OFF;"+
				"ALTER DATABASE [" + filename + "] SET CURSOR_DEFAULT  GLOBAL;"+
				"ALTER DATABASE [" + filename + "] SET CONCAT_NULL_YIELDS_NULL OFF;"+
				"ALTER DATABASE [" + filename + "] SET NUMERIC_ROUNDABORT OFF;"+
				"ALTER DATABASE [" + filename + "] SET QUOTED_IDENTIFIER OFF;"+
				"ALTER DATABASE [" + filename + "] SET RECURSIVE_TRIGGERS OFF;"+
				"ALTER DATABASE [" + filename + "] SET  DISABLE_BROKER;"+
				"ALTER DATABASE [" + filename + "] SET AUTO_UPDATE_STATISTICS_ASYNC OFF;"+
				"ALTER DATABASE [" + filename + "] SET DATE_CORRELATION_OPTIMIZATION OFF;"+
				"ALTER DATABASE [" + filename + "] SET TRUSTWORTHY OFF;"+
				"ALTER DATABASE [" + filename + "] SET ALLOW_SNAPSHOT_ISOLATION OFF;"+
				"ALTER DATABASE [" + filename + "] SET PARAMETERIZATION SIMPLE;"+
				"ALTER DATABASE [" + filename + "] SET READ_COMMITTED_SNAPSHOT OFF;"+
				"ALTER DATABASE [" + filename + "] SET HONOR_BROKER_PRIORITY OFF;"+
				"ALTER DATABASE [" + filename + "] SET  READ_WRITE;"+
				"ALTER DATABASE [" + filename + "] SET RECOVERY SIMPLE;"+
				"ALTER DATABASE [" + filename + "] SET  MULTI_USER;"+
				"ALTER DATABASE [" + filename + "] SET PAGE_VERIFY CHECKSUM;"+
				"ALTER DATABASE [" + filename + "] SET DB_CHAINING OFF;";
			cmd.ExecuteNonQuery();
			return true; 
		}

		public static Boolean UpdateBD( String updatetext ) { 
			SqlConnection conn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.Text;
			// Runs the text unchanged as one batch; like the other helpers, it returns true or
			// throws.
			cmd.CommandText = updatetext;
			cmd.ExecuteNonQuery();
			return true; 
		}

        /// <summary>
        /// Shifts the wanted bit down to position 0 and masks it, giving 0 or 1: data 6 (binary
        /// 110) gives 1 at position 1 and 0 at position 0.
        /// </summary>
        public static Int32 GetFlag( Int32 data, Int32 position ) {
            Int32 mask = 1;
            data >>= position;
            return data & mask;
        }

        /// <summary>
        /// Sets the bit when bitValue is 1 and clears it for any other value: SetFlag(6, 1, 0) is
        /// 7, SetFlag(6, 0, 1) is 4, and SetFlag(6, 2, 0) stays 6.
        /// </summary>
        public static Int32 SetFlag( Int32 data, Int32 bitValue, Int32 position ) {
            Int32 mask = 1;
            mask <<= position;
            if ( bitValue == 1 ) {
                return data | mask;
            } 
            return data & ~mask;
        }
    }

    public class ALLZUNameClassificators {
        /// <summary>
        /// Builds a fresh array on every read, so callers may change it; ids 1 and 5 carry the same
        /// label.
        /// </summary>
        public static itIdNameItem[] ObjectNames {
            get { return new itIdNameItem[] { new itIdNameItem(1, "Землепользование"), new itIdNameItem(5, "Землепользование"),
                                              new itIdNameItem(2, "Единое землепользование"), new itIdNameItem(3, "Условный участок"),
                                              new itIdNameItem(4, "Обособленный участок")}; }
        }
    }
}
