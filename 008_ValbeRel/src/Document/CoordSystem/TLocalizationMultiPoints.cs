/*
 * Keeps a fixed pool of localization points and fits a local-to-world coordinate transformation
 * from them. ApplyParameters picks the mode from the points' horizontal and vertical flags: either
 * a 3D conformal fit, or a 2D conformal fit plus a separate elevation fit. It solves the chosen
 * transforms and stores their rotation. CalculateNE and CalculateLL then convert through whichever
 * transforms that solve selected, so ApplyParameters has to run before them. Point slots are
 * created up front: AddPoint hands out the next spare one, and DeletePoint closes the gap by
 * shifting the later references down.
 */
using MultiLang;

namespace ValbeRel.Document.CoordSystem
{
    public class TLocalizationMultiPoints
    {
        private bool b3DTransformation;
        public int PointsCount;
        private double m_dLocalSystemRotation;
        private bool m_bRigidBody;

        public TGPSLocalizationPoint[] LocalizationPoints;

        private TGPSConformalTransformation2D MultiPoints2DTransf = null;             // LocalToWorld - 2D transformation
        private TGPSConformalTransformation3D MultiPoints3DTransf = null;             // LocalToWorld - 3D transformation
        private TGPSElevationTransformation MultiPointsElevTransf = null;             // LocalToWorld - elevation transformation

        #region Constructors & Destructors

        public TLocalizationMultiPoints()
        {
            this.m_dLocalSystemRotation = 0f;
            this.b3DTransformation = false;
            this.m_bRigidBody = false;
            this.PointsCount = 0;

            // Every slot is filled now, so AddPoint hands out existing objects instead of
            // allocating, and the slots at index PointsCount and above are spares waiting to be
            // reused.
            this.LocalizationPoints = new TGPSLocalizationPoint[TLocalization.MAX_LOCALIZATIONMULTIPOINTS];
            for (int i = 0; i < TLocalization.MAX_LOCALIZATIONMULTIPOINTS; i++)
                this.LocalizationPoints[i] = new TGPSLocalizationPoint();
        }

        #endregion

        /// <summary>
        /// Clears the counters and every slot but keeps RigidBody and any transform objects already
        /// built. With b3DTransformation false, conversions take the 2D path until ApplyParameters
        /// runs again.
        /// </summary>
        public void Reset()
        {
            this.m_dLocalSystemRotation = 0f;
            this.b3DTransformation = false;
            this.PointsCount = 0;
            for (int i = 0; i < TLocalization.MAX_LOCALIZATIONMULTIPOINTS; i++)
                this.LocalizationPoints[i].Reset();
        }

        public bool RigidBody
        {
            get { return m_bRigidBody; }
            set { m_bRigidBody = value; }
        }

        /// <summary>
        /// Returns the next unused slot, still in the state Reset left it, for the caller to fill
        /// in. Returns null once all MAX_LOCALIZATIONMULTIPOINTS slots are in use.
        /// </summary>
        public TGPSLocalizationPoint AddPoint()
        {
            if (PointsCount < TLocalization.MAX_LOCALIZATIONMULTIPOINTS)
            {
                PointsCount++;
                return this.LocalizationPoints[PointsCount - 1];
            }
            return null;
        }

        /// <summary>
        /// From the slot holding par onward, each slot takes the reference from the slot after it,
        /// and the reset par is parked in the last slot. For example, with slots [A,B,C,D],
        /// deleting B gives [A,C,D,B], where B is now blank.
        /// </summary>
        public void DeletePoint(TGPSLocalizationPoint par)
        {
            bool found = false;
            for (int i = 0; i < TLocalization.MAX_LOCALIZATIONMULTIPOINTS; i++)
            {
                if (LocalizationPoints[i] == par)
                    found = true;

                // The bound check stops the read at i+1 from running past the array. The last slot
                // is filled separately after the loop.
                if ((found) && ((i + 1) < TLocalization.MAX_LOCALIZATIONMULTIPOINTS))
                    this.LocalizationPoints[i] = this.LocalizationPoints[i + 1];           // swap pointers
            }

            par.Reset();
            this.LocalizationPoints[TLocalization.MAX_LOCALIZATIONMULTIPOINTS - 1] = par;         // swap pointers

            PointsCount--;
        }

