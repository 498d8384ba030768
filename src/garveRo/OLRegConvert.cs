/*
 * Moves the contour points of a map region away from the edges of a given bounding box. The box is
 * split into 60 steps per axis. A point closer to an edge than allowed is moved inward by a number
 * of steps that depends on how many distinct region points lie below or above it on that axis.
 * KoeffPointX and KoeffPointY supply those counts and use FindPoint to skip duplicate coordinates.
 */
namespace garveRo
{
	using System.Drawing;
	using System.Collections.Generic;
	
	public class OLRegConvert
	{
		public static allCommonTypeObmen.actDocMapRegion ConvertRegionMinMax(allCommonTypeObmen.actDocMapRegion source, double minX, double minY, double maxX, double maxY)
		{
			allCommonTypeObmen.actDocMapRegion res=null;
			// Each step is one sixtieth of the extent. If min equals max, the step is 0, so points
			// beyond a bound are only clamped onto it.
			double stepX=(maxX-minX)/60;
			double stepY=(maxY-minY)/60;
			if(source!=null)
			{
				res=new allCommonTypeObmen.actDocMapRegion();
				foreach(allCommonTypeObmen.actDocMapObject obj in source.objRegion)
				{
					allCommonTypeObmen.actDocMapObject booL=new allCommonTypeObmen.actDocMapObject(obj.Name, obj.ID, obj.TypeObject);
					foreach(allCommonTypeObmen.actObjContur contour in obj.objContur)
					{
						allCommonTypeObmen.actObjContur konT=new allCommonTypeObmen.actObjContur();
						for(int i=0;i<contour.X.Count;i++)
						{
							double X=contour.X[i];
							double Y=contour.Y[i];
							// A point with c1 distinct points to its left must be at least c1
							// steps from minX; otherwise it moves to c1+1 steps. Example: minX=0
							// and maxX=600 give step 10, and X=5 with 2 points to its left fails
							// 5<20 and becomes 30. The max test then recounts for the moved X, and
							// each KoeffPoint call rescans the whole source region.
							if(X<minX+KoeffPointX(X, source).X*stepX)
							X=minX+(KoeffPointX(X, source).X+1)*stepX;
							if(X>maxX-KoeffPointX(X, source).Y*stepX)
							X=maxX-(KoeffPointX(X, source).Y+1)*stepX;
							if(Y<minY+KoeffPointY(Y, source).X*stepY)
							Y=minY+(KoeffPointY(Y, source).X+1)*stepY;
							if(Y>maxY-KoeffPointY(Y, source).Y*stepY)
							Y=maxY-(KoeffPointY(Y, source).Y+1)*stepY;
							konT.X.Add(X);
							konT.Y.Add(Y);
						}
						// Only X, Y and the first three Num entries are copied, so every source
						// contour needs at least three Num values. Angle is not carried over.
						konT.Num.Add(contour.Num[0]);//классификатор
						konT.Num.Add(contour.Num[1]);//metka
						konT.Num.Add(contour.Num[2]);//code
						booL.objContur.Add(konT);
					}
					res.objRegion.Add(booL);
				}
			}
			return res;
		}
		/// <summary>
		/// Compares both coordinates for exact equality, with no tolerance.
		/// </summary>
		public static bool FindPoint(double x, double y, List<PointD> lstPoint)
		{
			bool res=false;
			foreach(PointD p in lstPoint)
			{
				if(p.X==x & p.Y==y) res=true;
			}
			return res;
		}
		/// <summary>
		/// возвращает коэффициент сдвига, на который нужно умножить шаг, чтобы избавиться от минимакса
		/// </summary>
		public static Point KoeffPointX(double x, allCommonTypeObmen.actDocMapRegion source)
		{
			// Returns Point(count of distinct region points with X below x, count with X above x).
			// Points at exactly x are counted in neither, and a repeated coordinate pair is
			// counted once.
			int c1=0;//больше minX
			int c2=0;//меньше maxX
			List<PointD> controlPoints=new List<PointD>();
			controlPoints.Clear();
			foreach(allCommonTypeObmen.actDocMapObject obj in source.objRegion)
			{
				foreach(allCommonTypeObmen.actObjContur contour in obj.objContur)
				{
					for(int i=0;i<contour.X.Count;i++)
					{
						if(!FindPoint(contour.X[i], contour.Y[i], controlPoints))
						controlPoints.Add(new PointD(contour.X[i], contour.Y[i]));
					}
				}
			}
			foreach(PointD p in controlPoints)
			{
				if(p.X<x) c1++;
				if(p.X>x) c2++;
			}
			return new Point(c1, c2);
		}

		/// <summary>
		/// возвращает коэффициент сдвига, на который нужно умножить шаг, чтобы избавиться от минимакса
		/// </summary>
		public static Point KoeffPointY(double y, allCommonTypeObmen.actDocMapRegion source)
		{
			// Counts the same way as KoeffPointX, but on the Y axis.
			int c1=0;//больше minY
			int c2=0;//меньше maxY
			List<PointD> controlPoints=new List<PointD>();
			controlPoints.Clear();
			foreach(allCommonTypeObmen.actDocMapObject obj in source.objRegion)
			{
				foreach(allCommonTypeObmen.actObjContur contour in obj.objContur)
				{
					for(int i=0;i<contour.X.Count;i++)
					{
						if(!FindPoint(contour.X[i], contour.Y[i], controlPoints))
						controlPoints.Add(new PointD(contour.X[i], contour.Y[i]));
					}
				}
			}
			foreach(PointD p in controlPoints)
			{
				if(p.Y<y) c1++;
				if(p.Y>y) c2++;
			}
			return new Point(c1, c2);
		}
		
	}
}
