#region Using


using MultiLang;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Professional.ElementaryClasses;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Render;
using VectorDraw.Professional.Constants;
#endregion

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Summary description for Utilities.
    /// </summary>    
    public class Utilities
    {
		public Utilities()
		{
        }


        #region Functions
        /// <summary>
        /// Converte un TGPSPositionECEF in un punto vdLib.
        /// </summary>
        /// <param name="gpspos"></param>
        /// <returns></returns>
        public static gPoint GPSPositionECEF2vdPoint(LorleTor.TGPSPositionECEF gpspos)
        {
            return new gPoint(gpspos.X, gpspos.Y, gpspos.Z);
        }

        /// <summary>
        /// Converte un punto vdLib in GPSPositionECEF.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static LorleTor.TGPSPositionECEF vdPoint2GPSPositionECEF(gPoint point)
        {
            // The constructor receives y first and x second, the reverse of the order in which
            // GPSPositionECEF2vdPoint reads the fields back; changing either side alone breaks the
            // round trip.
            return new LorleTor.TGPSPositionECEF(point.y, point.x, point.z);
        }

        /// <summary>
        /// Converte GPSPosition in vdPoint.
        /// </summary>
        /// <param name="gpspos"></param>
        /// <returns></returns>
        public static gPoint GPSPosition2vdPoint(LorleTor.TGPSPosition gpspos)
        {
            // Longitude goes to x and latitude to y, so drawing x is east-west and y is
            // north-south.
            return new gPoint(gpspos.Longitude, gpspos.Latitude, gpspos.Height);
        }

        /// <summary>
        /// Converte un punto vdLib in un GPSPosition.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static LorleTor.TGPSPosition vdPoint2GPSPosition(gPoint point)
        {
            // Arguments are passed as y, x, z, mirroring GPSPosition2vdPoint so latitude comes
            // from y and longitude from x.
            return new LorleTor.TGPSPosition(point.y, point.x, point.z);
        }

        /// <summary>
        /// Converte un TXYZPoint in un vdPoint.
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static gPoint XYZPoint2vdPoint(LorleTor.TXYZPoint pos)
        {
            if (pos.Z.IsValue)
            {
                return new gPoint(pos.X, pos.Y, pos.Z.Value);
            }
            else
            {
                // -9999 marks a missing elevation; vdPoint2XYZPoint treats exactly that z as "no
                // value", so a real height of -9999 cannot be stored.
                return new gPoint(pos.X, pos.Y, -9999);
            }
        }

        /// <summary>
        /// Converte un punto vdLib in TXYZPoint.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static LorleTor.TXYZPoint vdPoint2XYZPoint(gPoint point)
        {
            // Exact comparison works only because the sentinel is written as the literal -9999;
            // any computed z near it counts as a real height.
            if (point.z == -9999)
            {
                return new LorleTor.TXYZPoint(point.x, point.y,point.z, false);
            }
            else
            {
                return new LorleTor.TXYZPoint(point.x, point.y, point.z, true);
            }            
        }

        /// <summary>
        /// Restituisce un double dalla struttura TDouble.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double TDouble2Double(LorleTor.TDouble value)
        {
            if (value.IsValue)
            {
                return value.Value;
            }
            else
            {
                // Same -9999 sentinel as for point elevations; Double2TDouble maps it back to an
                // empty value.
                return -9999;
            }
        }

        /// <summary>
        /// Converte un double in TDouble.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static LorleTor.TDouble Double2TDouble(double value)
        {
            if (value == -9999)
            {
                // The stored value is 0 with the flag false, so the sentinel itself is not kept.
                return new LorleTor.TDouble(0,false); ;
            }
            else
            {
                return new LorleTor.TDouble(value, true);
            }
        }
        #endregion
    }
}
