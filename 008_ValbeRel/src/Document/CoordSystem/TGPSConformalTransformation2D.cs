/*
 * Fits a 2D similarity transformation from GPS-derived plane coordinates to local X/Y coordinates
 * using up to 25 control points, or a rotation-plus-shift fit when RigidBody is set, and can map a
 * local point back. SetParameters resets state and calls Solve. Solve takes the horizontally
 * usable points through SetupData, fills the coefficient fields either directly for one point or
 * by least squares over all points, and then writes each point's horizontal residual. The
 * coefficients a, b and shifts tx, ty describe X = a·x − b·y + tx and Y = b·x + a·y + ty.
 * CalculateNEInverse inverts that model, and Solved tells callers whether the coefficients are
 * usable.
 */
using System;
using LorleTor;
using LorleTor.Matrix;

namespace ValbeRel.Document.CoordSystem
{
    public class TGPSConformalTransformation2D
    {
        #region Fields
        /// <summary>
        /// Caps the points SetupData keeps, and both arrays are sized to it, so input points beyond
        /// 25 usable ones are ignored rather than overflowing.
        /// </summary>
        private const short MAX_CONTROLPOINTS = 25;
        protected short m_iControlCount;
        /// <summary>
        /// Holds references to the caller's point objects, so residuals written by SetupData and
        /// CalculateDeviations appear on the caller's points.
        /// </summary>
        protected TGPSLocalizationPoint[] m_lstControlPoints = new TGPSLocalizationPoint[MAX_CONTROLPOINTS];
        /// <summary>
        /// Plane coordinates of each control point, indexed like m_lstControlPoints; the fit and
        /// the residuals read x and y from here.
        /// </summary>
        protected LorleTor.TXYPoint[] m_lstWGS84Local = new LorleTor.TXYPoint[MAX_CONTROLPOINTS];
        protected bool m_bSolved = false;
        private double m_dCoeffA = 0;
        private double m_dCoeffB = 0;
        private double m_dShiftX = 0;
        private double m_dShiftY = 0;
        private double m_dScale = 0;
        protected bool m_bRigidBody = false;    // not rigid body by default
        #endregion

        #region ConstructorsDestructors
        public TGPSConformalTransformation2D()
        {
            this.m_bRigidBody = false;
            Reset();
        }
        #endregion

        #region PublicMethods
        /// <summary>
        /// Clears the solution and the point count but leaves the array contents, since every loop
        /// over the arrays stops at m_iControlCount.
        /// </summary>
        public virtual void Reset()
        {
            m_bSolved = false;
            m_iControlCount = 0;
            m_dCoeffA = 0;
            m_dCoeffB = 0;
            m_dShiftX = 0;
            m_dShiftY = 0;
            m_dScale = 0;
        }

        /// <summary>
        /// 1 for a single point or a rigid fit, sqrt(a² + b²) for a conformal fit, and 0 after
        /// Reset.
        /// </summary>
        public double Scale
        {
            get { return m_dScale; }
        }

        public bool Solved
        {
            get { return m_bSolved; }
        }

        /// <summary>
        /// Solve receives the negation of RigidBody, so a conformal fit with free scale is the
        /// default.
        /// </summary>
        public virtual void SetParameters(TGPSLocalizationPoint[] lst)
        {
            Reset();
            m_bSolved = Solve(lst, !this.m_bRigidBody);
        }

