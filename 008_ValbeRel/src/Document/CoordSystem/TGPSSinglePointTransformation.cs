using System;
using System.Collections.Generic;

using LorleTor;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Converts GPS latitude, longitude and height to local grid coordinates and back, using a
    /// Transverse Mercator projection centred on one localization point.
    /// </summary>
    public class TGPSSinglePointTransformation
    {
        private TGPSLocalizationPoint LocPoint;

        //For coordinate transformations
        CoordinateSystemFactory cFac;
        ICoordinateTransformation ctWGS84_LocalTM;
        ICoordinateTransformation LocalTM_ctWGS84;
        GeographicCoordinateSystem gcsWGS84;
        ProjectedCoordinateSystem tmLocal;
        IProjection projection;
        CoordinateTransformationFactory ctFac;
        List<ProjectionParameter> parameters;
        private double m_dGroundScale;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TGPSSinglePointTransformation()
        {
            try
            {
                //For coordinate tranformations management
                cFac = new CoordinateSystemFactory();
                // Angles in this system are in degrees; SetParameters and the conversions below pass
                // degrees, since they convert radians with 180 / PI.
                gcsWGS84 = cFac.CreateGeographicCoordinateSystem("WGS 84", AngularUnit.Degrees, HorizontalDatum.WGS84, PrimeMeridian.Greenwich, new AxisInfo("Lat", AxisOrientationEnum.East), new AxisInfo("Long", AxisOrientationEnum.North));
                m_dGroundScale = 1.0;
            }
            catch { };
        }

        /// <summary>
        /// Must run before CalculateNEZ or CalculateLLH; they use the transformations, parameters
        /// and LocPoint set here.
        /// </summary>
        public void SetParameters(TGPSLocalizationPoint point)
        {
            LocPoint = point;
            parameters = new List<ProjectionParameter>(5);

            //Create projection
            parameters.Add(new ProjectionParameter("latitude_of_origin", LocPoint.GPSPosition.Latitude * 180 / Math.PI));
            parameters.Add(new ProjectionParameter("central_meridian", LocPoint.GPSPosition.Longitude * 180 / Math.PI));
            // Unit scale so grid distances are ellipsoid distances; ground scaling is applied
            // separately.
            parameters.Add(new ProjectionParameter("scale_factor", 1));
            parameters.Add(new ProjectionParameter("false_easting", LocPoint.LocalPosition.X));
            parameters.Add(new ProjectionParameter("false_northing", LocPoint.LocalPosition.Y));

            projection = cFac.CreateProjection("Transverse_mercator", "Transverse_Mercator", parameters);

            //Local projection
            tmLocal = cFac.CreateProjectedCoordinateSystem("LocalCoord", gcsWGS84, projection, LinearUnit.Metre, new AxisInfo("Lat", AxisOrientationEnum.East), new AxisInfo("Long", AxisOrientationEnum.North));

            //Create transformations WGS84 to local projection and back
            ctFac = new CoordinateTransformationFactory();
            ctWGS84_LocalTM = ctFac.CreateFromCoordinateSystems(gcsWGS84, tmLocal);
            LocalTM_ctWGS84 = ctFac.CreateFromCoordinateSystems(tmLocal, gcsWGS84);

            //Calc scale Factor
            m_dGroundScale = (LocPoint.GPSPosition.Height + 6378137.0) / (6378137.0);
        }

        public void Reset()
        {

        }

        /// <summary>
        /// Calculate NEZ from latitude, longitude and height.
        /// </summary>
        /// <returns>true if coordinate valid, false otherwise</returns>
        public bool CalculateNEZ(double dLat, double dLong, double dHeight,
                                        out double dE, out double dN, out double dZ)
        {           
            //Calculate E,N first
            double[] point;
            double[] transformedPt;

            //Our transformation works in X longitude; Y lat format
            double[] pointLatLonH = new double[3] { dLong * 180 / Math.PI, dLat * 180 / Math.PI, dHeight };
            point = pointLatLonH;

            ctWGS84_LocalTM.MathTransform.Transform(ref point[0], ref point[1], ref point[2]);
            transformedPt = point;
            dE = transformedPt[0];
            dN = transformedPt[1];
            dZ = transformedPt[2];

            //Then Z
            bool bSuccess = CalculateZ(dHeight, out dZ);

            //If ground distance manage it
            if (LocPoint.GroundDistance)
            {
                double dux = 0, duy = 0, dun = 0, duz = 0, dd = 0;
                Maths.Versore(parameters[3].Value, parameters[4].Value,
                              dE, dN, out dux, out duy, out dun, out duz, out dd);


                dE = parameters[3].Value + dd * m_dGroundScale * dux;
                dN = parameters[4].Value + dd * m_dGroundScale * duy;
            }

            return true;
        }

        /// <summary>
        /// Calculate LLH from NEZ. Lat. and Long. returned (output) are in radians.
        /// When input dZ is not valid, this method sets it at ZERO, valid.
        /// </summary>
        /// <param name="dLat">[rad]</param>
        /// <param name="dLong">[rad]</param>
        /// <param name="dHeight">[m]</param>
        public bool CalculateLLH(double dE, double dN, TDouble dZ,
                                out double dLat, out double dLong,out double dHeight)
        {
            double dlocalx = 0, dlocaly = 0, dOriginE = 0, dOriginN = 0, d = 0;
            //If ground distance manage it
            if (LocPoint.GroundDistance)
            {
                Maths.Versore(parameters[3].Value, parameters[4].Value,
                              dE, dN, out dlocalx, out dlocaly, out dOriginE, out dOriginN, out d);
                
                dE = parameters[3].Value + d * dlocalx / m_dGroundScale;
                dN = parameters[4].Value + d * dlocaly / m_dGroundScale;                
            }

            //Then calc Lat., Long., H
            double[] point, transformedPt;

            //Our transformation works in X longitude; Y lat format
            double[] pointNZE = new double[3] { dE, dN, dZ.Value };
            point = pointNZE;

            LocalTM_ctWGS84.MathTransform.Transform(ref point[0], ref point[1], ref point[2]);
            transformedPt = point;
            dLong = transformedPt[0] * Math.PI / 180;
            dLat = transformedPt[1] * Math.PI / 180;
            dHeight = transformedPt[2];

            //If Z is not valid, set it at zero
            if (!dZ.IsValue)
            {
                dZ.IsValue = true;
                dZ.Value = 0;
            }

            //Then Ortometric and ellipsoidic height
            if (dZ.IsValue  && LocPoint.LocalPosition.Z.IsValue)
            {
                bool bSuccess = CalculateH(dZ.Value, out dHeight);
            }
            else
            {
                dHeight = 0;                
            }
          
            return true;
        }

        /// <summary>
        /// Calculate Z from ellipsoidal height.
        /// </summary>
        /// <param name="dHeight">GPS Receiver height</param>
        /// <param name="dZ">Environment height</param>
        public bool CalculateZ(double dHeight, out double dZ)
        {
            // Shifts by the point's local-minus-ellipsoidal height difference. Example: local Z
            // 100, GPS height 148 gives Z = height - 48.
            dZ = dHeight + (LocPoint.LocalPosition.Z.Value - LocPoint.GPSPosition.Height);
            return true;
        }

        /// <summary>
        /// Inverse of CalculateZ: adds back the same difference.
        /// </summary>
        public bool CalculateH(double dZ, out double dH)
        {
            dH = dZ - (LocPoint.LocalPosition.Z.Value - LocPoint.GPSPosition.Height);
            return true;
        }
    }
}
