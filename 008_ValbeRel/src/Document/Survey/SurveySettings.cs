/*
 * Holds display and calculation settings for survey data. Point symbol and label sizes each exist
 * as a base size and a draw size, where the draw size is the base size times the Scale of the
 * DocumentSettings given to the constructor. Setting a base size through its property recomputes
 * both draw sizes. The constructor does not recompute them, so draw sizes stay zero until a base
 * size changes or CalculateDrawSize is called. Draw sizes set directly are overwritten by the next
 * recompute.
 */
namespace ValbeRel.Document.Survey
{
    public class SurveySettings
    {
        /// <summary>
        /// CalculateDrawSize reads Scale from this object, so a null here fails on the first
        /// recompute.
        /// </summary>
        DocumentSettings                    m_docSettings               = null;

        double                              m_dPointSymbolSize          = 0.0;
        double                              m_dPointLabelSize           = 0.0;

        double                              m_dPointDrawSymbolSize      = 0.0;
        double                              m_dPointDrawLabelSize       = 0.0;

        TTopoPointDisplayLabel              m_PointDisplayLabel         = TTopoPointDisplayLabel.PointName | TTopoPointDisplayLabel.PointElev;

        SurveyDocumentVisibleEntities       m_VisibleEntities           = SurveyDocumentVisibleEntities.All;


        /// <summary>
        /// Flag combination that turns on TPS, GPS and GPS offset calculation by default.
        /// </summary>
        public SurveyCalculationOptions     SurvCalcOptions         = SurveyCalculationOptions.CalculateTPS |
                                                                      SurveyCalculationOptions.CalculateGPS |
                                                                      SurveyCalculationOptions.CalculateGPSOffset;
        public string                       TPSStartStationName     = "";
        public LorleTor.TXYZPoint      TPSStartStationPos      = new LorleTor.TXYZPoint(0d, 0d, 0d, false);

        public string                       GPSBaseName             = "";


        public SurveySettings(DocumentSettings settings)
        {
            this.m_docSettings          = settings;
            // With Scale 500, a recompute turns these base sizes of 0.002 and 0.001 into draw
            // sizes of 1.0 and 0.5.
            this.m_dPointSymbolSize     = 2 / 1000d;
            this.m_dPointLabelSize      = 1 / 1000d;
        }

        public double TopoPointSymbolSize
        {
            get { return m_dPointSymbolSize; }
            set 
            {
                // Zero or negative values are ignored, and an unchanged value skips the recompute.
                if (value > 0)
                {
                    if (value != m_dPointSymbolSize)
                    {
                        m_dPointSymbolSize = value;
                        CalculateDrawSize();
                    }
                }
            }
        }
        public double TopoPointLabelSize
        {
            get { return m_dPointLabelSize; }
            set 
            {
                if (value > 0)
                {
                    if (value != m_dPointLabelSize)
                    {
                        m_dPointLabelSize = value;
                        CalculateDrawSize();
                    }
                }
            }
        }
        public double TopoPointDrawSymbolSize
        {
            get { return m_dPointDrawSymbolSize; }
            set { m_dPointDrawSymbolSize = value; }
        }
        public double TopoPointDrawLabelSize
        {
            get { return m_dPointDrawLabelSize; }
            set { m_dPointDrawLabelSize = value; }
        }

        public TTopoPointDisplayLabel TopoPointDisplayLabel
        {
            get { return m_PointDisplayLabel; }
            set { m_PointDisplayLabel = value; }
        }
        public SurveyDocumentVisibleEntities VisibleEntities
        {
            get { return m_VisibleEntities; }
            set { m_VisibleEntities = value; }
        }
        public void CalculateDrawSize()
        {
            // Scale is read at call time, so draw sizes only follow a scale change after this runs
            // again.
            this.m_dPointDrawSymbolSize = m_dPointSymbolSize * m_docSettings.Scale;
            this.m_dPointDrawLabelSize  = m_dPointLabelSize  * m_docSettings.Scale;
        }
    }
}
