/*
 * Wraps the data row for one part of an owning LMObject and answers field keys from it, returning
 * false for unknown keys. Subject, Points, Conts and Segments are each loaded on first read and
 * then cached. Loading Points also computes the vertex mean and bounding-box size and flags each
 * point against the owner's Error. CenterX, CenterY, Width and Height read Points first for that
 * reason.
 */
using System;
using System.Collections.Generic;
using System.Data;
using kiCommonType;
using aldeLia;

namespace norviVo
{
	public class LMObjPart : LMBaseInt
	{
		private DataRow _req;
		private LMObject _object;
		private LMSubject _subject;
		private geomPointItem[] _points;
		private List<geomPointItem[]> _conts;
		private geomSegmentItem[] _segments;
		private double _xc;
		private double _yc;
		private double _wx;
		private double _wy;
		
		/// <summary>
		/// Both arguments are required. The centre starts at zero and only gets a value once Points
		/// is first read.
		/// </summary>
		public LMObjPart(int id, LMObject obj, DataRow req) : base(id)
		{
			if (req == null)
				throw new ArgumentNullException("req для ЧЗУ не может быть null");

			if (obj == null)
				throw new ArgumentNullException("Базовый ЗУ obj для ЧЗУ не может быть null");

			_req		= req;
			_object	= obj;
			_xc		= 0;
			_yc		= 0;
		}
		
		public override bool FillScalarResult(string prefix, string field, ref string vsr) 
		{
			bool bOK = true;
			switch(field)
			{
				case "кнзу":	// номер ЗУ
					vsr = Object.Req["cCadastrNum"].ToString();
					break;

				case "номер":	// номер ЧЗУ
					// A number of "-" is shown as "весь", while the area case below turns "весь"
					// into "-", so the two map in opposite directions.
					vsr = Req["cNumCh"].ToString();
					if (vsr == "-")
						vsr = "весь";
					break;

				case "площадь":	// площадь ЧЗУ
					vsr = Req["cSquare"].ToString();
					if (vsr.Trim().ToLower() == "весь")
						vsr = "-";
					break;

				case "характ":	// характеристика ЧЗУ
					vsr = Req["cCharacter"].ToString();
					break;

				case "объект недвижимости":	// объект недвижимости в ЧЗУ
					vsr = Req["bOn"].ToString();
					break;

				case "наименование недвижимости":	// название объекта недвижимости в ЧЗУ
					vsr = Req["cNameON"].ToString();
					break;

				case "номер недвижимости":	// номер объекта недвижимости в ЧЗУ
					vsr = Req["cNumOn"].ToString();
					break;

				case "cуб":
					vsr = Req["cSubject"].ToString();
					break;

				case "cубполн":
					// Without a subject id, the raw cSubject text is used instead of the full
					// description.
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

		// DataRow с данными об части ЗУ
		public DataRow Req { get {return _req;} }
		// субъект, в собственности которого находится ЧЗУ
		public LMSubject Subject 
		{ 
			get 
			{ 
				// The subject is built once from nSubjectId. A DBNull id leaves it null, so this
				// check runs again on every read.
				if (_subject == null)
					if (Req["nSubjectId"] != DBNull.Value)
						_subject = new LMSubject(Convert.ToInt32(Req["nSubjectId"])); 
				return _subject; 
			}
		}
		// ЗУ
		public LMObject Object 
		{ 
			get {return _object;}
		}
		
		public geomPointItem[] Points
		{
			get
			{
				if (_points == null)
				{
					// Loading also fills the centre and size fields as a side effect. For points
					// (0,0), (4,0) and (4,2) the centre is (8/3, 2/3), the width 4 and the height
					// 2, and an empty array leaves all four at zero.
					_points	= geomPointItem.GetObjectPartPoints(_id, false);
					double minX = 0;
					double minY = 0;
					double maxX = 0;
					double maxY = 0;

					if (_points.Length > 0)
					{
						// Seeding the bounds from the first point rather than from zero keeps them
						// right when every coordinate lies on one side of zero.
						minX = maxX = _points[0].pntX;
						minY = maxY = _points[0].pntY;
						double Error = Object.Error;
						
						foreach(geomPointItem p in _points)
						{
							p.pntEnough = p.pntError <= Error;
							_xc += p.pntX;
							_yc += p.pntY;
							minX = Math.Min(minX, p.pntX);
							minY = Math.Min(minY, p.pntY);
							maxX = Math.Max(maxX, p.pntX);
							maxY = Math.Max(maxY, p.pntY);
						}

						_xc	/= _points.Length;
						_yc	/= _points.Length;
						_wx		= maxX - minX;
						_wy		= maxY - minY;
					}					
				}
				
				return _points;
			}
		}
		
		public List<geomPointItem[]> Conts
		{
			get
			{
				if (_conts == null)
				{
					_conts = geomPointItem.GetContours(Points);
				}
				return _conts;
			}
		}
		
		public geomSegmentItem[] Segments
		{
			get
			{
				if (_segments == null)
				{
					_segments = geomSegmentItem.GetObjectPartSegments(_id, false);
					// Segments get twice the point tolerance, so with Error 0.1 a segment whose
					// segError is 0.2 still counts as enough.
					double Error = Object.Error * 2;
					
					foreach(geomSegmentItem se in _segments)
						se.Enough = se.segError <= Error;
				}
				
				return _segments;
			}
		}
		
		// номер контура, начисление из req
		public string Num { get {return Req["cNumCh"].ToString();} }
		// площадь контура, начисление из req
		public string Square { get {return Req["cSquare"].ToString();} }
		/// <summary>
		/// The unused local only forces Points to load, so that the returned field is filled.
		/// </summary>
		public double CenterX { get {geomPointItem[] pi = Points; return _xc;} }
		public double CenterY { get {geomPointItem[] pi = Points; return _yc;} }
		public double Width { get {geomPointItem[] pi = Points; return _wx;} }
		public double Height { get {geomPointItem[] pi = Points; return _wy;} }
	}
}
