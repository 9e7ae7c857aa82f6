using System;
using LorleTor;
using LorleTor.Matrix;

namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Represent the spatial elevation transformation among the WGS84 system and the local coordinate system.
    /// </summary>
    public class TGPSElevationTransformation
    {
        // Set no. max of positions.
        private const short MAX_POINTS = 20;

        /// <summary>
        /// These result codes are not referenced by the methods in this class.
        /// </summary>
        public const int ELEVTRANS_SUCCESS = 0;
        public const int ELEVTRANS_NOPOINTS = 1;
        public const int ELEVTRANS_ERROR = 2;

        /// <summary>Number of control points.</summary>
        private short iCount;
        /// <summary>Matrix A of the ls.</summary>
        private GeneralMatrix mA;
        /// <summary>Matrix L of the ls.</summary>
        private GeneralMatrix mL;
        /// <summary>Mean value in the X of all control points.</summary>
        private double dXBar;
        /// <summary>Mean value in the Y of all control points.</summary>
        private double dYBar;
        /// <summary>List of control points.</summary>
        private TGPSLocalizationPoint[] lstLocPoints = new TGPSLocalizationPoint[MAX_POINTS];

        /// <summary>If the transformation has been solved.</summary>
        private bool m_bSolved;
        /// <summary>Height elevation adjustment.</summary>
        private double m_dElevAdjustment;
        /// <summary>Use average plane or simple average.</summary>
        private bool m_bAveragePlane;
        /// <summary>Average plane coeff A.</summary>
        private double m_dPlaneCoeffA;
        /// <summary>Average plane coeff B.</summary>
        private double m_dPlaneCoeffB;
        /// <summary>Average plane coeff C.</summary>
        private double m_dPlaneCoeffC;
        /// <summary>Average plane coeff A inverse.</summary>
        private double m_dPlaneCoeffAInv;
        /// <summary>Average plane coeff B inverse.</summary>
        private double m_dPlaneCoeffBInv;
        /// <summary>Average plane coeff C inverse.</summary>
        private double m_dPlaneCoeffCInv;

        /// <summary>
        /// Constructor of TGPSElevationTransformation.
        /// </summary>
        public TGPSElevationTransformation()
        {
            iCount = 0;
            mA = null;
            mL = null;
            dXBar = 0.0;
            dYBar = 0.0;
            Reset();
        }

        /// <summary>
        /// Reset the transformation.
        /// </summary>
        public void Reset()
        {
            m_bSolved = false;
            m_dElevAdjustment = 0.0;
            m_bAveragePlane = false;
            m_dPlaneCoeffA = 0.0;
            m_dPlaneCoeffB = 0.0;
            m_dPlaneCoeffC = 0.0;
            m_dPlaneCoeffAInv = 0.0;
            m_dPlaneCoeffBInv = 0.0;
            m_dPlaneCoeffCInv = 0.0;
        }

        /// <summary>
        /// Set the points using a reference grid.
        /// </summary>
        /// <param name="lst">[ref] Array of TGPSLocalizationPoint (control points).</param>
        public void SetParameters(TGPSLocalizationPoint[] lst)
        {
            // If is possible calculate the elevtaion conversion
            if (Solve(true,lst,out m_bAveragePlane,out m_dPlaneCoeffA,out m_dPlaneCoeffB,out m_dPlaneCoeffC))
            {
                // If the ave.plane is selected calculate also the inverse
                if (m_bAveragePlane)
                {
                    // The inverse plane is fitted with GPS height minus local Z as the
                    // observation, so CalculateH adds it to Z. The return value is ignored, and
                    // m_bAveragePlane is overwritten with the inverse fit's flag.
                    bool bInvSolved = Solve(false,lst, out m_bAveragePlane, out m_dPlaneCoeffAInv, out m_dPlaneCoeffBInv, out m_dPlaneCoeffCInv);
                }

                // Solved

                m_bSolved = true;
            }
            else
            {
                //Not solved

                m_bSolved = false;
                // Clears the offset and plane coefficients, so CalculateZ and CalculateH return
                // false.
                Reset();
            }
        }

        /// <summary>
        /// Calculate the elevation.
        /// </summary>
        /// <param name="dE">East.</param>
        /// <param name="dN">North.</param>
        /// <param name="dHeight">Height position from the GPS survey.</param>
        /// <param name="dZ">[out] Elevation z.</param>
        /// <returns>True/False if success/fail</returns>
        public bool CalculateZ(double dE, double dN, double dHeight, out double dZ)
        {
            dZ = 0.0;

            if (m_bSolved)
            {
                if (m_bAveragePlane)
                {
                    // The plane is centred on the control-point mean (dXBar, dYBar). Shifting
                    // these means changes every result.
                    dZ = dHeight + ((dE - dXBar) * m_dPlaneCoeffA + (dN - dYBar) * m_dPlaneCoeffB + m_dPlaneCoeffC);
                }
                else
                {
                    dZ = dHeight + m_dElevAdjustment;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Calculate the height from elevation.
        /// </summary>
        /// <param name="dE">East.</param>
        /// <param name="dN">North.</param>
        /// <param name="dZ">Elevation Z.</param>
        /// <param name="dH">[out] Height.</param>
        /// <returns>True/False if success/fail.</returns>
        public bool CalculateH(double dE, double dN, TDouble dZ, out double dH)
        {
            dH = 0.0;

            if (m_bSolved && dZ.IsValue)
            {
                if (m_bAveragePlane)
                {
                    // Uses the separately fitted inverse plane rather than negating the forward
                    // one.
                    dH = dZ.Value + ((dE - dXBar) * m_dPlaneCoeffAInv + (dN - dYBar) * m_dPlaneCoeffBInv + m_dPlaneCoeffCInv);
                }
                else
                {
                    dH = dZ.Value - m_dElevAdjustment;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Calculate the transformation.
        /// </summary>
        /// <param name="bUseLocalElev"></param>
        /// <param name="lst"></param>
        /// <param name="bAveragePlane"></param>
        /// <param name="dPlaneCoeffA"></param>
        /// <param name="dPlaneCoeffB"></param>
        /// <param name="dPlaneCoeffC"></param>
        /// <returns></returns>
        public bool Solve(bool bUseLocalElev,
                        TGPSLocalizationPoint[] lst,
                        out bool bAveragePlane,
                        out double dPlaneCoeffA,
                        out double dPlaneCoeffB,
                        out double dPlaneCoeffC)
        {
            bool bSolved = false;
            m_dElevAdjustment = 0.0;
            bAveragePlane = false;
            dPlaneCoeffA = 0.0;
            dPlaneCoeffB = 0.0;
            dPlaneCoeffC = 0.0;
            dXBar = 0.0;
            dYBar = 0.0;

            // SetPoints also fills dXBar and dYBar and zeroes VResidual on every input point,
            // including unused ones.
            int iPoints = SetPoints(lst);
            // 1 point gives a single offset, 2 points give the mean offset, and 3 or more give a
            // least-squares plane.
            if (iCount >= 1)
            {
                //iCount = 1
                if (iCount == 1)
                {
                    // For example, a local Z of 105.2 and a GPS height of 100.0 give an offset of
                    // +5.2.
                    m_dElevAdjustment = lstLocPoints[0].LocalPosition.Z.Value - lstLocPoints[0].GPSPosition.Height;
                    CalculateDeviations(m_dElevAdjustment);
                    bSolved = true;
                }
                //iCount =2
                else if (iCount == 2)
                {
                    //make an average
                    m_dElevAdjustment = 0.0;
                    for (int i = 0; i < iCount; i++)
                    {
                        m_dElevAdjustment += lstLocPoints[i].LocalPosition.Z.Value - lstLocPoints[i].GPSPosition.Height;
                    }
                    m_dElevAdjustment /= iCount;
                    CalculateDeviations(m_dElevAdjustment);
                    bSolved = true;
                }
                //iCount >2
                else
                {
                    try
                    {
                        // Set the A and B matrix.
                        BuildMatrixs(bUseLocalElev);

                        // Calculate the adjustment.
                        GeneralMatrix mPrim = mA.Transpose();
                        GeneralMatrix mTemp1 = mPrim.Multiply(mA);
                        // Collinear control points make the normal matrix singular. Inverse then
                        // throws, the exception is caught, and the method returns false.
                        GeneralMatrix mX = mTemp1.Inverse().Multiply(mPrim).Multiply(mL);

                        // The plane flag is set only for 3 or more points, so CalculateZ falls
                        // back to the single offset otherwise.
                        bAveragePlane = true;
                        dPlaneCoeffA = mX.GetElement(0, 0);
                        dPlaneCoeffB = mX.GetElement(1, 0);
                        dPlaneCoeffC = mX.GetElement(2, 0);

                        // Calculate the deviations.
                        if (bUseLocalElev)
                        {
                            CalculateDeviations(dPlaneCoeffA, dPlaneCoeffB, dPlaneCoeffC);
                        }
                        else
                        {
                            CalculateDeviations(-dPlaneCoeffA, -dPlaneCoeffB, -dPlaneCoeffC);
                        }
                        bSolved = true;
                    }
                    catch
                    {
                    }
                }
            }

            return bSolved;
        }

        /// <summary>
        /// Private set points (only control points with heigh survey and local ok).
        /// </summary>
        /// <param name="lst">Entry points.</param>
        /// <returns>Number of valid survey points.</returns>
        private int SetPoints(TGPSLocalizationPoint[] lst)
        {
            iCount = 0;
            dXBar = 0;
            dYBar = 0;

            for (int i = 0; i < lst.Length; i++)
            {
                // VResidual is cleared for every point, so points that are skipped or past
                // MAX_POINTS end with a residual of 0.
                lst[i].VResidual = 0.0;

                // Only points flagged for vertical use and having a local Z take part.
                if (lst[i].UseVert && lst[i].LocalPosition.Z.IsValue)
                {
                    // Height survey and local.
                    lstLocPoints[iCount] = lst[i];
                    dXBar += lstLocPoints[iCount].LocalPosition.X;
                    dYBar += lstLocPoints[iCount].LocalPosition.Y;
                    iCount++;
                }

                // At most MAX_POINTS (20) points are kept. Later points are ignored, which also
                // prevents overflow of lstLocPoints.
                if (iCount == MAX_POINTS)
                {
                    break;
                }
            }

            if (iCount > 0)
            {
                dXBar = dXBar / iCount;
                dYBar = dYBar / iCount;
            }

            return iCount;
        }

        /// <summary>
        /// Calculate the deviations.
        /// </summary>
        /// <param name="dElevCorr">Elevation correction of the height.</param>
        private void CalculateDeviations(double dElevCorr)
        {
            for (int i = 0; i < iCount; i++)
            {
                // Residual sign: a positive value means the corrected GPS height lies above the
                // local Z.
                lstLocPoints[i].VResidual = (lstLocPoints[i].GPSPosition.Height + dElevCorr) - lstLocPoints[i].LocalPosition.Z.Value;
            }
        }

        /// <summary>
        /// Calculate the deviations.
        /// </summary>
        /// <param name="dA">Average plane coefficient A.</param>
        /// <param name="dB">Average plane coefficient B.</param>
        /// <param name="dC">Average plane coefficient C.</param>
        private void CalculateDeviations(double dA, double dB, double dC)
        {
            double dDeltaZ;
            for (int i = 0; i < iCount; i++)
            {
                dDeltaZ = dA * (lstLocPoints[i].LocalPosition.X - dXBar) + dB * (lstLocPoints[i].LocalPosition.Y - dYBar) + dC;
                // Written as GPS height minus (local Z minus plane), which is the negative of the
                // plane misfit.
                lstLocPoints[i].VResidual = lstLocPoints[i].GPSPosition.Height - (lstLocPoints[i].LocalPosition.Z.Value - dDeltaZ);
            }
        }

        /// <summary>
        /// Set the A and B matrices to solve the adjustment (A x = B)
        /// </summary>
        /// <param name="bUseLocalElevation"></param>
        private void BuildMatrixs(bool bUseLocalElevation)
        {
            // Releases the previous solve's matrices before replacing them.
            if (mA != null) mA.Dispose();
            if (mL != null) mL.Dispose();

            mA = new GeneralMatrix(3, 3);

            double dXSum = 0.0;
            double dYSum = 0.0;
            double dZSum = 0.0;
            double dX2Sum = 0.0;
            double dXYSum = 0.0;
            double dXZSum = 0.0;
            double dY2Sum = 0.0;
            double dYZSum = 0.0;
            double dZ = 0.0;

            for (int i = 0; i < iCount; i++)
            {
                if (bUseLocalElevation)
                {
                    dZ = lstLocPoints[i].LocalPosition.Z.Value - lstLocPoints[i].GPSPosition.Height;
                }
                else
                {
                    dZ = lstLocPoints[i].GPSPosition.Height - lstLocPoints[i].LocalPosition.Z.Value;
                }

                // Coordinates are centred on the mean, so dXSum and dYSum are near zero and the
                // normal matrix stays well conditioned for large grid values.
                dXSum += lstLocPoints[i].LocalPosition.X - dXBar;
                dYSum += lstLocPoints[i].LocalPosition.Y - dYBar;
                dZSum += dZ;
                dX2Sum += Math.Pow(lstLocPoints[i].LocalPosition.X - dXBar, 2);
                dXYSum += (lstLocPoints[i].LocalPosition.X - dXBar) * (lstLocPoints[i].LocalPosition.Y - dYBar);
                dXZSum += (lstLocPoints[i].LocalPosition.X - dXBar) * dZ;
                dY2Sum += Math.Pow(lstLocPoints[i].LocalPosition.Y - dYBar, 2);
                dYZSum += (lstLocPoints[i].LocalPosition.Y - dYBar) * dZ;
            }

            mA.SetElement(0, 0, dX2Sum);
            mA.SetElement(0, 1, dXYSum);
            mA.SetElement(0, 2, dXSum);
            mA.SetElement(1, 0, dXYSum);
            mA.SetElement(1, 1, dY2Sum);
            mA.SetElement(1, 2, dYSum);
            mA.SetElement(2, 0, dXSum);
            mA.SetElement(2, 1, dYSum);
            // These are the normal equations for Z = A·dx + B·dy + C. The last diagonal term is
            // the point count.
            mA.SetElement(2, 2, iCount);

            mL = new GeneralMatrix(3, 1);
            mL.SetElement(0, 0, dXZSum);
            mL.SetElement(1, 0, dYZSum);
            mL.SetElement(2, 0, dZSum);
        }

        /// <summary>
        /// Number of valid points in the transformation.
        /// </summary>
        public int CountPoints
        {
            get
            {
                return iCount;
            }
        }
    }
}