        private bool Solve(TGPSLocalizationPoint[] lst, bool bConformal)
        {
            bool bOK = false;
            this.Reset();
            // bUseHV is false here, so only UseHoriz decides which points are used; with none
            // kept, Solve returns false and the coefficients stay zero.
            if (SetupData(lst, false))
            {
                try
                {
                    this.CalculateWGS84Local();

                    // One point cannot fix rotation or scale, so only a shift is kept: local (100,
                    // 50) against plane (90, 45) gives shifts 10 and 5.
                    if (m_iControlCount == 1)
                    {
                        // single point survey
                        m_dCoeffA = 1;
                        m_dCoeffB = 0;
                        m_dShiftX = m_lstControlPoints[0].LocalPosition.X - m_lstWGS84Local[0].X;
                        m_dShiftY = m_lstControlPoints[0].LocalPosition.Y - m_lstWGS84Local[0].Y;
                        m_dScale = 1;
                    }
                    else
                    {
                        GeneralMatrix matA = this.FillMatrixA();
                        GeneralMatrix matL = this.FillMatrixL();
                        GeneralMatrix mat_tr_mul_mat_inv = matA.Transpose();
                        GeneralMatrix mat_mul = mat_tr_mul_mat_inv.Multiply(matA);
                        // Least-squares normal equations: (AᵀA)⁻¹·Aᵀ·L yields a, b, tx, ty in that
                        // order. With 2n rows and 4 unknowns, at least two distinct points are
                        // needed; if a matrix operation throws, the catch makes Solve return
                        // false.
                        GeneralMatrix matResult = mat_mul.Inverse().Multiply(mat_tr_mul_mat_inv).Multiply(matL);

                        m_dCoeffA = matResult.GetElement(0, 0);
                        m_dCoeffB = matResult.GetElement(1, 0);
                        m_dShiftX = matResult.GetElement(2, 0);
                        m_dShiftY = matResult.GetElement(3, 0);

                        //Calculate rotation
                        double dRotation = Math.Atan2(m_dCoeffB, m_dCoeffA);
                        // Rotation is atan2(b, a), and a / cos(rotation) equals sqrt(a² + b²). For
                        // example, a = 0.6, b = 0.8 gives a rotation of about 0.927 rad and a
                        // scale of 1.0, while a = 1.2, b = 1.6 gives the same rotation and a scale
                        // of 2.0.
                        if (bConformal)
                        {
                            //Conformal transformation
                            m_dScale = m_dCoeffA / Math.Cos(dRotation);
                        }
                        else
                        {
                            //Solve rigid body
                            m_dCoeffA = Math.Cos(dRotation);
                            // Replacing a and b by cos and sin forces unit scale, so the fitted
                            // shifts no longer match and are recomputed below.
                            m_dCoeffB = Math.Sin(dRotation);
                            m_dScale = 1;
                            // Each shift is the mean over all points of the local position minus
                            // the rotated plane position, which is the least-squares shift for a
                            // fixed rotation.
                            double dSumX = 0, dSumY = 0;
                            for (int i = 0; i < m_iControlCount; i++)
                            {
                                dSumX += m_lstControlPoints[i].LocalPosition.X - (m_dCoeffA * m_lstWGS84Local[i].X - m_dCoeffB * m_lstWGS84Local[i].Y);
                                dSumY += m_lstControlPoints[i].LocalPosition.Y - (m_dCoeffB * m_lstWGS84Local[i].X + m_dCoeffA * m_lstWGS84Local[i].Y);
                            }
                            m_dShiftX = dSumX / m_iControlCount;
                            m_dShiftY = dSumY / m_iControlCount;
                        }
                    }

                    // Runs after either branch, so the residuals match the coefficients just
                    // stored.
                    this.CalculateDeviations();

                    bOK = true;
                }
                catch
                {
                    bOK = false;
                }
            }
            return bOK;
        }

        /// <summary>
        /// Zeroes both residuals on every input point, skipped ones included. It keeps a point when
        /// both UseHoriz and UseVert are set if bUseHV is true, or when UseHoriz alone is set
        /// otherwise. It stops after 25 kept points and reports whether any point was kept.
        /// </summary>
        protected bool SetupData(TGPSLocalizationPoint[] lst, bool bUseHV)
        {
            m_iControlCount = 0;
            foreach (TGPSLocalizationPoint gps in lst)
            {
                gps.HResidual = 0;
                gps.VResidual = 0;

                if (((bUseHV) && (gps.UseHoriz && gps.UseVert)) || (!bUseHV && (gps.UseHoriz)))
                {
                    m_lstControlPoints[m_iControlCount] = gps;
                    m_iControlCount += 1;
                }
                if (m_iControlCount == MAX_CONTROLPOINTS)
                {
                    break;
                }
            }
            return (m_iControlCount > 0);
        }

