/*
 * Reduces total-station observations and converts GNSS coordinates, with angles in radians and
 * lengths in meters. CalcCoordinate splits a slope distance into horizontal and vertical parts
 * through CalcHorizontalDistance and CalcVerticalDistance. It then places the point from the
 * station and, in offset modes, shifts it and fills auxiliary points. The other methods stand
 * alone: a resection from two stations, parsing of fixed-width GSI words, averaging of two
 * readings taken in opposite instrument faces, an atmospheric correction, and conversions between
 * latitude/longitude/height and Earth-centered Cartesian coordinates.
 */
using System;
using System.Linq;

namespace LorleTor
{
    /// <summary>
    /// Maths and Surveying calculations
    /// </summary>
    public class MathsTopo
    {
        /// <summary>
        /// Earth radius (meters)
        /// </summary>
        public const double EARTH_RADIUS = 6378137;

        /// <summary>
        /// Calculate Designated Station coordinates
        /// </summary>
        /// <param name="pStation">Station coordinates</param>
        /// <param name="dInstrumHeight">Instrument height</param>        
        /// <param name="dTargetHeight">Target height</param>
        /// <param name="dHorizAngle">Horizontal angle</param>
        /// <param name="dAzimuthCorr">Azimuth correction</param>
        /// <param name="dVertAngle">Vertical angle</param>
        /// <param name="dSlopeDist">Slope distance</param>
        /// <param name="bAdjust">Perform adjustment</param>
        /// <param name="dAverageElev">Average elevation</param>
        /// <param name="dScaleFactor">Scale factor</param>
        /// <param name="dRefraction">Refraction</param>
        /// <param name="pPos">Calculated coordinates</param>
        /// <returns>True if successful</returns>
        public static bool CalcCoordinate(TXYZPoint pStation, double dInstrumHeight, double dTargetHeight, double dHorizAngle, double dAzimuthCorr, double dVertAngle, double dSlopeDist, bool bAdjust, TDouble dAverageElev, TDouble dScaleFactor, TDouble dRefraction, out TXYZPoint pPos)
        {
            // Standard mode ignores every offset argument, so zeros are passed and the two
            // auxiliary outputs are discarded.
            TXYZPoint pAux1, pAux2;
            return CalcCoordinate(TPSCalcMode.Standard, pStation, dInstrumHeight, dTargetHeight, dHorizAngle, dAzimuthCorr, dVertAngle, dSlopeDist, 0, 0, 0, 0, 0, bAdjust, dAverageElev, dScaleFactor, dRefraction, out pPos, out pAux1, out pAux2);
        }