        /// <summary>
        /// Only the first PointsCount slots are counted, so spare slots with flags left over never
        /// affect the result.
        /// </summary>
        public int PointsHorizCount
        {
            get {
                int iRes = 0;
                for (int i = 0; i < this.PointsCount; i++)
                    if (this.LocalizationPoints[i].UseHoriz)
                        iRes++;

                return iRes; 
            }
        }

        public int PointsVertCount
        {
            get {
                int iRes = 0;
                for (int i = 0; i < this.PointsCount; i++)
                    if (this.LocalizationPoints[i].UseVert)
                        iRes++;

                return iRes;
            }
        }

        /// <summary>
        /// Returns 0 before any solve. After ApplyParameters the scale of the transformation for
        /// the current mode is returned.
        /// </summary>
        public double Scale
        {
            // In 2D mode this returns the 2D scale. Otherwise it falls back to the 3D transform if
            // one exists, which also covers a 2D mode in which the 2D transform was never built.
            get { if (this.MultiPoints2DTransf != null && !this.b3DTransformation) return this.MultiPoints2DTransf.Scale;
                  else 
                      if (this.MultiPoints3DTransf != null) return this.MultiPoints3DTransf.Scale;
                      else return 0f;
            }
        }

        /// <summary>
        /// The mode is decided from the stored LocalizationPoints, but the solve itself uses lst.
        /// Transform objects are created once and then Reset and reused on later calls. The result
        /// is the Solved flag of the transform for the chosen mode.
        /// </summary>
        public bool ApplyParameters(TGPSLocalizationPoint[] lst)
        {
            bool bRes = false;
            this.b3DTransformation = Check3DTransformation();

            if (this.b3DTransformation)
            {
                if (this.MultiPoints3DTransf == null)
                    this.MultiPoints3DTransf = new TGPSConformalTransformation3D();
                else this.MultiPoints3DTransf.Reset();

                this.MultiPoints3DTransf.RigidBody = this.m_bRigidBody;
                this.MultiPoints3DTransf.SetParameters(lst);
                m_dLocalSystemRotation = this.MultiPoints3DTransf.LocalSystemRotation;

                bRes = this.MultiPoints3DTransf.Solved;
            }
            else
            {
                if (this.MultiPoints2DTransf == null)
                    this.MultiPoints2DTransf = new TGPSConformalTransformation2D();
                else this.MultiPoints2DTransf.Reset();

                this.MultiPoints2DTransf.RigidBody = this.m_bRigidBody;
                MultiPoints2DTransf.SetParameters(lst);
                m_dLocalSystemRotation = this.MultiPoints2DTransf.LocalSystemRotation;
                // The elevation fit runs only in 2D mode, and unlike the conformal transforms it
                // is not Reset before SetParameters.
                if (this.MultiPointsElevTransf == null)
                    this.MultiPointsElevTransf = new TGPSElevationTransformation();
                this.MultiPointsElevTransf.SetParameters(lst);

                bRes = this.MultiPoints2DTransf.Solved;
            }
            return bRes;
        }


        // 3D transformace, pokud kazdy vodorovny bod je zaroven svisly a takovych bodu je alespon 3
        private bool Check3DTransformation()
        {
            // Three points that are both horizontal and vertical, plus one vertical-only point,
            // give true, because vertical-only points are ignored. Any horizontal-only point
            // returns false at once. Two or fewer dual points give false.
            bool bRes = true;
            int cnt3D = 0;
            for (int i = 0; i < PointsCount; i++)
            {
                if ((LocalizationPoints[i].UseHoriz) && (LocalizationPoints[i].UseVert))
                    cnt3D++;
                else
                    if ((LocalizationPoints[i].UseHoriz) && (!LocalizationPoints[i].UseVert))
                    {
                        bRes = false;
                        break;
                    }
            }
            return (bRes && (cnt3D >= 3));
        }


