/*
 * Builds segment records from XML. The constructor reads each field from a named child value of
 * one node, and GetObjectSegments walks a parent node's "Segments" groups to create one record per
 * "Segment" element. Equality and hashing use only the id, so two records with the same id match
 * in sets and dictionaries whatever their other values. After loading, only Status and the public
 * fields can change.
 */
using System;
using System.Collections.Generic;
using kiCommonType;

namespace aldeLia
{
    public class tmpSegment
    {
        private long nId;
        private long nBeginPointId;
        private long nEndPointId;
        private double dAngle;
        private double dHzProlozh;
        private string cDescr;
        private geomSegmentAgreeInfo nAgree;
        private geomSegmentStatus nStatus;
        private string cNear;
        private string cNote;
        private double dError;

        private bool bIsDel;

        /// <summary>
        /// These public fields and Order are not set by the constructor, so they keep default
        /// values until callers assign them.
        /// </summary>
        public bool CZU;
        public bool ISX;
        public bool Enough;

        public int Order;

        public tmpSegment(System.Xml.XmlNode xnObj)
        {
            // Ids are read as int and then widened to long.
            nId = Archiver.GetValue<int>(xnObj, "nSegmentId");
            nBeginPointId = Archiver.GetValue<int>(xnObj, "nBegPointId");
            nEndPointId = Archiver.GetValue<int>(xnObj, "nEndPointId");
            dAngle = Archiver.GetValue<double>(xnObj, "nAngle");
            dHzProlozh = Archiver.GetValue<double>(xnObj, "nHzProlozh");
            dError = Archiver.GetValue<double>(xnObj, "nInaccuracy");
            nAgree = (geomSegmentAgreeInfo)Archiver.GetValue<int>(xnObj, "nAgree");
            // The int is narrowed to Int16 before the enum cast, so in an unchecked context only
            // its low 16 bits reach Status; for example, 65537 becomes 1.
            nStatus = (geomSegmentStatus)(Int16)Archiver.GetValue<int>(xnObj, "nStatus");
            cDescr = Archiver.GetValue<string>(xnObj, "cDescr");
            cNear = Archiver.GetValue<string>(xnObj, "cNear");
            cNote = Archiver.GetValue<string>(xnObj, "cNote");
            // Any positive value marks the record as deleted, while zero or a negative value
            // leaves it live.
            bIsDel = (Archiver.GetValue<int>(xnObj, "nIsDel") > 0);
        }

        /// <summary>
        /// Only direct children named "Segments" are searched, and within them only direct
        /// "Segment" children. Several groups are merged in document order, and with no matching
        /// group the result is an empty array.
        /// </summary>
        public static tmpSegment[] GetObjectSegments(System.Xml.XmlNode xnChild)
        {
            List<tmpSegment> tmpSegments = new List<tmpSegment>();
            foreach (System.Xml.XmlNode x in xnChild.ChildNodes)
                if (x.Name == "Segments")
                    foreach (System.Xml.XmlNode xn in x.ChildNodes)
                        if (xn.Name == "Segment")
                            tmpSegments.Add(new tmpSegment(xn));
            return tmpSegments.ToArray();
        }

        /// <summary>
        /// The cast keeps the low 32 bits of the id. Since ids are loaded as int, the hash equals
        /// the id, and equal ids give equal hashes as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)nId;
        }
        /// <summary>
        /// Returns false for null or any object that isn't a tmpSegment; otherwise it compares ids
        /// only.
        /// </summary>
        public override bool Equals(object obj)
        {
            tmpSegment other = obj as tmpSegment;
            if (other == null) return false;
            return nId.Equals(other.nId);
        }

        public long Id
        {
            get
            {
                return nId;
            }
        }
        public long BeginPointId
        {
            get
            {
                return nBeginPointId;
            }
        }
        public long EndPointId
        {
            get
            {
                return nEndPointId;
            }
        }
        public double Angle
        {
            get
            {
                return dAngle;
            }
        }
        public double HzProlozh
        {
            get
            {
                return dHzProlozh;
            }
        }
        public string Descr
        {
            get
            {
                return cDescr;
            }
        }
        public geomSegmentAgreeInfo Agree
        {
            get
            {
                return nAgree;
            }
        }
        public geomSegmentStatus Status
        {
            get
            {
                return nStatus;
            }
            set
            {
                nStatus = value;
            }
        }
        public string Near
        {
            get
            {
                return cNear;
            }
        }
        public string Note
        {
            get
            {
                return cNote;
            }
        }
        public double Error
        {
            get
            {
                return dError;
            }
        }
        public bool IsDel
        {
            get
            {
                return bIsDel;
            }
        }
        /// <summary>
        /// Maps saNone and saAgreed to fixed display labels and any other value to an empty string.
        /// </summary>
        public string AgreeString
        {
            get
            {
                string r = "";
                switch (nAgree)
                {
                    case geomSegmentAgreeInfo.saNone: r = "Не согласована"; break;
                    case geomSegmentAgreeInfo.saAgreed: r = "Согласована"; break;
                    default: r = string.Empty; break;
                }
                return r;
            }
        }
    }
}
