using System;
using System.Collections.Generic;
using LorleTor;
using LorleTor.Matrix;

namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Represent the spatial conformal transformation among the local and the WGS84 coordinate system.
    /// </summary>
    public class TGPSConformalTransformation3D : TGPSConformalTransformation2D
    {
        // Set no. max of cycles.
        private const int MAX_LOOPS = 50;
        /// <summary>
        /// R11 parameter of the rotation matrix.
        /// </summary>
        private double m_dR11;
        /// <summary>
        /// R12 parameter of the rotation matrix.
        /// </summary>
        private double m_dR12;
        /// <summary>
        /// R13 parameter of the rotation matrix.
        /// </summary>
        private double m_dR13;
        /// <summary>
        /// R21 parameter of the rotation matrix.
        /// </summary>
        private double m_dR21;
        /// <summary>
        /// R22 parameter of the rotation matrix.
        /// </summary>
        private double m_dR22;
        /// <summary>
        /// R23 parameter of the rotation matrix.
        /// </summary>
        private double m_dR23;
        /// <summary>
        /// R31 parameter of the rotation matrix.
        /// </summary>
        private double m_dR31;
        /// <summary>
        /// R32 parameter of the rotation matrix.
        /// </summary>
        private double m_dR32;
        /// <summary>
        /// R33 parameter of the rotation matrix.
        /// </summary>
        private double m_dR33;
        /// <summary>
        /// Shift in E.
        /// </summary>
        private double m_dShiftX;
        /// <summary>
        /// Shift in N.
        /// </summary>
        private double m_dShiftY;
        /// <summary>
        /// Shift in Z.
        /// </summary>
        private double m_dShiftZ;
        /// <summary>
        /// Angle of the Omega rotation to the z.
        /// </summary>
        private double m_dOmega;
        /// <summary>
        /// Angle of the Phi rotation to the y.
        /// </summary>
        private double m_dPhi;
        /// <summary>
        /// Angle of the Kappa rotation to the x.
        /// </summary>
        private double m_dKappa;
        /// <summary>
        /// Scale value.
        /// </summary>
        private double m_dScale;

        /// <summary>
        /// Construct a TGPSConformalTransformation3D.
        /// </summary>
        public TGPSConformalTransformation3D()
        {
            // Starts from the reset state, so Scale reads 0 and nothing is solved until
            // SetParameters succeeds.
            Reset();
        }

        /// <summary>
        /// Reset the transformation.
        /// </summary>
        public override void Reset()
        {
            m_bSolved = false;
            m_iControlCount = 0;
            m_dShiftX = 0.0;
            m_dShiftY = 0.0;
            m_dShiftZ = 0.0;
            m_dOmega = 0.0;
            m_dPhi = 0.0;
            m_dKappa = 0.0;
            // The rotation coefficients R11..R33 are not cleared here. They keep their last values
            // until CalcCoefficients runs again.
            m_dScale = 0.0;
        }

        /// <summary>
        /// Set the control points.
        /// </summary>
        /// <param name="lst">[ref] List of control points.</param>
        public override void SetParameters(TGPSLocalizationPoint[] lst)
        {
            Reset();

            // A failed solve leaves m_bSolved false. The parameters then hold whatever values the
            // last completed iteration left behind.
            m_bSolved = Solve(lst);
        }

        /// <summary>
        /// Scale factor.
        /// </summary>
        public double Scale { get { return m_dScale; } }

        /// <summary>
        /// Solve the 3D Conformal transformation.
        /// </summary>
        /// <param name="lst">[ref] List of control points.</param>
        /// <returns>True/false if the operation is sucessfull/fail.</returns>
        private bool Solve(TGPSLocalizationPoint[] lst)
        {
            bool bSolved = false;
            Reset();

            if (SetupData(lst, true))
            {
                // Seven unknowns (scale, three angles, three shifts) need at least seven
                // equations. Three points give nine rows, so fewer points are rejected.
                if (m_iControlCount >= 3)
                {
                    // Any exception in the iteration, including a singular normal matrix in
                    // Inverse, is swallowed. The method then returns false.
                    try
                    {
                        // Set the coordinates in the WGS84 coordinate system.
                        CalculateWGS84Local();

                        // Calculate the shift in x and y.
                        CalculateStartingValues();

                        // J matrix.
                        GeneralMatrix mJ = new GeneralMatrix(m_iControlCount * 3, 7);
                        // K matrix.
                        GeneralMatrix mK = new GeneralMatrix(m_iControlCount * 3, 1);

                        // Make the adjustments.
                        for (int iLoop = 0; iLoop < MAX_LOOPS; iLoop++)
                        {
                            // J and K are rebuilt on every pass because both depend on the current
                            // angles, scale and shifts.
                            FillMatrixJ(ref mJ);
                            FillMatrixK(ref mK);

                            GeneralMatrix mJT = mJ.Transpose();
                            GeneralMatrix mtemp1 = mJT.Multiply(mJ);
                            // Normal-equation solution X = (JᵀJ)⁻¹JᵀK. X holds the corrections in
                            // the order scale, omega, phi, kappa, shiftX, shiftY, shiftZ.
                            GeneralMatrix mX = mtemp1.Inverse().Multiply(mJT).Multiply(mK);

                            // Converges only when every correction is below 0.001. Hitting
                            // MAX_LOOPS without converging leaves bSolved false.
                            if (CheckAdjustments(mX))
                            {
                                // Residuals are computed only on convergence, so a failed solve
                                // does not overwrite the points' HResidual and VResidual.
                                CalculateDeviations();
                                bSolved = true;
                                break;
                            }
                            else
                            {
                                // The final converged correction is tested but never applied, so
                                // the parameters are those of the previous iteration.
                                AffineAdjustments(mX);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return bSolved;
        }

        /// <summary>
        /// Calculate the point in the transformation.
        /// </summary>
        /// <param name="dX">Position in longitude/East.</param>
        /// <param name="dY">Position in latitude/North.</param>
        /// <param name="dZ">Position in height/Z.</param>
        public void CalcPoint(ref double dX, ref double dY, ref double dZ)
        {
            // Recomputed from the angles on every call, so the result always matches the current
            // omega, phi and kappa.
            CalcCoefficients();

            // Uses the same column-wise product of R as FillMatrixK, so this is the forward
            // transform that the solver fits.
            double dXt = m_dScale * ((dX * m_dR11) + (dY * m_dR21) + (dZ * m_dR31)) + m_dShiftX;
            double dYt = m_dScale * ((dX * m_dR12) + (dY * m_dR22) + (dZ * m_dR32)) + m_dShiftY;
            double dZt = m_dScale * ((dX * m_dR13) + (dY * m_dR23) + (dZ * m_dR33)) + m_dShiftZ;

            dX = dXt;
            dY = dYt;
            dZ = dZt;
        }

        /// <summary>
        /// Fill the Jacobian matrix (function of the derivates in X).
        /// </summary>
        /// <param name="mJ">[ref] Jacobian matrix.</param>
        private void FillMatrixJ(ref GeneralMatrix mJ)
        {
            for (int iControl = 0; iControl < m_iControlCount; iControl++)
            {
                // Rows come from the planar coordinates produced by CalculateWGS84Local plus the
                // raw GPS height. Index i must match m_lstControlPoints[i].
                double dLat = m_lstWGS84Local[iControl].X;
                double dLon = m_lstWGS84Local[iControl].Y;
                double dHeight = m_lstControlPoints[iControl].GPSPosition.Height;

                // Each control point owns three consecutive rows (X, Y, Z). Columns are scale,
                // omega, phi, kappa, shiftX, shiftY, shiftZ, matching the order used in
                // AffineAdjustments.
                int iRow = iControl * 3;

                // The derivative with respect to scale is the rotated coordinate without scale
                // applied.
                mJ.SetElement(iRow, 0, m_dR11 * dLat + m_dR21 * dLon + m_dR31 * dHeight);
                // The X equation does not depend on omega, because R11, R21 and R31 contain no
                // omega.
                mJ.SetElement(iRow, 1, 0.0);
                mJ.SetElement(iRow, 2, m_dScale * (-(Math.Sin(m_dPhi) * Math.Cos(m_dKappa)) * dLat
                                                    + (Math.Sin(m_dPhi) * Math.Sin(m_dKappa)) * dLon
                                                    + (Math.Cos(m_dPhi)) * dHeight));
                mJ.SetElement(iRow, 3, m_dScale * (m_dR21 * dLat - m_dR11 * dLon));
                // Each shift affects only its own axis, so the shift columns form an identity
                // block.
                mJ.SetElement(iRow, 4, 1.0);
                mJ.SetElement(iRow, 5, 0.0);
                mJ.SetElement(iRow, 6, 0.0);

                iRow = iControl * 3 + 1;

                mJ.SetElement(iRow, 0, m_dR12 * dLat + m_dR22 * dLon + m_dR32 * dHeight);
                mJ.SetElement(iRow, 1, -m_dScale * (m_dR13 * dLat + m_dR23 * dLon + m_dR33 * dHeight));
                mJ.SetElement(iRow, 2, m_dScale * ((Math.Sin(m_dOmega) * Math.Cos(m_dPhi) * Math.Cos(m_dKappa)) * dLat
                                                    - (Math.Sin(m_dOmega) * Math.Cos(m_dPhi) * Math.Sin(m_dKappa)) * dLon
                                                    + (Math.Sin(m_dOmega) * Math.Sin(m_dPhi)) * dHeight));
                mJ.SetElement(iRow, 3, m_dScale * (m_dR22 * dLat - m_dR12 * dLon));
                mJ.SetElement(iRow, 4, 0.0);
                mJ.SetElement(iRow, 5, 1.0);
                mJ.SetElement(iRow, 6, 0.0);

                iRow = iControl * 3 + 2;

                mJ.SetElement(iRow, 0, m_dR13 * dLat + m_dR23 * dLon + m_dR33 * dHeight);
                mJ.SetElement(iRow, 1, m_dScale * (m_dR12 * dLat + m_dR22 * dLon + m_dR32 * dHeight));
                mJ.SetElement(iRow, 2, m_dScale * (-(Math.Cos(m_dOmega) * Math.Cos(m_dPhi) * Math.Cos(m_dKappa)) * dLat
                                                    + (Math.Cos(m_dOmega) * Math.Cos(m_dPhi) * Math.Sin(m_dKappa)) * dLon
                                                    - (Math.Cos(m_dOmega) * Math.Sin(m_dPhi)) * dHeight));
                mJ.SetElement(iRow, 3, m_dScale * (m_dR23 * dLat - m_dR13 * dLon));
                mJ.SetElement(iRow, 4, 0.0);
                mJ.SetElement(iRow, 5, 0.0);
                mJ.SetElement(iRow, 6, 1.0);
            }
        }

        /// <summary>
        /// Fill the Y matrix (Observation vector: Distance among control points).
        /// </summary>
        /// <param name="mK">[ref] Y matrix.</param>
        private void FillMatrixK(ref GeneralMatrix mK)
        {
            // K is the misclosure: observed local coordinate minus the value predicted by the
            // current parameters. It drives to zero at convergence.
            for (int iControl = 0; iControl < m_iControlCount; iControl++)
            {
                double dLat = m_lstWGS84Local[iControl].X;
                double dLon = m_lstWGS84Local[iControl].Y;
                double dHeight = m_lstControlPoints[iControl].GPSPosition.Height;

                double dX = m_lstControlPoints[iControl].LocalPosition.X;
                double dY = m_lstControlPoints[iControl].LocalPosition.Y;
                // Reads Z.Value without checking IsValue. The caller's data must supply a local Z
                // for every control point.
                double dZ = m_lstControlPoints[iControl].LocalPosition.Z.Value;

                int iRow = iControl * 3;
                mK.SetElement(iRow, 0, dX - (m_dScale * ((dLat * m_dR11) + (dLon * m_dR21) + (dHeight * m_dR31)) + m_dShiftX));

                iRow = iControl * 3 + 1;
                mK.SetElement(iRow, 0, dY - (m_dScale * ((dLat * m_dR12) + (dLon * m_dR22) + (dHeight * m_dR32)) + m_dShiftY));

                iRow = iControl * 3 + 2;
                mK.SetElement(iRow, 0, dZ - (m_dScale * ((dLat * m_dR13) + (dLon * m_dR23) + (dHeight * m_dR33)) + m_dShiftZ));
            }
        }

        /// <summary>
        /// Make the adjustments.
        /// </summary>
        /// <param name="mX">X Matrix (Adjustments p for the LSQ method).</param>
        private void AffineAdjustments(GeneralMatrix mX)
        {
            // The scale correction is applied before the rigid-body override. The override then
            // discards it, pinning scale at 1.0.
            m_dScale += mX.GetElement(0, 0);

            if (m_bRigidBody)
            {
                m_dScale = 1.0;
            }

            m_dOmega += mX.GetElement(1, 0);
            m_dPhi += mX.GetElement(2, 0);
            m_dKappa += mX.GetElement(3, 0);
            m_dShiftX += mX.GetElement(4, 0);
            m_dShiftY += mX.GetElement(5, 0);
            m_dShiftZ += mX.GetElement(6, 0);

            // The coefficients must be refreshed here, because the next FillMatrixJ and
            // FillMatrixK read R11..R33 directly.
            CalcCoefficients();
        }

        /// <summary>
        /// Check if the adjustments are in the limit value of 1e-3.
        /// </summary>
        /// <param name="mX">X Matrix (Adjustments p for the LSQ method).</param>
        /// <returns>true/false if the adjustment is ok.</returns>
        private bool CheckAdjustments(GeneralMatrix mX)
        {
            bool bOK = true;

            for (int i = 0; i < mX.RowDimension; i++)
            {
                // The same 0.001 threshold is used for scale, angles in radians and shifts in
                // coordinate units.
                if (Math.Abs(mX.GetElement(i, 0)) >= 0.001)
                {
                    bOK = false;
                    break;
                }
            }

            return bOK;
        }

        /// <summary>
        /// Calculate first guess of parameters (scale, shift and rotation based on 3D similarity).
        /// </summary>
        private void CalculateStartingValues()
        {
            int iNoOfCombinations = 0;
            double dScaleSum = 0.0;
            // Initial scale is the mean ratio of local to planar 3D distance over all point pairs.
            // For example, 3 points give 3 pairs.
            for (int iControl1 = 0; iControl1 < m_iControlCount; iControl1++)
            {
                for (int iControl2 = iControl1 + 1; iControl2 < m_iControlCount; iControl2++)
                {
                    double dDistSource = Maths.Distance3D(m_lstControlPoints[iControl1].LocalPosition, m_lstControlPoints[iControl2].LocalPosition);
                    double dDistTarget = Maths.Distance3D(m_lstWGS84Local[iControl1].X, m_lstWGS84Local[iControl1].Y, m_lstControlPoints[iControl1].GPSPosition.Height,
                                                            m_lstWGS84Local[iControl2].X, m_lstWGS84Local[iControl2].Y, m_lstControlPoints[iControl2].GPSPosition.Height);
                    // Two points with identical planar coordinates and height give a zero
                    // distance. This ratio then becomes infinite or NaN.
                    dScaleSum += dDistSource / dDistTarget;

                    iNoOfCombinations++;
                }
            }

            if (m_bRigidBody)
            {
                m_dScale = 1.0;
            }
            else
            {
                // At least 3 points are guaranteed by Solve, so iNoOfCombinations is at least 3
                // here.
                m_dScale = dScaleSum / iNoOfCombinations;
            }

            // Tilt angles start at zero, which assumes both systems are roughly level.
            m_dOmega = 0.0;

            m_dPhi = 0.0;

            // Calculate Kappa from first baseline.
            m_dKappa = 0.0;
            // Kappa is the azimuth difference of the first consecutive baseline whose Y spans at
            // least 0.001 in both systems. If no baseline qualifies, kappa stays 0.
            for (int i = 0; i < m_iControlCount - 1; i++)
            {
                if (Math.Abs(m_lstWGS84Local[i + 1].Y - m_lstWGS84Local[i].Y) > 0.001)
                {
                    if (Math.Abs(m_lstControlPoints[i + 1].LocalPosition.Y - m_lstControlPoints[i].LocalPosition.Y) >= 0.001)
                    {
                        // For example, a local bearing of atan2(1,1) = 0.785 and a planar bearing
                        // of atan2(1,0) = 1.571 give kappa = -0.785 rad.
                        m_dKappa = Math.Atan2(m_lstControlPoints[i + 1].LocalPosition.Y - m_lstControlPoints[i].LocalPosition.Y, m_lstControlPoints[i + 1].LocalPosition.X - m_lstControlPoints[i].LocalPosition.X)
                                - Math.Atan2(m_lstWGS84Local[i + 1].Y - m_lstWGS84Local[i].Y, m_lstWGS84Local[i + 1].X - m_lstWGS84Local[i].X);
                        break;
                    }
                }
            }

            // Set rotation some coefficients
            CalcCoefficients();

            iNoOfCombinations = 0;
            m_dShiftX = 0.0;
            m_dShiftY = 0.0;
            m_dShiftZ = 0.0;
            // Calculate the shift.
            for (int iControl = 0; iControl < m_iControlCount; iControl++)
            {
                // The shift is the mean residual left after scaling and rotating each point, so
                // the start fits the centroid exactly.
                m_dShiftX += m_lstControlPoints[iControl].LocalPosition.X - m_dScale * (m_dR11 * m_lstWGS84Local[iControl].X + m_dR21 * m_lstWGS84Local[iControl].Y + m_dR31 * m_lstControlPoints[iControl].GPSPosition.Height);
                m_dShiftY += m_lstControlPoints[iControl].LocalPosition.Y - m_dScale * (m_dR12 * m_lstWGS84Local[iControl].X + m_dR22 * m_lstWGS84Local[iControl].Y + m_dR32 * m_lstControlPoints[iControl].GPSPosition.Height);
                m_dShiftZ += m_lstControlPoints[iControl].LocalPosition.Z.Value - m_dScale * (m_dR13 * m_lstWGS84Local[iControl].X + m_dR23 * m_lstWGS84Local[iControl].Y + m_dR33 * m_lstControlPoints[iControl].GPSPosition.Height);
                iNoOfCombinations++;
            }
            m_dShiftX /= iNoOfCombinations;
            m_dShiftY /= iNoOfCombinations;
            m_dShiftZ /= iNoOfCombinations;
        }

        /// <summary>
        /// Set the R11-R33 coefficients considering the omega, phi and kappa rotation angles.
        /// </summary>
        private void CalcCoefficients()
        {
            // R is built from omega, phi and kappa and is used column-wise (R11, R21, R31 feed X).
            // The partial derivatives in FillMatrixJ assume exactly this form.
            m_dR11 = Math.Cos(m_dPhi) * Math.Cos(m_dKappa);
            m_dR12 = Math.Sin(m_dOmega) * Math.Sin(m_dPhi) * Math.Cos(m_dKappa) + Math.Cos(m_dOmega) * Math.Sin(m_dKappa);
            m_dR13 = -Math.Cos(m_dOmega) * Math.Sin(m_dPhi) * Math.Cos(m_dKappa) + Math.Sin(m_dOmega) * Math.Sin(m_dKappa);
            m_dR21 = -Math.Cos(m_dPhi) * Math.Sin(m_dKappa);
            m_dR22 = -Math.Sin(m_dOmega) * Math.Sin(m_dPhi) * Math.Sin(m_dKappa) + Math.Cos(m_dOmega) * Math.Cos(m_dKappa);
            m_dR23 = Math.Cos(m_dOmega) * Math.Sin(m_dPhi) * Math.Sin(m_dKappa) + Math.Sin(m_dOmega) * Math.Cos(m_dKappa);
            m_dR31 = Math.Sin(m_dPhi);
            m_dR32 = -Math.Sin(m_dOmega) * Math.Cos(m_dPhi);
            m_dR33 = Math.Cos(m_dOmega) * Math.Cos(m_dPhi);
        }

        /// <summary>
        /// Calculate the horizontal and vertical deviations.
        /// </summary>
        private void CalculateDeviations()
        {
            // Recomputed so the residuals use coefficients matching the final angles.
            CalcCoefficients();

            double dXProj;// X of the projected inserting baseline.
            double dYProj;// Y of the projected inserting baseline.
            double dZProj;// Z of the projected inserting baseline.

            for (int iControl = 0; iControl < m_iControlCount; iControl++)
            {
                dXProj = m_dScale * ((m_lstWGS84Local[iControl].X * m_dR11) + (m_lstWGS84Local[iControl].Y * m_dR21) + (m_lstControlPoints[iControl].GPSPosition.Height * m_dR31)) + m_dShiftX;
                dYProj = m_dScale * ((m_lstWGS84Local[iControl].X * m_dR12) + (m_lstWGS84Local[iControl].Y * m_dR22) + (m_lstControlPoints[iControl].GPSPosition.Height * m_dR32)) + m_dShiftY;
                dZProj = m_dScale * ((m_lstWGS84Local[iControl].X * m_dR13) + (m_lstWGS84Local[iControl].Y * m_dR23) + (m_lstControlPoints[iControl].GPSPosition.Height * m_dR33)) + m_dShiftZ;

                // The horizontal residual is the planar distance. The vertical residual is the
                // absolute Z difference, so it is never negative.
                m_lstControlPoints[iControl].HResidual = Maths.Distance2D(dXProj, dYProj, m_lstControlPoints[iControl].LocalPosition.X, m_lstControlPoints[iControl].LocalPosition.Y);
                m_lstControlPoints[iControl].VResidual = Math.Abs(dZProj - m_lstControlPoints[iControl].LocalPosition.Z.Value);
            }
        }

        /// <summary>
        /// Calculate in coordinates.
        /// </summary>
        /// <param name="dLat">Latitude.</param>
        /// <param name="dLong">Longitude.</param>
        /// <param name="dHeight">Height.</param>
        /// <param name="dE">Calculated E/Longitude point coordinate using the transformation.</param>
        /// <param name="dN">Calculated N/Latitude point coordinate using the transformation.</param>
        /// <param name="dZ">Calculated Z/Height  point coordinate using the transformation.</param>
        /// <returns>True/false if the operation was sucessfull/fail.</returns>
        public bool CalculateNEZ(double dLat, //Latitude.
                               double dLong, //Longitude.
                               double dHeight, //Height.
                               out double dE, //Calculated E/Longitude point coordinate using the transformation.
                               out double dN, //Calculated N/Latitude point coordinate using the transformation.
                               out double dZ)//Calculated Z/Height  point coordinate using the transformation.
        {
            // Outputs are always zero. A true result only reports that a solution exists, and no
            // coordinates are computed.
            dE = 0.0;
            dN = 0.0;
            dZ = 0.0;

            if (m_bSolved)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calculate the LLH point from an NEZ coordinates.
        /// </summary>
        /// <param name="dE">Longitude/Y.</param>
        /// <param name="dN">Latitude/X.</param>
        /// <param name="dZ">Height/Z.</param>
        /// <param name="dLat">[out]Latitude of the calculated point from the NEZ coordinates.</param>
        /// <param name="dLong">[out]Longitude of the calculated point from the NEZ coordinates.</param>
        /// <param name="dHeight">[out]Height of the calculated point from the NEZ coordinates.</param>
        /// <returns>True/False if the operation was ok.</returns>
        public bool CalculateLLH(double dE, //Longitude/Y.
                               double dN, //Latitude/X.
                                TDouble dZ, //Height/Z.
                                out double dLat, //Latitude of the calculated point from the NEZ coordinates.
                                out double dLong, //Longitude of the calculated point from the NEZ coordinates.
                                out double dHeight)//Height of the calculated point from the NEZ coordinates.
        {
            dLat = 0.0;
            dLong = 0.0;
            dHeight = 0.0;

            if (m_bSolved)
            {
                double dEProj;
                double dNProj;
                TDouble dZProj;
                // The inverse result is copied to the outputs: north to dLat, east to dLong and
                // Z to dHeight.
                if (CalculateNEZInverse(dE, dN, dZ, out dEProj, out dNProj, out dZProj))
                {
                    dLat = dNProj;
                    dLong = dEProj;
                    dHeight = dZProj.Value;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the projected NEZ from a NEZ coordinates.
        /// </summary>
        /// <param name="dE">Longitude/Y.</param>
        /// <param name="dN">Latitude/X.</param>
        /// <param name="dZ">Height/Z.</param>
        /// <param name="dEProj">[out]Projected east/Longitude.</param>
        /// <param name="dNProj">[out]Projected north/Latitude.</param>
        /// <param name="dZProj">[out]Projected Z/Height.</param>
        /// <returns>True/False operation was ok.</returns>
        private bool CalculateNEZInverse(double dE, //Longitude/Y.
                                double dN, //Latitude/X.
                                TDouble dZ, //Height/Z.
                                 out double dEProj, //Projected east/Longitude.
                                 out double dNProj, //Projected north/Latitude.
                                 out TDouble dZProj)//Projected Z/Height.

        {
            dEProj = 0.0;
            dNProj = 0.0;
            dZProj.IsValue = false;
            dZProj.Value = 0.0;


            bool bSolved;

            // M is the scaled rotation matrix, laid out so that M·p plus the shift gives the same
            // result as CalcPoint.
            GeneralMatrix mM = new GeneralMatrix(3, 3);
            //R 11.
            mM.SetElement(0, 0, m_dScale * m_dR11);
            //R 21.
            mM.SetElement(0, 1, m_dScale * m_dR21);
            //R 31.
            mM.SetElement(0, 2, m_dScale * m_dR31);
            //R 12.
            mM.SetElement(1, 0, m_dScale * m_dR12);
            //R 22.
            mM.SetElement(1, 1, m_dScale * m_dR22);
            //R 32.
            mM.SetElement(1, 2, m_dScale * m_dR32);
            //R 13.
            mM.SetElement(2, 0, m_dScale * m_dR13);
            //R 23.
            mM.SetElement(2, 1, m_dScale * m_dR23);
            //R 33.
            mM.SetElement(2, 2, m_dScale * m_dR33);

            GeneralMatrix mN = new GeneralMatrix(3, 1);
            mN.SetElement(0, 0, dE - m_dShiftX);
            mN.SetElement(1, 0, dN - m_dShiftY);
            // Reads dZ.Value without checking dZ.IsValue.
            mN.SetElement(2, 0, dZ.Value - m_dShiftZ);

            try
            {
                // Solving M·p = (target − shift) inverts the similarity transform. A zero scale
                // makes M singular, so this throws and returns false.
                GeneralMatrix mProj = mM.Solve(mN);
                dEProj = mProj.GetElement(0, 0);
                dNProj = mProj.GetElement(1, 0);
                dZProj.Value = mProj.GetElement(2, 0);
                dZProj.IsValue = true;

                bSolved = true;
            }
            catch
            {
                bSolved = false;
            }

            return bSolved;
        }

        /// <summary>
        /// Calculate the local azimut.
        /// </summary>
        public double LocalSystemRotation
        {
            get
            {
                double dE1;
                double dN1;
                double dZ1;

                double dE2;
                double dN2;
                double dZ2;

                double dvX = 0.0;
                double dvY = 0.0;
                double dvZ = 0.0;
                double dLen = 0.0;
                double dAzrad = 0.0;

                if (m_iControlCount>0)
                {
                    bool w1 = CalculateNEZ(m_lstControlPoints[0].GPSPosition.Latitude,
                            m_lstControlPoints[0].GPSPosition.Longitude,
                            m_lstControlPoints[0].GPSPosition.Height,
                            out dE1,
                            out dN1,
                            out dZ1);

                    // The second point is offset by Math.PI / 180.0 in latitude. The azimuth of
                    // the resulting vector gives the north direction in the local grid.
                    bool w2 = CalculateNEZ(m_lstControlPoints[0].GPSPosition.Latitude + (Math.PI / 180.0),
                            m_lstControlPoints[0].GPSPosition.Longitude,
                            m_lstControlPoints[0].GPSPosition.Height,
                            out dE2,
                            out dN2,
                            out dZ2);

                    // CalculateNEZ always returns zeros, so both points coincide here.
                    Maths.Versore(dE1, dN1, dE2, dN2, out dvX, out dvY, out dvZ, out dLen, out dAzrad);

                    return Maths.Versore2Azimut(dvX,dvY);
                }
                return 0.0;
            }
        }
    }
}