        /// <summary>
        /// The horizontal direction is dHorizAngle plus dAzimuthCorr, measured from the +Y axis
        /// toward +X (X uses sine, Y cosine). When dSlopeDist is zero or negative, the method
        /// returns false with all three outputs left as freshly constructed points.
        /// </summary>
        public static bool CalcCoordinate(TPSCalcMode mode, TXYZPoint pStation, double dInstrumHeight, double dTargetHeight, double dHorizAngle, double dAzimuthCorr, double dVertAngle, double dSlopeDist, double dOffsetHA, double dOffsetVA, double dOffsetDist, double dOffsetSq, double dOffsetVert, bool bAdjust, TDouble dAverageElev, TDouble dScaleFactor, TDouble dRefraction, out TXYZPoint pPos, out TXYZPoint pAux1, out TXYZPoint pAux2)
        {
            bool bResult = false;

            pPos = new TXYZPoint();
            pAux1 = new TXYZPoint();
            pAux2 = new TXYZPoint();
            if (dSlopeDist > 0)
            {
                double hDist = CalcHorizontalDistance(dSlopeDist, dVertAngle, bAdjust, dRefraction, dAverageElev, dScaleFactor);
                double vDist = CalcVerticalDistance(dSlopeDist, dVertAngle, bAdjust, dRefraction);

                // Example: hDist 100 with direction π/2 gives X + 100 and Y unchanged, since
                // cos(π/2) ≈ 0.
                pPos.X = pStation.X + hDist * Math.Sin(dHorizAngle + dAzimuthCorr);
                pPos.Y = pStation.Y + hDist * Math.Cos(dHorizAngle + dAzimuthCorr);
                // Height is carried only when the station has one: station Z plus instrument
                // height plus the vertical component minus the target height.
                if (pStation.Z.IsValue)
                {
                    pPos.Z.Value = pStation.Z.Value + dInstrumHeight + vDist - dTargetHeight;
                    pPos.Z.IsValue = true;
                }
                else
                {
                    pPos.Z.Value = 0.0;
                    pPos.Z.IsValue = false;
                }


                // In offset-distance mode, pAux1 is assigned from pPos before Maths.DistSq2XY
                // writes new X and Y into pPos and pAux2, with both offsets passed negated. The
                // vertical offset is added to the height, which pAux2 then shares.
                if (mode == TPSCalcMode.OffsetDistance)
                {
                    pAux1 = pPos;
                    Maths.DistSq2XY(pPos.X, pPos.Y, pStation.X, pStation.Y, -dOffsetDist, -dOffsetSq, out pPos.X, out pPos.Y, out pAux2.X, out pAux2.Y);
                    if (pPos.Z.IsValue)
                    {
                        pPos.Z.Value += dOffsetVert;
                    }
                    pAux2.Z = pPos.Z;
                }
                else if (mode == TPSCalcMode.OffsetHA)
                {
                    //aux = target position
                    //pos = offset position
                    pAux1 = pPos;                    
                    // Offset-HA mode recomputes the plan position along the offset horizontal
                    // angle at the same horizontal distance; the height stays as computed for the
                    // measured point.
                    pPos.X = pStation.X + hDist * Math.Sin(dOffsetHA + dAzimuthCorr);
                    pPos.Y = pStation.Y + hDist * Math.Cos(dOffsetHA + dAzimuthCorr);
                }
                else if (mode == TPSCalcMode.OffsetVA)
                {
                    pAux1 = pPos;

                    // Offset-VA mode derives the height from the offset vertical angle over the
                    // same horizontal distance, and no target height is subtracted. Example: hDist
                    // 50 and dOffsetVA π/4 give tan(π/4)·50 = 50, so Z = station Z + instrument
                    // height + 50.
                    vDist = hDist * Math.Tan((Maths.HALF_M_PI) - dOffsetVA);
                    
                    if (pPos.Z.IsValue)
                    {
                        pPos.Z.Value = pStation.Z.Value + dInstrumHeight + vDist;
                    }
                }
              
                bResult = true;

                
            }
            return bResult;
        }

        /// <summary>
        /// Calculate Horizontal Distance
        /// </summary>
        /// <param name="dSlopeDist">Slope distance</param>
        /// <param name="dVertAngle">Vertical angle</param>
        /// <param name="bAdjust">Perform adjustment</param>
        /// <param name="dRefraction">Refraction</param>
        /// <param name="dAverageElev">Average elevation</param>
        /// <param name="dScaleFactor">Scale factor</param>
        /// <returns>Horizontal distance</returns>
        public static double CalcHorizontalDistance(double dSlopeDist, double dVertAngle, bool bAdjust, TDouble dRefraction, TDouble dAverageElev, TDouble dScaleFactor)
        {
            // cos(π/2 − v) equals sin v, so v = π/2 gives a level sight where the whole slope
            // distance is horizontal. Example: 100 m at v = π/3 gives 100·sin(π/3) ≈ 86.603 m.
            double dResult = dSlopeDist * Math.Cos(Maths.HALF_M_PI - dVertAngle);
            if (bAdjust)
            {
                if (dRefraction.IsValue)
                {//Curvature correction + refraction correction
                    // Adds SD·cos v·(k − 2)/(2R)·SD·sin v, with k from dRefraction and R =
                    // EARTH_RADIUS. Average elevation and scale factor are applied only inside
                    // this branch, so they have no effect unless dRefraction has a value.
                    double dTemp = dSlopeDist * Math.Sin(Maths.HALF_M_PI - dVertAngle) * (dRefraction.Value - 2) / 2 / EARTH_RADIUS * dSlopeDist * Math.Cos(Maths.HALF_M_PI - dVertAngle);
                    dResult = dResult + dTemp;

                    if (dAverageElev.IsValue) 
                    {//adjust for each average elevation
                        // Example: a 1000 m line at 500 m average elevation shrinks by
                        // 1000·500/6378137 ≈ 0.078 m.
                        dResult = dResult * (1.0 - dAverageElev.Value / EARTH_RADIUS);
                    }

                    if (dScaleFactor.IsValue)
                    {
                        dResult = dResult * dScaleFactor.Value;
                    }
                }
            }

            return dResult;
        }