        /// <summary>
        /// Averages latitude, longitude and local X and Y over the kept points; the count check
        /// avoids dividing by zero when none were kept.
        /// </summary>
        protected void CalculateWGS84Local()
        {
            double dLatOrigin = 0;
            double dLonOrigin = 0;
            double dNOrigin = 0;
            double dEOrigin = 0;
            for (int i = 0; i < m_iControlCount; i++)
            {
                dLatOrigin += m_lstControlPoints[i].GPSPosition.Latitude;
                dLonOrigin += m_lstControlPoints[i].GPSPosition.Longitude;
                dNOrigin += m_lstControlPoints[i].LocalPosition.X;
                dEOrigin += m_lstControlPoints[i].LocalPosition.Y;
            }
            if (m_iControlCount > 0)
            {
                dLatOrigin /= m_iControlCount;
                dLonOrigin /= m_iControlCount;
                dNOrigin /= m_iControlCount;
                dEOrigin /= m_iControlCount;
            }
        }

        /// <summary>
        /// Builds a 2n × 4 design matrix: row 2i is [x, −y, 1, 0] and row 2i+1 is [y, x, 0, 1] for
        /// point i, matching the X and Y equations of the model.
        /// </summary>
        private GeneralMatrix FillMatrixA()
        {
            GeneralMatrix result = new GeneralMatrix(m_iControlCount * 2, 4);
            for (int i = 0; i < m_iControlCount; i++)
            {
                result.SetElement(i * 2, 0, m_lstWGS84Local[i].X);
                result.SetElement(i * 2, 1, -m_lstWGS84Local[i].Y);
                result.SetElement(i * 2, 2, 1.0);
                result.SetElement(i * 2, 3, 0);

                result.SetElement(i * 2 + 1, 0, m_lstWGS84Local[i].Y);
                result.SetElement(i * 2 + 1, 1, m_lstWGS84Local[i].X);
                result.SetElement(i * 2 + 1, 2, 0);
                result.SetElement(i * 2 + 1, 3, 1.0);
            }
            return result;
        }

        /// <summary>
        /// Builds a 2n × 1 observation vector holding local X then local Y for each point, in the
        /// same row order as FillMatrixA.
        /// </summary>
        private GeneralMatrix FillMatrixL()
        {
            GeneralMatrix result = new GeneralMatrix(m_iControlCount * 2, 1);
            for (int i = 0; i < m_iControlCount; i++)
            {
                result.SetElement(i * 2, 0, m_lstControlPoints[i].LocalPosition.X);
                result.SetElement(i * 2 + 1, 0, m_lstControlPoints[i].LocalPosition.Y);
            }
            return result;
        }

        /// <summary>
        /// Applies the stored model to each plane position and stores its 2D distance from the
        /// local position as HResidual; VResidual keeps the zero set by SetupData.
        /// </summary>
        private void CalculateDeviations()
        {
            double dCalcX;
            double dCalcY;
            for (int i = 0; i < m_iControlCount; i++)
            {
                dCalcX = m_dCoeffA * m_lstWGS84Local[i].X - m_dCoeffB * m_lstWGS84Local[i].Y + m_dShiftX;
                dCalcY = m_dCoeffA * m_lstWGS84Local[i].Y + m_dCoeffB * m_lstWGS84Local[i].X + m_dShiftY;
                m_lstControlPoints[i].HResidual = Maths.Distance2D(dCalcX, dCalcY, m_lstControlPoints[i].LocalPosition.X, m_lstControlPoints[i].LocalPosition.Y);
            }
        }
        #endregion

