/*
 * Represents a land parcel row that belongs to an object and may sit under a parent parcel, which
 * forms a tree stored through the zuParcel procedures. Save inserts or renames a parcel.
 * GetChildList loads one level of children, sorted by number with the class's own comparer. Del
 * walks that tree depth first, removing child parcels and contours before the parcel itself. The
 * copy constructor saves a new parcel, then duplicates the contours, points, segments and child
 * parcels under the target object. The center properties average the parcel's contour points on
 * every read.
 */
using aldeLia;
namespace kiCommonType
{
	using System;
    using System.Data;

	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// Земельные участки.
	/// </summary>
	public class ALLParcelInfoItem : ALLBaseInfoItem, IComparer<ALLParcelInfoItem>
	{
		#region IComparer<ALLParcelInfoItem> Members

		/// <summary>
		/// A null vellenixl number sorts before a non-null one. Numbers are compared segment by
		/// segment after zero-padding. For example, 5:1:123:45 becomes "05" + "01" + "0000123" +
		/// "0000045", so it sorts numerically rather than as plain text.
		/// </summary>
		int IComparer<ALLParcelInfoItem>.Compare(ALLParcelInfoItem oii1, ALLParcelInfoItem oii2)
		{
			if (oii1.poVellenixlNumber == null)
				return oii2.poVellenixlNumber == null ? 0 : -1;
			else if (oii2.poVellenixlNumber == null)
				return oii1.poVellenixlNumber == null ? 0 : -1;

			// Before comparing, the ЗУ marker, parentheses and spaces are stripped and the rest is
			// split on colons. So "ЗУ(12:5)" and "12:5" give the same two segments.
			string s1 = oii1.poVellenixlNumber.Replace("ЗУ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty);
			string s2 = oii2.poVellenixlNumber.Replace("ЗУ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty);

			string[] s1s = s1.Replace(" ", string.Empty).Split(new char[] { ':' });
			string[] s2s = s2.Replace(" ", string.Empty).Split(new char[] { ':' });

			// Only numbers with the same segment count are padded. Four and five segments use
			// widths 2, 2, 7, 7 (and 7); two segments use 10 each; one segment uses 10. Pairs with
			// different counts, or with counts such as 3, fall through to a plain string
			// comparison.
			if (s1s.Length == 4 && s2s.Length == 4)
			{
				string ss1 = s1s[0].PadLeft(2, '0') +
					s1s[1].PadLeft(2, '0') +
					s1s[2].PadLeft(7, '0') +
					s1s[3].PadLeft(7, '0');
				string ss2 = s2s[0].PadLeft(2, '0') +
					s2s[1].PadLeft(2, '0') +
					s2s[2].PadLeft(7, '0') +
					s2s[3].PadLeft(7, '0');

				return ss1.CompareTo(ss2);
			}
			else if (s1s.Length == 5 && s2s.Length == 5)
			{
				string ss1 = s1s[0].PadLeft(2, '0') +
					s1s[1].PadLeft(2, '0') +
					s1s[2].PadLeft(7, '0') +
					s1s[3].PadLeft(7, '0') +
					s1s[4].PadLeft(7, '0');
				string ss2 = s2s[0].PadLeft(2, '0') +
					s2s[1].PadLeft(2, '0') +
					s2s[2].PadLeft(7, '0') +
					s2s[3].PadLeft(7, '0') +
					s2s[4].PadLeft(7, '0');

				return ss1.CompareTo(ss2);
			}
			else if (s1s.Length == 2 && s2s.Length == 2)
			{
				// Example: "7:30" becomes "0000000007" + "0000000030". It therefore sorts before
				// "12:5" ("0000000012" + "0000000005"), which a plain text comparison would put
				// first.
				string ss1 = s1s[0].PadLeft(10, '0') +
					s1s[1].PadLeft(10, '0');
				string ss2 = s2s[0].PadLeft(10, '0') +
					s2s[1].PadLeft(10, '0');

				return ss1.CompareTo(ss2);
			}
			else if (s1s.Length == 1 && s2s.Length == 1)
			{
				string ss1 = s1s[0].PadLeft(10, '0');
				string ss2 = s2s[0].PadLeft(10, '0');

				return ss1.CompareTo(ss2);
			}

			// Here the original, unstripped strings are compared, so markers and spaces affect
			// this order.
			return oii1.poVellenixlNumber.CompareTo(oii2.poVellenixlNumber);
		}

		#endregion

		/// <summary>
		/// Owning object. Its Id is copied into poObjectId at construction and sent on insert, and
		/// its CanEdit decides editing of the parcel.
		/// </summary>
		private ALLObjectInfoItem poObject;
		private string poVellenixlNumber;
		/// <summary>
		/// Parent parcel id, passed through NullConvertorMS.IntIdToDB on insert. GetChildList
		/// queries by this relation to build the tree.
		/// </summary>
		private long poParentZUId;

		private long poObjectId;

		#region Структура

		/// <summary>
		/// Конструктор создания нового объекта.
		/// </summary>
		/// <param name="_poObject"></param>
		/// <param name="_parent"></param>
		public ALLParcelInfoItem(ALLObjectInfoItem _poObject, long _parent)
		{
			// New parcels start with an empty number and without a key set here, so the first Save
			// inserts.
			poObject = _poObject;
            poObjectId = _poObject.Id;
			poVellenixlNumber = string.Empty;
			poParentZUId = _parent;
		}

		/// <summary>
		/// Конструктор создания объекта из базы данных.
		/// </summary>
		/// <param name="_poObject"></param>
		/// <param name="r"></param>
		public ALLParcelInfoItem(ALLObjectInfoItem _poObject, SqlDataReader r)
		{
			// The reader must hold nId, CNAME and NParentId; CNAME becomes the parcel number.
			this.nId = NullConvertorMS.DBToInt(r["nId"]);
			poObject = _poObject;
            poObjectId = _poObject.Id;
			poVellenixlNumber = NullConvertorMS.ToString(r["CNAME"]);
			poParentZUId = NullConvertorMS.DBToInt(r["NParentId"]);
		}

		/// <summary>
		/// Конструктор копии участка вместе с контурами и всеми подчиненными участками.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="src"></param>
		/// <param name="parentZuID"></param>
		public ALLParcelInfoItem(ALLObjectInfoItem obj, ALLParcelInfoItem src, long parentZuID)
		{
			// The copy keeps the source number and is saved at once. The copied contours are
			// created with this.nId, so they need the new key first.
			this.poVellenixlNumber = src.zuVellenixlNumber;
			this.poParentZUId = parentZuID;

			this.poObject = obj;
            this.poObjectId = obj.Id;
            this.Save(this.poVellenixlNumber);

			// переписываем контур
			geomContourItem[] contList = geomContourItem.GetContourList(src.Id, geomContourTypeObject.ctParcel, src.zuVellenixlNumber);
			foreach (geomContourItem cont in contList)
			{
				geomContourItem newCont = new geomContourItem(
					false,
					this.nId,
					cont.cnNumberRecord,
					cont.cnArea,
					cont.cnInaccuracy,
					cont.cnTypeObject,
					cont.cnTypeContour,
					cont.cnVidContour,
					cont.cnNumZone,
					cont.cnSystemCoordinat,
					cont.cnFormula);

				geomPointItem[] pnts = geomPointItem.GetContourPoints(cont.Id);
				geomSegmentItem[] segs = geomSegmentItem.GetContourSegments(cont.Id, true);
				// Maps each source point id to its copy, so segments can be rebuilt between the
				// copied points instead of the originals.
				Dictionary<long, geomPointItem> newPnts = new Dictionary<long, geomPointItem>();
				foreach (geomPointItem pnt in pnts)
				{
					geomPointItem newPnt = new geomPointItem(
						newCont.Id,
						null,
						null,
						geomPointStatus.psNew,
						geomPointStatus.psNew,
						pnt.pntNum,
						pnt.pntOrder,
						pnt.pntX,
						pnt.pntY,
						pnt.pntHDown,
						pnt.pntHUp,
						pnt.pntError,
						pnt.pntStatus,
						pnt.pntMethod,
						pnt.pntWay,
						pnt.pntKind,
						pnt.pntIsDel,
                        true,
						pnt.pntFormula,
						pnt.pntUtPointId,
						false,
						false,
						false
					);
					newPnts.Add(pnt.Id, newPnt);
				}
				foreach (geomSegmentItem seg in segs)
				{
					geomPointItem begPnt = null;
					geomPointItem endPnt = null;
					// A segment is copied only when both of its end points were among the copied
					// points of this contour; all other segments are skipped.
					if (newPnts.ContainsKey(seg.segBegPointId))
						newPnts.TryGetValue(seg.segBegPointId, out begPnt);
					if (newPnts.ContainsKey(seg.segEndPointId))
						newPnts.TryGetValue(seg.segEndPointId, out endPnt);

					if (begPnt != null && endPnt != null)
					{
						geomSegmentItem newSeg = new geomSegmentItem(
							begPnt,
							endPnt,
							seg.segAgree,
							geomSegmentStatus.ssNew,
							seg.segError,
							seg.segDescr,
							seg.segNear,
							seg.segNote,
							seg.segIsDel,
							true
						);
					}
				}
			}

			// рекурсивно переписываем дочерние объекты
			ALLParcelInfoItem[] zus = src.GetChildList();
			// Children are copied recursively with this parcel's new key as their parent, so the
			// whole subtree is duplicated under obj.
			foreach (ALLParcelInfoItem zu in zus)
			{
				ALLParcelInfoItem newZu = new ALLParcelInfoItem (obj, zu, this.Id);
			}
		}

		#endregion

		#region Методы для данных.

		public bool Save(string apoVellenixlNumber)
		{
			// int.MinValue marks an unsaved parcel: insert it with object, number and parent, and
			// keep the @NID key. Otherwise only the number is updated, while parent and object
			// stay as they are.
			if (this.nId == int.MinValue)
			{
				//соединение с базой
				SqlConnection cn = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "zuParcelAdd";
				cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = poObjectId;
				cmd.Parameters.Add("@CNAME", SqlDbType.NVarChar).Value = apoVellenixlNumber;
				cmd.Parameters.Add("@NParentId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(this.poParentZUId);
				cmd.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

				cmd.ExecuteNonQuery();
				nId = Convert.ToInt32(cmd.Parameters["@NID"].Value);

				// The number field changes only after the procedure has run, so a call that throws
				// leaves the object unchanged.
				poVellenixlNumber = apoVellenixlNumber;

				return true;
			}
			else
			{
				//соединение с базой
				SqlConnection cn = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "zuParcelUpdate";
				cmd.Parameters.Add("@CNAME", SqlDbType.NVarChar).Value = apoVellenixlNumber;
				cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;

				cmd.ExecuteNonQuery();

				poVellenixlNumber = apoVellenixlNumber;

				return true;
			}
		}
		public bool Del()
		{
			if (this.Id == int.MinValue)
				throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

			// Children are deleted first, each one recursively, then this parcel's contours, and
			// only then its own row. The whole subtree goes before the parent.
			ALLParcelInfoItem[] childs = this.GetChildList();
			foreach (ALLParcelInfoItem pii in childs)
				pii.Del();

			geomContourItem[] glist = geomContourItem.GetContourList(this.Id, geomContourTypeObject.ctParcel, string.Empty);
			foreach (geomContourItem gco in glist)
				gco.Del();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "zuParcelDelete";
			cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = this.Id;

			cmd.ExecuteNonQuery();

			return true;
		}
		/// <summary>
		/// Вообще подчиненных
		/// </summary>
		/// <returns></returns>
		public ALLParcelInfoItem[] GetChildList()
		{
			// Children are loaded with this parcel's object as their owner.
			return GetChildList(Object, Id);
		}

		/// <summary>
		/// Вернуть все объекты, подчиненные объекту nID
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="nID"></param>
		/// <returns></returns>
		public static ALLParcelInfoItem[] GetChildList(ALLObjectInfoItem parent, long nID)
		{
			List<ALLParcelInfoItem> llpii = new List<ALLParcelInfoItem>();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "zuParcelSelectByParentID";
			cmd.Parameters.Add("@nParentID", SqlDbType.BigInt).Value = nID;

			SqlDataReader r = cmd.ExecuteReader();
			while (r.Read())
			{
				llpii.Add(new ALLParcelInfoItem(parent, r));
			}
			r.Close();

			// The comparer is implemented on the item type and reads no instance state, so the
			// first loaded item serves as the comparer. An empty list needs no sort and has no
			// item to use.
			if (llpii.Count > 0)
				llpii.Sort(llpii[0]);

			return llpii.ToArray();
		}

		#endregion

		public override string ToString()
		{
			return string.Empty;
		}

		public override bool CanEdit()
		{
			return Object.CanEdit();
		}

		#region Свойства.
		public ALLObjectInfoItem Object { get { return poObject; } }
		public string zuVellenixlNumber { get { return poVellenixlNumber; } }
		public long zuParentId { get { return poParentZUId; } }
		#endregion
		
		#region Other
		/// <summary>
		/// Точки контуров участка
		/// </summary>
		public geomPointItem[] Points
		{
			get
			{
				// Points are fetched anew on every read, and CenterX and CenterY each fetch them
				// again.
				return geomPointItem.GetParcelPoints(this.Id, true);
			}
		}

		public double CenterX
		{
			get
			{
				// Average of the X values of the points. For example, X values of 10, 20 and 30
				// give 20. A parcel with no points gives 0 instead of dividing by zero.
				double res = 0;
				geomPointItem[] pnts = this.Points;
				foreach (geomPointItem pnt in pnts)
				{
					res += pnt.pntX;
				}
				if (pnts.Length != 0)
					res = res / pnts.Length;
				return res;
			}
		}
		public double CenterY
		{
			get
			{
				// Same average for Y; 0 when the parcel has no points.
				double res = 0;
				geomPointItem[] pnts = this.Points;
				foreach (geomPointItem pnt in pnts)
				{
					res += pnt.pntY;
				}
				if (pnts.Length != 0)
					res = res / pnts.Length;
				return res;
			}
		}
		#endregion
	}
}