        /// <summary>
        /// Calculate vertical distance
        /// </summary>
        /// <param name="dSlopeDist">Slope distance</param>
        /// <param name="dVertAngle">Vertical angle</param>
        /// <param name="bAdjust">Perform adjustment</param>
        /// <param name="dRefraction">Refraction</param>
        public static double CalcVerticalDistance(double dSlopeDist, double dVertAngle, bool bAdjust, TDouble dRefraction)
        {
            // The base value SD·cos v is positive for a sight above level. The correction adds (1
            // − k)/(2R) times the squared horizontal component SD·sin v. Example: 1000 m
            // horizontal with k = 0.13 adds 0.87·10⁶/12756274 ≈ 0.068 m.
            double dResult = dSlopeDist * Math.Sin(Maths.HALF_M_PI - dVertAngle);
            if (bAdjust)
            {
                if (dRefraction.IsValue)
                {//Curvature correction + refraction correction
                    double dTemp = dSlopeDist * Math.Cos(Maths.HALF_M_PI - dVertAngle) * (1 - dRefraction.Value) / 2 / EARTH_RADIUS * dSlopeDist * Math.Cos(Maths.HALF_M_PI - dVertAngle);
                    dResult = dResult + dTemp;
                }
            }
            return dResult;
        }

        /// <summary>
        /// Calculate Atmosphere correction
        /// </summary>
        /// <param name="dTemp">temperature (C)</param>
        /// <param name="dPress">Pressure (hPa)</param>
        /// <returns>Atmosphere correction</returns>
        public static double CalcAtmosphereCorrection(TDouble dTemp, TDouble dPress)
        {
            // Unless both temperature and pressure have values, no correction is applied and 0 is
            // returned.
            if (dTemp.IsValue)
            {
                if (dPress.IsValue)
                {
                    return CalcAtmosphereCorrection(dTemp.Value, dPress.Value);
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Calculate Atmosphere correction
        /// </summary>
        /// <param name="dTemp">temperature (C)</param>
        /// <param name="dPress">Pressure (hPa)</param>
        /// <returns>Atmosphere correction</returns>
        public static double CalcAtmosphereCorrection(double dTemp, double dPress)
        {
            // Example: 20 °C and 1013.25 hPa give 281.5 − 294.197/1.0732 ≈ 281.5 − 274.13 = 7.37.
            // Dividing by 1,000,000 returns 7.37e-6.
            return (281.5 - 0.29035 * dPress / (1 + 0.00366 * dTemp)) / 1000000.0;
        }

        /// <summary>
        /// Perform 2 point resection
        /// </summary>
        /// <param name="dX1">X coordinate of station #1</param>
        /// <param name="dY1">Y coordinate of station #1</param>
        /// <param name="dX2">X coordinate of station #2</param>
        /// <param name="dY2">Y coordinate of station #2</param>
        /// <param name="dA1">Horizontal angle from station #1</param>
        /// <param name="dD1">Horizontal distance from station #1</param>
        /// <param name="dA2">Horizontal angle from station #2</param>
        /// <param name="dD2">Horizontal distance from station #2</param>
        /// <param name="dX">Calculated X coordinate</param>
        /// <param name="dY">Calculated Y coordinate</param>
        /// <returns>True if successful</returns>
        public static bool Resection2Points(double dX1, double dY1, double dX2, double dY2, double dA1, TDouble dD1, double dA2, TDouble dD2, out double dX, out double dY)
        {
            // Only one distance is used. The stations are swapped so that station 1 carries the
            // shorter distance, or the only one when dD1 has no value.
            bool bResult = false;
            dX = 0;
            dY = 0;

            if ((!dD1.IsValue) || (dD1.IsValue && dD2.IsValue && (dD1.Value > dD2.Value)))
            {
                Common.Swap(ref dD1, ref dD2);
                Common.Swap(ref dA1, ref dA2);
                Common.Swap(ref dX1, ref dX2);
                Common.Swap(ref dY1, ref dY2);
            }

            double dBsl = Math.Sqrt((dX2 - dX1) * (dX2 - dX1) + (dY2 - dY1) * (dY2 - dY1));
            if (!Maths.IsZero(dBsl, 1e-05))
            {
                // 2·atan(dx/(dy + baseline)) is the half-angle form of the bearing from station 1
                // to station 2 in this from-+Y convention; AdjustAngle then normalizes it.
                double dtZ = 2.0 * Math.Atan((dX2 - dX1) / (dY2 - dY1 + dBsl));
                dtZ = Maths.AdjustAngle(dtZ, TAngleType.atRadians);

                // The sine rule gives angle db from d1·sin(a1 − a2)/baseline. The bearing from
                // station 1 to the new point is the baseline bearing plus dT2, and the point lies
                // at distance d1 along it.
                double dD = dA1 - dA2;
                double db = Math.Asin(dD1.Value * Math.Sin(dD) / dBsl);
                double dT2 = dD + db + Math.PI;
                double dT1 = dtZ + dT2;

                dX = dX1 + dD1.Value * Math.Sin(dT1);
                dY = dY1 + dD1.Value * Math.Cos(dT1);

                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Accepts a GSI word of 15 or 23 characters (8 or 16 data digits); any other length
        /// returns 0. Index 6 holds the sign, the digits start at index 7, and index 5 selects
        /// units and decimal places.
        /// </summary>
        public static double ReadGSIValue(string sData)
        {
            double dValue = 0;
            if (sData.Length == 23 || sData.Length == 15)
            {
                int iNumBytes = 8;
                if (sData.Length == 23)
                    iNumBytes = 16;
                int iNeg = 1;


                if (sData[6] == '-')
                {
                    iNeg = -1;
                }
                string sTemp = sData.Substring(7, iNumBytes);
                // Leading zeros are stripped before conversion; a field of only zeros is left
                // unchanged.
                for (int i = 0; i < sTemp.Length; i++)
                {
                    if (sTemp[i] == '0') continue;
                    sTemp = sTemp.Substring(i);
                    break;
                }
                dValue = Common.StringToDouble(sTemp) * iNeg;

                // Codes 0 and 1 carry three decimals (meters, or feet converted to meters). Codes
                // 2 and 3 carry five decimals of grads or degrees, converted to radians. Codes 6
                // and 7 carry four decimals and code 8 five. Any other code keeps the signed
                // integer.
                if (sData[5] == '0')
                {
                    dValue = dValue / 1000.0;
                }
                else if (sData[5] == '1')
                {
                    dValue = Maths.FeetToMeter(dValue / 1000.0);
                }
                else if (sData[5] == '2')
                {
                    dValue = Maths.GradsToRadians(dValue / 100000.0);
                }
                else if (sData[5] == '3')
                {
                    dValue = Maths.DegreesToRadians(dValue / 100000.0);
                }
                else if (sData[5] == '4')
                {
                    // Code 4 reads the stripped digits as degrees, minutes and tenths of seconds
                    // taken from the right. Example: "1230455" gives 45.5″ from "455", 30′ from
                    // "30" and 12° from "12", so 12 + 0.5 + 45.5/3600 ≈ 12.5126°, which is then
                    // converted to radians with the sign applied.
                    int y = 0;
                    if (sTemp.Length >= 3)
                    {
                        y = 3;
                    }
                    else
                    {
                        y = sTemp.Length;
                    }
                    double dSec = Common.StringToDouble(sTemp.Substring(sTemp.Length - y, y)) / 10.0;
                    sTemp = sTemp.Substring(0, sTemp.Length - y);
                    if (sTemp.Length >= 2)
                    {
                        y = 2;
                    }
                    else
                    {
                        y = sTemp.Length;
                    }
                    double dMin = Common.StringToDouble(sTemp.Substring(sTemp.Length - y, y));
                    sTemp = sTemp.Substring(0, sTemp.Length - y);
                    if (sTemp.Length >= 3)
                    {
                        y = 3;
                    }
                    else
                    {
                        y = sTemp.Length;
                    }
                    double dDeg = 0;
                    if (sTemp.Length >= y)
                    {
                        dDeg = Common.StringToDouble(sTemp.Substring(sTemp.Length - y, y));
                    }

                    dValue = Maths.DegreesToRadians((dDeg + dMin / 60.00 + dSec / 3600.00) * iNeg);
                }
                else if (sData[5] == '6')
                {
                    dValue = dValue / 10000.0;
                }
                else if (sData[5] == '7')
                {
                    dValue = Maths.FeetToMeter(dValue / 10000.0);
                }
                else if (sData[5] == '8')
                {
                    dValue = dValue / 100000.0;
                }
            }
            return dValue;
        }

        public static void CalcF1F2(double dHA1, double dVA1, double dSD1, double dHA2, double dVA2, double dSD2, out double dHACalc, out double dVACalc, out double dSDCalc, out double dHADiff, out double dVADiff, out double dSDDiff)
        {
            // The second reading is brought into the first face's frame: the horizontal angle plus
            // π, and the vertical angle as 2π minus it. If the two differ by more than π, the one
            // above π drops by 2π so the mean stays on the correct side of zero. Example: HA1 =
            // 359.9°, HA2 = 0.1° gives −0.1°, a mean of 0° and a difference of 0.2°.
            dHA2 = Maths.AdjustAngle(dHA2 + Math.PI, TAngleType.atRadians);
            if (Math.Abs(dHA1 - dHA2) > Math.PI)
            {
                if (dHA1 > Math.PI)
                    dHA1 -= Maths.PIPI;
                else if (dHA2 > Math.PI)
                    dHA2 -= Maths.PIPI;
            }
            dHACalc = Maths.AdjustAngle((dHA1 + dHA2) / 2.0, TAngleType.atRadians);
            dHADiff = Maths.AdjustAngle(Math.Abs(dHA2 - dHA1), TAngleType.atRadians);

            dVA2 = Maths.AdjustAngle(Maths.PIPI - dVA2, TAngleType.atRadians);
            if (Math.Abs(dVA1 - dVA2) > Math.PI)
            {
                if (dVA1 > Math.PI)
                    dVA1 -= Maths.PIPI;
                else if (dVA2 > Math.PI)
                    dVA2 -= Maths.PIPI;

            }
            dVACalc = Maths.AdjustAngle((dVA1 + dVA2) / 2.0, TAngleType.atRadians);
            // Unlike the horizontal difference, the vertical difference is not passed through
            // AdjustAngle.
            dVADiff = Math.Abs(dVA1 - dVA2);

            // Distances are plainly averaged, and their difference is taken as an absolute value.
            dSDCalc = (dSD1 + dSD2) / 2.0;
            dSDDiff = Math.Abs(dSD1 - dSD2);
        }

        /// <summary>
        /// Convert LLH (spherical coordinates) to ECEF (cartesian coordinates) 
        /// </summary>
        /// <param name="pos">LLH coordinates</param>
        /// <returns>ECEF coordinates</returns>
        public static TGPSPositionECEF LLH2ECEF(TGPSPosition pos)
        {
            TGPSPositionECEF result = new TGPSPositionECEF();
            double dEarthRadius = MathsTopo.EARTH_RADIUS;
            double f = 0.0033528106647474805;//Ellipsoid Flattening
            double e2 = 2.0 * f - f * f;//Eccentricity squared
            // N here is the root √(1 − e²·sin²φ) itself, so dEarthRadius / N is the prime-vertical
            // radius of curvature; latitude and longitude must be in radians.
            double N = Math.Sqrt(1.0 - e2 * Math.Sin(pos.Latitude) * Math.Sin(pos.Latitude));

            result.X = (dEarthRadius / N + pos.Height) * Math.Cos(pos.Latitude) * Math.Cos(pos.Longitude);
            result.Y = (dEarthRadius / N + pos.Height) * Math.Cos(pos.Latitude) * Math.Sin(pos.Longitude);
            result.Z = (dEarthRadius * (1 - e2) / N + pos.Height) * Math.Sin(pos.Latitude);
            return result;
        }

        /// <summary>
        /// Convert ECEF (cartesian coordinates) to LLH (spherical coordinates)
        /// </summary>
        /// <param name="pos">ECEF coordinates</param>
        /// <returns>LLH coordinates</returns>
        public static TGPSPosition ECEF2LLH(TGPSPositionECEF pos)
        {
            TGPSPosition result = new TGPSPosition();
            double dEarthRadius = MathsTopo.EARTH_RADIUS;
            // Here e2 is squared wherever it is used, so it acts as the first eccentricity. b is
            // the semi-minor axis and ep the second eccentricity; the latitude comes in closed
            // form from the auxiliary angle th, without iteration.
            double e2 = 0.081819190842622;
            double b = Math.Sqrt(dEarthRadius * dEarthRadius * (1.0 - e2 * e2));
            double ep = Math.Sqrt((dEarthRadius * dEarthRadius - b * b) / (b * b));
            double p = Math.Sqrt(pos.X * pos.X + pos.Y * pos.Y);
            double th = Math.Atan2(dEarthRadius * pos.Z, b * p);

            result.Longitude = Math.Atan2(pos.Y, pos.X);
            result.Latitude = Math.Atan2(pos.Z + ep * ep * b * Math.Sin(th) * Math.Sin(th) * Math.Sin(th),
                        p - e2 * e2 * dEarthRadius * Math.Cos(th) * Math.Cos(th) * Math.Cos(th));

            double N = dEarthRadius / Math.Sqrt(1.0 - e2 * e2 * Math.Sin(result.Latitude) * Math.Sin(result.Latitude));
            // Height is the distance along the normal, p/cos(lat), minus the prime-vertical radius
            // N.
            result.Height = p / Math.Cos(result.Latitude) - N;
            return result;
        }
    }
}
