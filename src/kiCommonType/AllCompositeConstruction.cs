/*
 * Holds one component of a composite construction belonging to an object: its type, a name, an
 * area with an inaccuracy, a typed parameter value with its own inaccuracy, and the owning
 * object's id, all as public fields. Unlike the link classes it does not derive from
 * ALLBaseInfoItem and keeps its key in the Int64 Id field. Get reads an object's components
 * through lnkCompositeConstructionSelect, Add inserts and returns a new instance, Update writes
 * and then refreshes the fields, and Del deletes by Id. Two properties turn the type into a
 * Russian label and a fixed code string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using aldeLia;

namespace kiCommonType
{
    public class AllCompositeConstruction
    {
        /// <summary>
        /// Database key; Del refuses to run while it equals Int32.MinValue.
        /// </summary>
        public Int64 Id;
        /// <summary>
        /// Owning object's id, sent only by Add, so Update and Del never change which object a
        /// component belongs to.
        /// </summary>
        public Int64 Id_Object;
        public ALLObjectType ObjType;
        public string Name;
        public double Area;
        public double Inaccuracy;
        public dTypeParametr TypeParametr;
        public double Value;
        public double VInaccuracy;

        /// <summary>
        /// Sets every field as given without touching the database; Add calls it once the insert
        /// has returned the key.
        /// </summary>
        public AllCompositeConstruction(long id, long id_object, ALLObjectType objType, string name, 
            double area, double inaccuracy, dTypeParametr typeParametr, double value, double vInaccuracy)
        {
            this.Id = id;
            this.Id_Object = id_object;
            this.ObjType = objType;
            this.Name = name;
            this.Area = area;
            this.Inaccuracy = inaccuracy;
            this.TypeParametr = typeParametr;
            this.Value = value;
            this.VInaccuracy = vInaccuracy;
        }

        /// <summary>
        /// ObjType and TypeParametr are unboxing casts, so those columns must arrive as the enums'
        /// exact underlying integer type and not as database null, or an InvalidCastException is
        /// thrown; Name turns a null into an empty string and the numeric columns go through
        /// NullConvertorMS.
        /// </summary>
        public AllCompositeConstruction(System.Data.SqlClient.SqlDataReader r)
        {
            this.Id = Convert.ToInt64(r["Id"]);
            this.Id_Object = Convert.ToInt64(r["Id_Object"]);
            this.ObjType = (ALLObjectType)r["ObjType"];
            this.Name = r["Name"].ToString();
            this.Area = NullConvertorMS.DBToDouble(r["Area"]);
            this.Inaccuracy = NullConvertorMS.DBToDouble(r["Inaccuracy"]);
            this.TypeParametr = (dTypeParametr)r["TypeParametr"];
            this.Value = NullConvertorMS.DBToDouble(r["Value"]);
            this.VInaccuracy = NullConvertorMS.DBToDouble(r["VInaccuracy"]);
        }

        /// <summary>
        /// Maps each of the nine listed types to a Russian display label; any other value yields
        /// "-".
        /// </summary>
        public string objTypeStrKPT
        {
            get
            {
                if (ObjType == ALLObjectType.otBuilding) return "Здание";
                else if (ObjType == ALLObjectType.otConstruction) return "Сооружение";
                else if (ObjType == ALLObjectType.otFlat) return "Помещение";
                else if (ObjType == ALLObjectType.otENK) return "Предприятие как имущественный комплекс";
                else if (ObjType == ALLObjectType.otOneObject) return "Единый недвижимый комплекс";
                else if (ObjType == ALLObjectType.otParcel) return "Участок";
                else if (ObjType == ALLObjectType.otPark) return "Машино-место";
                else if (ObjType == ALLObjectType.onNone) return "Иной объект недвижимости";
                else if (ObjType == ALLObjectType.otUncomplited) return "Объект незавершенного строительства";
                else return "-";
            }
        }

        /// <summary>
        /// Maps the same nine types as objTypeStrKPT to fixed twelve-character code strings, with
        /// "-" for any other value, so the two properties cover the same set of types.
        /// </summary>
        public string objTypeRealty
        {
            get
            {
                if (ObjType == ALLObjectType.otBuilding) return "002001002000";
                else if (ObjType == ALLObjectType.otConstruction) return "002001004000";
                else if (ObjType == ALLObjectType.otFlat) return "002001003000";
                else if (ObjType == ALLObjectType.otENK) return "002001006000";
                else if (ObjType == ALLObjectType.otOneObject) return "002001008000";
                else if (ObjType == ALLObjectType.otParcel) return "002001001000";
                else if (ObjType == ALLObjectType.otPark) return "002001009000";
                else if (ObjType == ALLObjectType.onNone) return "002001010000";
                else if (ObjType == ALLObjectType.otUncomplited) return "002001005000";
                else return "-";
            }
        }

        /// <summary>
        /// Returns a List rather than an array, one component per row for id_object, and an empty
        /// list when the object has none.
        /// </summary>
        public static List<AllCompositeConstruction> Get(Int64 id_object)
        {
            List<AllCompositeConstruction> Results = new List<AllCompositeConstruction>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkCompositeConstructionSelect";
            cmd.Parameters.Add("@Id_Object", System.Data.SqlDbType.BigInt).Value = id_object;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                Results.Add(new AllCompositeConstruction(r));
            }
            r.Close();

            return Results;
        }

        /// <summary>
        /// Matches the row by Id and sends the type and parameter kind as their int values; fields
        /// are refreshed only after ExecuteNonQuery returns, so a failed call leaves the object as
        /// it was, and true is returned whenever no exception is thrown.
        /// </summary>
        public bool Update(ALLObjectType objType, string name, 
            double area, double inaccuracy, dTypeParametr typeParametr, double value, double vInaccuracy)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkCompositeConstructionUpdate";
            cmd.Parameters.Add("@ID", System.Data.SqlDbType.BigInt).Value = this.Id;
            cmd.Parameters.Add("@objType", System.Data.SqlDbType.Int).Value = (int)objType;
            cmd.Parameters.Add("@name", System.Data.SqlDbType.NVarChar).Value = name;
            // Numeric values pass through NullConvertorMS.DoubleToDB, as in Add, so both paths
            // convert them alike.
            cmd.Parameters.Add("@area", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(area);
            cmd.Parameters.Add("@inaccuracy", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(inaccuracy);
            cmd.Parameters.Add("@typeParametr", System.Data.SqlDbType.Int).Value = (int)typeParametr;
            cmd.Parameters.Add("@value", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(value);
            cmd.Parameters.Add("@vInaccuracy", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(vInaccuracy);

            cmd.ExecuteNonQuery();

            this.ObjType = objType;
            this.Name = name;
            this.Area = area;
            this.Inaccuracy = inaccuracy;
            this.TypeParametr = typeParametr;
            this.Value = value;
            this.VInaccuracy = vInaccuracy;

            return true;
        }

        public static AllCompositeConstruction Add(Int64 id_object,
            ALLObjectType objType, string name, double area, double inaccuracy, 
            dTypeParametr typeParametr, double value, double vInaccuracy)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkCompositeConstructionAdd";
            cmd.Parameters.Add("@objType", System.Data.SqlDbType.Int).Value = (int)objType;
            cmd.Parameters.Add("@name", System.Data.SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@area", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(area);
            cmd.Parameters.Add("@inaccuracy", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(inaccuracy);
            cmd.Parameters.Add("@typeParametr", System.Data.SqlDbType.Int).Value = (int)typeParametr;
            cmd.Parameters.Add("@value", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(value);
            cmd.Parameters.Add("@vInaccuracy", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(vInaccuracy);

            cmd.Parameters.Add("@id_object", System.Data.SqlDbType.BigInt).Value = id_object;
            cmd.Parameters.Add("@ID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // Convert.ToInt32 narrows the BigInt key and throws OverflowException beyond Int32
            // range; the int is then widened back to long for the constructor.
            return new AllCompositeConstruction(Convert.ToInt32(cmd.Parameters["@ID"].Value), id_object, objType, name, area, inaccuracy, typeParametr, value, vInaccuracy);
        }

        public bool Del()
        {
            // Int32.MinValue is widened to long for this comparison, so only an Id of exactly that
            // value is refused.
            if (Id == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkCompositeConstructionDelete";
            cmd.Parameters.Add("@ID", System.Data.SqlDbType.BigInt).Value = Id;
            cmd.ExecuteNonQuery();

            return true;
        }

    }
}