        #region VirtualMethods
        /// <summary>
        /// Calculate localization Lat.Long. -> N.E.
        /// </summary>
        public virtual bool CalculateNE(double dLat, double dLong, out double dE, out double dN)
        {
            dE = 0;
            dN = 0;
            // In this class both outputs stay zero, and the return value only reports whether a
            // solution exists.
            if (m_bSolved)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calculate localization N.E. -> Lat.Long
        /// </summary>
        public virtual bool CalculateLL(double dE, double dN, out double dLat, out double dLong)
        {
            dLat = 0;
            dLong = 0;
            if (m_bSolved)
            {
                double dNProj, dEProj;
                // The return value reports both that the fit is solved and that the inverse solve
                // succeeded.
                bool bOK = CalculateNEInverse(dE, dN, out dEProj, out dNProj);
                if (bOK)
                {
                    return bOK;
                }
            }
            return false;
        }

        /// <summary>
        /// Solves [[a, −b], [b, a]]·p = (E − tx, N − ty), which is the forward model run backwards;
        /// that matrix has determinant a² + b². If matA.Solve throws, the method returns false with
        /// zero outputs.
        /// </summary>
        private bool CalculateNEInverse(double dE, double dN, out double dEProj, out double dNProj)
        {
            dEProj = 0;
            dNProj = 0;
            bool bOK;
            GeneralMatrix matA = new GeneralMatrix(2, 2);
            matA.SetElement(0, 0, m_dCoeffA);
            matA.SetElement(0, 1, -m_dCoeffB);
            matA.SetElement(1, 0, m_dCoeffB);
            matA.SetElement(1, 1, m_dCoeffA);

            GeneralMatrix matL = new GeneralMatrix(2, 1);
            matL.SetElement(0, 0, dE - m_dShiftX);
            matL.SetElement(1, 0, dN - m_dShiftY);
            try
            {
                GeneralMatrix matResult = matA.Solve(matL);
                dEProj = matResult.GetElement(0, 0);
                dNProj = matResult.GetElement(1, 0);
                bOK = true;
            }
            catch
            {
                bOK = false;
            }
            return bOK;
        }
        #endregion

        /// <summary>
        /// E' il valore di rotazione intorno all'asse Z del sistema locale.
        /// </summary>
        public double LocalSystemRotation
        {
            get
            {
                // With control points, the first point and a second point π/180 further in
                // latitude are passed through CalculateNE, and Maths.Versore and Versore2Azimut
                // turn their difference into an azimuth. Without points, the result is atan2(b,
                // a), which is atan2(0, 0) after Reset.
                if (m_iControlCount > 0)
                {
                    double dUTM0E, dUTM0N, dUTMX1E, dUTMX1N;
                    //This is equivalent to calc 2 controlpoints and calculate their versore angle.
                    bool bOk0 = this.CalculateNE(this.m_lstControlPoints[0].GPSPosition.Latitude, this.m_lstControlPoints[0].GPSPosition.Longitude, out dUTM0E, out dUTM0N);
                    bool bOk1 = this.CalculateNE(this.m_lstControlPoints[0].GPSPosition.Latitude + Math.PI / 180, this.m_lstControlPoints[0].GPSPosition.Longitude, out dUTMX1E, out dUTMX1N);
                    double dUX = 0, dUY = 0, dUZ = 0, dUG = 0, dUD = 0;
                    Maths.Versore(dUTM0E, dUTM0N, dUTMX1E, dUTMX1N, out dUX, out dUY, out dUZ, out dUG, out dUD);
                    return Maths.Versore2Azimut(dUX, dUY);
                }
                else
                {
                    return Math.Atan2(m_dCoeffB, m_dCoeffA);
                }
            }
        }

        /// <summary>
        /// SetParameters reads this flag, so it must be set before that call to choose between a
        /// scaled and an unscaled fit.
        /// </summary>
        public bool RigidBody
        {
            get { return m_bRigidBody; }
            set { m_bRigidBody = value; }
        }
    }
}
