/*
 * Builds a list of OLConturObject contours from one region or from a list of regions, works out
 * which contours lie inside others, sets net areas, and then numbers and reorders the contours.
 * Each constructor runs Init, Order and ReIndex in that order. Init fills the list and numbers
 * contours from 1. Order indexes the list by ParentId minus one, so it has to finish its area pass
 * before its closing ReOrder call moves anything. ReIndex depends on the easy flags that Order
 * sets. GetNormObjRegion runs the same pipeline and copies the resulting contours back into a new
 * region.
 */
namespace garveRo
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public class OLContursObject {

		/// <summary>
		/// Returns a new region with the source name and ID, holding the contours left after
		/// classification and reordering, so contour order may differ from reg. Each point's Error
		/// goes into Angle and its Num into Num. When prXY is true, X and Y are swapped; for
		/// example, point (10, 20) is written as X=20, Y=10.
		/// </summary>
		public static allCommonTypeObmen.actObjRegion GetNormObjRegion(allCommonTypeObmen.actObjRegion reg, bool prXY)
		{
			allCommonTypeObmen.actObjRegion res=new allCommonTypeObmen.actObjRegion(reg.Name, reg.ID);

			OLContursObject col=new OLContursObject(reg);
			foreach(OLConturObject colc in col.Conturs)
			{
				allCommonTypeObmen.actObjContur cont=new allCommonTypeObmen.actObjContur();
				foreach(PointOL p in colc.Point)
				{
					if(!prXY)
					{
						cont.X.Add(p.X);
						cont.Y.Add(p.Y);
					}
					else
					{
						cont.X.Add(p.Y);
						cont.Y.Add(p.X);
					}
					cont.Angle.Add(p.Error); 
					cont.Num.Add(p.Num); 
				}
				res.objContur.Add(cont);
			}
				return res;
		}
		/// <summary>
		/// Number of contours without the inside flag, set at the end of Order, Orderold or
		/// OrderEasy; it stays 0 if the constructor's Order step throws.
		/// </summary>
		int countContur=0;
		List<OLConturObject> conturs;

		public OLContursObject(allCommonTypeObmen.actObjRegion reg)
		{
			conturs=new List<OLConturObject>();
			conturs.Clear();
			// Any exception from the three steps is caught here, so the object is still created,
			// holding whatever contours and flags were set before the failure.
			try
			{
				Init(reg);
				Order();
				ReIndex();
			}
			catch
			{}
		}

		public OLContursObject(allCommonTypeObmen.actListRegion listregion)
		{
			conturs=new List<OLConturObject>();
			conturs.Clear();
			try
			{
				Init(listregion);
				Order();
				ReIndex();
			}
			catch
			{}
		}

		/// <summary>
		/// Numbers contours 1, 2, 3... in one sequence across all regions in the list, so the
		/// number passed for each contour is its list position plus one. Each contour records its
		/// region's name and Selected flag.
		/// </summary>
		public void Init(allCommonTypeObmen.actListRegion listregion)
		{
			int i=0;// старт
			conturs.Clear();
			foreach(allCommonTypeObmen.actObjRegion reg in listregion.objRegion)
			{
				foreach(allCommonTypeObmen.actObjContur cont in reg.objContur)
				{
					i++;
					conturs.Add(new OLConturObject(i, reg.Name, reg.Selected));
					for (int j=0;j<cont.X.Count;j++)
					{
						// Y is read at the same index as X, so each contour needs at least as many
						// Y values as X values. A missing Angle becomes 0.0 and a missing Num
						// becomes an empty string.
						conturs[i-1].AddPoint(new PointOL(cont.X[j], cont.Y[j], (cont.Angle.Count-1>=j? cont.Angle[j]:0.0), (cont.Num.Count-1>=j? cont.Num[j]:"")));
					}
					conturs[i-1].CalcSquare();
					conturs[i-1].One=true;
				}
			}
		}

		/// <summary>
		/// Works like the list overload for a single region, numbering its contours from 1 and also
		/// passing each contour's own name.
		/// </summary>
		public void Init(allCommonTypeObmen.actObjRegion reg)
		{
			int i=0;// старт
			conturs.Clear();
			foreach(allCommonTypeObmen.actObjContur cont in reg.objContur)
			{
				i++;
				conturs.Add(new OLConturObject(i, reg.Name, reg.Selected, cont.Name));
				for (int j=0;j<cont.X.Count;j++)
				{
					conturs[i-1].AddPoint(new PointOL(cont.X[j], cont.Y[j], (cont.Angle.Count-1>=j? cont.Angle[j]:0.0), (cont.Num.Count-1>=j? cont.Num[j]:"")));
				}
				conturs[i-1].CalcSquare();
				conturs[i-1].One=true;
			}
		}

		/// <summary>
		/// Even-odd ray test that returns true only when every point of mpdest is inside polygon
		/// mp, so an empty mpdest gives true. For each point, a horizontal ray to the right is
		/// tested against each edge, where k is the previous vertex and wraps to the last one; an
		/// odd number of crossings means inside.
		/// </summary>
		public static bool InPolygon(PointOL[] mp, PointOL[] mpdest)
		{
			bool result=true;
			for(int i=0;i<mpdest.Length;i++)
			{
				double x=mpdest[i].X;
				double y=mpdest[i].Y;
				bool c=false;
				for (int j=0, k=mp.Length-1; j<mp.Length;k=j++)
				{
					// The half-open Y test skips horizontal edges, so the division never has a
					// zero denominator. Example: for the square (0,0),(2,0),(2,2),(0,2) and point
					// (1,1), only the two vertical edges span y=1. x=1 is not right of x=2 but is
					// right of x=0, so c flips once and the point is inside.
					if ((((mp[j].Y<=y) && (y<mp[k].Y)) || ((mp[k].Y<=y) && (y<mp[j].Y))) && (x > (mp[k].X - mp[j].X) * (y - mp[j].Y) / (mp[k].Y - mp[j].Y) + mp[j].X)) c = !c;
				}
				result&=c;
			}
			return result;
		}

		/// <summary>
		/// определяет Outside Inside
		/// </summary>
		public void Order()
		{
			// Runs three passes: flag nesting from pairwise containment, then adjust the parents'
			// RealSquare for nested contours, then number the contours. ReOrder runs last because
			// the RealSquare pass indexes conturs by ParentId-1 while the list is still in Init
			// order.
			int ctr=0;
			for(int i=1;i<=conturs.Count;i++)
			{
				for(int j=1;j<=conturs.Count;j++)
				{
					if(i!=j)
					{
						// Each ordered pair is visited, with mp = contour i, so a contour is
						// found nested whichever of the two comes first in the list.
						if(InPolygon(conturs[i-1].Point.ToArray(), conturs[j-1].Point.ToArray()))
						{
							// Flags are ORed in only while contour i is not yet inside. Once i is
							// marked inside, a contour j found within it has its flags cleared and
							// its ParentId set to int.MinValue, the no-parent marker that ReOrder
							// checks. Example: A (Square 100) holding B (Square 10) gives A
							// outside, B inside and B.ParentId = A.ObjectId. Equal squares set
							// neither flag.
							if(!conturs[i-1].inside)
							{
							conturs[i-1].inside=conturs[i-1].inside || conturs[i-1].Square<conturs[j-1].Square;
							conturs[i-1].outside=conturs[i-1].outside || conturs[i-1].Square>conturs[j-1].Square;
							conturs[j-1].inside=conturs[j-1].inside || conturs[j-1].Square<conturs[i-1].Square;
							conturs[j-1].outside=conturs[j-1].outside || conturs[j-1].Square>conturs[i-1].Square;
							if(conturs[i-1].inside & !conturs[i-1].outside)
							{
								conturs[i-1].ParentId=conturs[j-1].ObjectId;
							}
							if(conturs[j-1].inside & !conturs[j-1].outside)
							{
								conturs[j-1].ParentId=conturs[i-1].ObjectId;
							}
							}
							else
							{
							conturs[j-1].inside=false;
							conturs[j-1].outside=false;
							conturs[j-1].ParentId=int.MinValue;
							}
						}
					}
				}
			}
			// A contour that is both inside and outside sets its parent's RealSquare to the
			// parent's RealSquareForError minus its own. The outside-only case and the neither
			// case change no areas.
			for(int j=1;j<=conturs.Count;j++)
			{
				if(conturs[j-1].outside & conturs[j-1].inside)//есть и наружная и внутренняя
				{
					conturs[(int)conturs[j-1].ParentId-1].RealSquare=conturs[(int)conturs[j-1].ParentId-1].RealSquareForError-conturs[j-1].RealSquareForError;
				}
				if(conturs[j-1].outside & !conturs[j-1].inside)
				{
				}
				if(!conturs[j-1].outside & !conturs[j-1].inside)
				{
				}
				// For a contour that is inside only, if its parent is itself inside, its area is
				// added to the grandparent's RealSquareForError; otherwise it is subtracted from
				// the parent's. With A=100 and hole B=10, A.RealSquare becomes 90.
				if(!conturs[j-1].outside & conturs[j-1].inside)
				{
					if(conturs[(int)conturs[j-1].ParentId-1].inside)
					{
						conturs[(int)conturs[conturs[j-1].ParentId-1].ParentId-1].RealSquare=conturs[(int)conturs[conturs[j-1].ParentId-1].ParentId-1].RealSquareForError+conturs[j-1].RealSquareForError;
					}
					else
					conturs[(int)conturs[j-1].ParentId-1].RealSquare=conturs[(int)conturs[j-1].ParentId-1].RealSquareForError-conturs[j-1].RealSquareForError;
				}
			}
			ctr=0;
			
			// Each contour without the inside flag takes the next number and is marked not easy.
			// Inside contours reuse the number of the nearest preceding non-inside contour (0 if
			// none precedes them) and are marked easy. Error is reset for every contour.
			for(int i=1;i<=conturs.Count;i++)
			{
				conturs[i-1].Error=0.0;
				if(!conturs[i-1].inside & !conturs[i-1].outside)
				{
					ctr++;
					conturs[i-1].IndexContur=ctr;					
					conturs[i-1].easy=false;
				}
				else if(!conturs[i-1].inside & conturs[i-1].outside)
				{
					ctr++;
					conturs[i-1].IndexContur=ctr;					
					conturs[i-1].easy=false;
				}
				else if(conturs[i-1].inside & !conturs[i-1].outside)
				{
					conturs[i-1].IndexContur=ctr;					
					conturs[i-1].easy=true;
				}
				else if(conturs[i-1].inside & conturs[i-1].outside)
				{
					conturs[i-1].IndexContur=ctr;					
					conturs[i-1].easy=true;
				}
			}
			countContur=ctr;

			ReOrder();

		}

		/// <summary>
		/// Nesting is tested with one contour's CenterX/CenterY against the other's polygon through
		/// OLGeodezy.InPolygon, only between contours with the same ObjectName. Flags are
		/// overwritten rather than ORed, and RealSquare is adjusted inside the pair loop. The
		/// numbering and ReOrder steps match Order.
		/// </summary>
		public void Orderold()
		{
			int k=0;
			for(int i=1;i<=conturs.Count;i++)
			{
				for(int j=1;j<=conturs.Count;j++)
				{
					if(i!=j)
					{
						if(OLGeodezy.InPolygon(conturs[i-1].Point.ToArray(), conturs[j-1].CenterX, conturs[j-1].CenterY))
							if(conturs[i-1].ObjectName==conturs[j-1].ObjectName)
							{
							conturs[i-1].inside=conturs[i-1].Square<conturs[j-1].Square;
							conturs[i-1].outside=conturs[i-1].Square>conturs[j-1].Square;
							conturs[j-1].inside=conturs[j-1].Square<conturs[i-1].Square;
							conturs[j-1].outside=conturs[j-1].Square>conturs[i-1].Square;
							if(conturs[i-1].inside)
							{
								conturs[i-1].ParentId=conturs[j-1].ObjectId;
								conturs[j-1].RealSquare=conturs[j-1].RealSquareForError-conturs[i-1].RealSquareForError;
							}
							if(conturs[j-1].inside)
							{
								conturs[j-1].ParentId=conturs[i-1].ObjectId;
								conturs[i-1].RealSquare=conturs[i-1].RealSquareForError-conturs[j-1].RealSquareForError;
							}
							}
					}
				}
			}
			k=0;
			for(int i=1;i<=conturs.Count;i++)
			{
				if(!conturs[i-1].inside & !conturs[i-1].outside)
				{
					k++;
					conturs[i-1].IndexContur=k;					
					conturs[i-1].easy=false;
				}
				else if(!conturs[i-1].inside & conturs[i-1].outside)
				{
					k++;
					conturs[i-1].IndexContur=k;					
					conturs[i-1].easy=false;
				}
				else if(conturs[i-1].inside & !conturs[i-1].outside)
				{
					conturs[i-1].IndexContur=k;
					conturs[i-1].easy=true;
				}
				else if(conturs[i-1].inside & conturs[i-1].outside)
				{
					conturs[i-1].IndexContur=k;
					conturs[i-1].easy=true;
				}
			}
			countContur=k;

			ReOrder();
		}

		/// <summary>
		/// Works like Orderold but leaves RealSquare untouched; it sets only the flags, ParentId,
		/// IndexContur, easy and countContur.
		/// </summary>
		public void OrderEasy()
		{
			int k=0;
			for(int i=1;i<=conturs.Count;i++)
			{
				for(int j=1;j<=conturs.Count;j++)
				{
					if(i!=j)
					{
						if(OLGeodezy.InPolygon(conturs[i-1].Point.ToArray(), conturs[j-1].CenterX, conturs[j-1].CenterY))
							if(conturs[i-1].ObjectName==conturs[j-1].ObjectName)
							{
							conturs[i-1].inside=conturs[i-1].Square<conturs[j-1].Square;
							conturs[i-1].outside=conturs[i-1].Square>conturs[j-1].Square;
							conturs[j-1].inside=conturs[j-1].Square<conturs[i-1].Square;
							conturs[j-1].outside=conturs[j-1].Square>conturs[i-1].Square;
							if(conturs[i-1].inside)
							{
								conturs[i-1].ParentId=conturs[j-1].ObjectId;
							}
							if(conturs[j-1].inside)
							{
								conturs[j-1].ParentId=conturs[i-1].ObjectId;
							}
							}
					}
				}
			}
			k=0;
			for(int i=1;i<=conturs.Count;i++)
			{
				if(!conturs[i-1].inside & !conturs[i-1].outside)
				{
					k++;
					conturs[i-1].IndexContur=k;					
					conturs[i-1].easy=false;
				}
				else if(!conturs[i-1].inside & conturs[i-1].outside)
				{
					k++;
					conturs[i-1].IndexContur=k;					
					conturs[i-1].easy=false;
				}
				else if(conturs[i-1].inside & !conturs[i-1].outside)
				{
					conturs[i-1].IndexContur=k;
					conturs[i-1].easy=true;
				}
				else if(conturs[i-1].inside & conturs[i-1].outside)
				{
					conturs[i-1].IndexContur=k;
					conturs[i-1].easy=true;
				}
			}
			countContur=k;

			ReOrder();
		}

		/// <summary>
		/// First pass: whenever a contour with no parent (ParentId int.MinValue) has a child placed
		/// before it, the two are swapped and i is reset so the scan starts over. Second pass: a
		/// child that is not right after its parent, and whose predecessor has a different parent,
		/// is moved to just after the parent.
		/// </summary>
		public void ReOrder()
		{
			for(int i=0;i<conturs.Count;i++)
			{
				if(conturs[i].ParentId==int.MinValue)
				{
					for(int j=0;j<conturs.Count;j++)
					{
						if(conturs[j].ParentId==conturs[i].ObjectId)
						{
							if(i>j)
							{
						OLConturObject el=conturs[j];
						conturs[j]=conturs[i];
						conturs[i]=el;
						i=0;
							}
						}
					}
				}
			}
			for(int i=0;i<conturs.Count;i++)
			{
				if((Int32)conturs[i].ParentId!=Int32.MinValue)
				{
					for(int j=0;j<conturs.Count;j++)
					{
						if(conturs[j].ObjectId==conturs[i].ParentId && (i-j)!=1 && i!=0) //0-ой не зря, из-за i-1
						{
							if(conturs[i].ParentId!=conturs[i-1].ParentId)
							{
						OLConturObject el=conturs[i];
						// When the parent lies before the child, the insert shifts the old copy
						// from i to i+1, which is why i+1 is removed.
						conturs.Insert(j+1, el);
						conturs.RemoveAt(i+1);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The first loop clears One for each contour that shares its ObjectName with another
		/// non-easy contour; easy contours always get One true. The counts it stores per name are
		/// overwritten, because the second loop renumbers the non-One contours of each name 1, 2,
		/// 3... in list order. Example: non-easy contours named A, A and B get A=1, A=2, and B
		/// keeps its index with One true.
		/// </summary>
		public void ReIndex()
		{
			Dictionary<string, int> objNameCtr=new Dictionary<string, int>();
			for(int i=1;i<=conturs.Count;i++)
			{
				bool b=true;
				for(int j=1;j<=conturs.Count;j++)
				{
					if(i!=j)
					{
						if(conturs[i-1].ObjectName==conturs[j-1].ObjectName && !conturs[i-1].easy && !conturs[j-1].easy)
						{
							b=false;
							if(objNameCtr.ContainsKey(conturs[i-1].ObjectName))
							{
							objNameCtr[conturs[i-1].ObjectName]=objNameCtr[conturs[i-1].ObjectName]+1;
							conturs[i-1].IndexContur=objNameCtr[conturs[i-1].ObjectName];
							}
							else
							{
							objNameCtr.Add(conturs[i-1].ObjectName, 1);
							conturs[i-1].IndexContur=1;
							}
						}
					}
				}
				conturs[i-1].One=b;
			}

			for(int i=0;i<objNameCtr.Count;i++)
			{
				string objName=objNameCtr.Keys.ElementAt(i);
				int ctr=1;
				for(int j=1;j<=conturs.Count;j++)
				{
					if(conturs[j-1].One==false)
						if(conturs[j-1].ObjectName==objName)
						{
							conturs[j-1].IndexContur=ctr;
							ctr++;
						}
				}
			}
		}

		public int CountContur
		{
			get{return countContur;}
		}
		
		/// <summary>
		/// Returns the field itself, so any change a caller makes to the list changes this object's
		/// contours.
		/// </summary>
		public List<OLConturObject> Conturs
		{
			get{return conturs;}
		}

	}
}
