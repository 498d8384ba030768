/*
 * Reads a DXF-style text file and collects the outlines of its POLYLINE and LWPOLYLINE entities as
 * contours of one region. The constructor finds the ENTITIES section and passes its reader to
 * ReadEntities, which dispatches on entity names. Every method reads from that same reader, so
 * each call starts where the previous one stopped. Each outline becomes a new contour in
 * objRegion[0], and a vertex equal to that contour's first point is not stored.
 */
using System;


namespace garveRo
{
    public class DXFImport
    {
        /// <summary>
        /// Holds the import result, filled while the constructor runs.
        /// </summary>
        public allCommonTypeObmen.actListRegion region;
        public DXFImport(string filename)
        {
             
            region = new allCommonTypeObmen.actListRegion();
            // The region at index 0 receives every contour; the read methods index it directly, so
            // it must exist before ReadEntities runs.
            region.objRegion.Add(new allCommonTypeObmen.actObjRegion("", -1));

            System.IO.StreamReader sr = new System.IO.StreamReader(filename);
            string line = string.Empty;
            while(!sr.EndOfStream)
            {
                 line = sr.ReadLine();
                if (line.Trim() == "ENTITIES")
                    ReadEntities(sr);

            }
        }

        public void ReadEntities(System.IO.StreamReader sr)
        {
            string line = string.Empty;
            while (!sr.EndOfStream & (line.Trim() != "ENDSEC"))
            {
                line = sr.ReadLine();
                if (line.Trim() == "POLYLINE")
                    ReadPolyline(sr);

                // ReadLWPolyline returns true when the next entity is another LWPOLYLINE, so
                // back-to-back ones are each read into their own contour.
                if (line.Trim() == "LWPOLYLINE")
                {
                    while (ReadLWPolyline(sr)) ;
                }
            }
          
        }

        public void ReadPolyline(System.IO.StreamReader sr)
        {
            string line = string.Empty;
            // Each POLYLINE gets a fresh contour, and the vertices below always go to the last
            // contour in the list.
            region.objRegion[0].objContur.Add(new allCommonTypeObmen.actObjContur());
            while (!sr.EndOfStream & (line.Trim() != "SEQEND" & line.Trim()!="ENDSEC" ))
            {
                line = sr.ReadLine();
                if (line.Trim() == "VERTEX")
                {
                    PointD polt = ReadVertex(sr);

                    // The first vertex is always kept, and later ones are skipped when they
                    // exactly equal it; for vertices (0,0),(10,0),(10,5),(0,0) the contour keeps
                    // three points.
                    if (region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X.Count == 0  )
                    {
                        region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X.Add(polt.X);
                        region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].Y.Add(polt.Y); 
                    }
                    else
                    if (!(region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X[0] == polt.X &
                         region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].Y[0] == polt.Y
                          ))
                    {
                        region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X.Add(polt.X);
                        region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].Y.Add(polt.Y);
                    }
                }
            }
        }

        /// <summary>
        /// The line after code 10 is X and the line after code 20 is Y, both parsed with the
        /// invariant culture, so a period is the decimal separator. It returns once both are read;
        /// if the stream ends or SEQEND or ENDSEC comes first, a default PointD is returned.
        /// </summary>
        public PointD ReadVertex(System.IO.StreamReader sr)
        {
            string line = string.Empty;
            double x = 0;
            double y = 0;
            string readX = "";
            string readY = "";
            while (!sr.EndOfStream & (line.Trim() != "SEQEND" & line.Trim() != "ENDSEC"))
            {
                line = sr.ReadLine();

                if (line.Trim() == "10")
                {
                    readX = sr.ReadLine();
                    x = Convert.ToDouble(readX.Trim(), System.Globalization.CultureInfo.InvariantCulture);
                }
                if(line.Trim()=="20")
                {
                    readY = sr.ReadLine();
                    y = Convert.ToDouble (readY.Trim(), System.Globalization.CultureInfo.InvariantCulture);
                }
                if (readX != string.Empty && readY != string.Empty)
                    return new PointD(x, y);
              
            }
            return new PointD();
        }

        /// <summary>
        /// Reads one LWPOLYLINE into a new contour; the result says whether another LWPOLYLINE
        /// follows at once.
        /// </summary>
        public bool ReadLWPolyline(System.IO.StreamReader sr)
        { 
            string line = string.Empty;
                region.objRegion[0].objContur.Add(new allCommonTypeObmen.actObjContur());
            string readX = string.Empty;
            string readY = string.Empty;
            while (!sr.EndOfStream & (line.Trim() != "SEQEND" & line.Trim() != "ENDSEC"))
            {
                line = sr.ReadLine();

                if (line.Trim() == "10")
                {
                    readX = sr.ReadLine();
                    // Code 20 must come right after the X value; otherwise no point is added for
                    // this X.
                    string checkY = sr.ReadLine();

                    if (checkY.Trim() == "20")
                    {
                        readY = sr.ReadLine();
                        PointD polt = new PointD(Convert.ToDouble(readX, System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(readY, System.Globalization.CultureInfo.InvariantCulture));

                        // Same rule as in ReadPolyline: a point equal to the contour's first point
                        // is dropped.
                        if (region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X.Count == 0)
                        {
                            region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X.Add(polt.X);
                            region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].Y.Add(polt.Y);
                        }
                        else
                            if (!(region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X[0] == polt.X &
                                 region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].Y[0] == polt.Y
                                  ))
                            {
                                region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].X.Add(polt.X);
                                region.objRegion[0].objContur[region.objRegion[0].objContur.Count - 1].Y.Add(polt.Y);
                            }
                    }
                }


                // Hitting the next entity marker (group code 0) ends this outline. For LWPOLYLINE,
                // true tells the caller to start a new contour at once. The marker line is already
                // consumed here, so ReadEntities would never see it; a POLYLINE is read here.
                else if (line.Trim() == "0")
                {
                    // At end of stream ReadLine returns null, so an empty string stands in to keep
                    // Trim from throwing.
                    line = sr.ReadLine() ?? string.Empty;
                    if (line.Trim() == "LWPOLYLINE") return true;
                    if (line.Trim() == "POLYLINE") ReadPolyline(sr);
                    return false;
                }
                else sr.ReadLine();
            }
            // Reached at end of stream or after SEQEND or ENDSEC, which stops the caller's loop.
            return false;
        }
    }
}