        /// <summary>
        /// Outputs are zeroed first, so a failed conversion returns false with E, N and Z all equal
        /// to 0. The mode flag set by the last ApplyParameters chooses which transform is used.
        /// </summary>
        public bool CalculateNE(double dLat, double dLong, double dHeight, out double dE, out double dN, out double dZ)
        {
            bool bRes = false;
            dE = 0;
            dN = 0;
            dZ = 0;

            if (b3DTransformation)
                bRes = this.MultiPoints3DTransf.CalculateNEZ(dLat, dLong, dHeight, out dE, out dN, out dZ);
            else 
            {
                // In 2D mode the height is derived afterwards from the computed E and N. If the
                // horizontal step fails, dZ stays 0.
                bRes = this.MultiPoints2DTransf.CalculateNE(dLat, dLong, out dE, out dN);
                if (bRes)
                    this.MultiPointsElevTransf.CalculateZ(dE, dN, dHeight, out dZ);            // pro vypocet nadmorskou vysku, case v GPS zmerenou, prepocitame na nadmorskou vysku v nasem souradnicovem systemu
            }
            return bRes;
        }

        /// <summary>
        /// This is the inverse of CalculateNE and uses the same mode choice. In 2D mode the
        /// ellipsoidal height comes from the elevation transform only after the horizontal
        /// conversion succeeds.
        /// </summary>
        public bool CalculateLL(double dE, double dN, LorleTor.TDouble dZ, out double dLat, out double dLong, out double dHeight)
        {
            bool bRes = false;
            dLat = 0;
            dLong = 0;
            dHeight = 0;

            if (b3DTransformation)
                bRes = this.MultiPoints3DTransf.CalculateLLH(dE, dN, dZ, out dLat, out dLong, out dHeight);
            else
            {
                bRes = this.MultiPoints2DTransf.CalculateLL(dE, dN, out dLat, out dLong);
                if (bRes)
                    this.MultiPointsElevTransf.CalculateH(dE, dN, dZ, out dHeight);
             }
            return bRes;
        }

        public string LocalizationDetails()
        {
            int iHoriz = 0, iVert = 0;
            // Both counts cover only the points in use. A point can count as both horizontal and
            // vertical, so iHoriz + iVert may be larger than PointsCount.
            for (int i=0; i<this.PointsCount; i++ )
            {
                if (this.LocalizationPoints[i].UseHoriz) iHoriz++;
                if (this.LocalizationPoints[i].UseVert) iVert++;
            }

            if (this.PointsCount > 0)
                return ml.ml_string(1058, "Počet bodů pro transformaci:") + this.PointsCount.ToString() + ml.ml_string(1059, "   ( Vodorovné:") + iHoriz.ToString() + ml.ml_string(1060, ", Svislé:" ) +  iVert.ToString() + ")";
            else return ml.ml_string(710, "Body pro transformaci nejsou definované");
        }

        public string HorizontalTransformationDescription()
        {
            // The mode reflects the last ApplyParameters call, not the current flags of the
            // points.
            if (this.b3DTransformation)
                return ml.ml_string(1061, "3D prostorová transformace (míst. soustava z prostorové transformace)");

            return ml.ml_string(1062, "Vodorovná transformace (míst. soustava z vodorovné transformace)");
        }

        public string VerticalTransformationDescription()
        {
            if (this.b3DTransformation)
                return ml.ml_string(1061, "3D prostorová transformace (míst. soustava z prostorové transformace)");

            // The text is chosen by the number of points in the elevation fit: 1, 2, or anything
            // else. This needs an earlier 2D ApplyParameters to have created
            // MultiPointsElevTransf.
            if (this.MultiPointsElevTransf.CountPoints == 1)
                return ml.ml_string(1063, "Svislá transformace s bodem (míst. soustava z vodorovné transformace)");
            if (this.MultiPointsElevTransf.CountPoints == 2)
                return ml.ml_string(1064, "Svislá transformace s účiník (míst. soustava z vodorovné transformace)");

            return ml.ml_string(1065, "Svislá transformace s body, účiník nebo náklonem (míst. soustava z vodorovné transformace)");
        }

        /// <summary>
        /// The value is copied from the transform solved last, and is 0 after construction or
        /// Reset.
        /// </summary>
        public double LocalSystemRotation
        {
            get { return this.m_dLocalSystemRotation; }
        }

    }
}
