/*
 * Holds one pairing of a GPS position with a local XYZ point, with horizontal and vertical use
 * flags and residuals, and builds a display label for it. The constructor calls Reset, so a new
 * point starts cleared with GroundDistance on.
 */
using LorleTor;
using MultiLang;

namespace ValbeRel.Document.CoordSystem
{
    public class TGPSLocalizationPoint
    {
        public bool UseHoriz;
        public bool UseVert;
        public string GPSPointName;
        public string LocalPointName;
        public TGPSPosition GPSPosition;
        public TXYZPoint LocalPosition;
        public bool GroundDistance;
        public double HResidual;
        public double VResidual;

        public TGPSLocalizationPoint()
        {
            Reset();
        }

        public void Reset()
        {
            UseHoriz = false;
            UseVert = false;
            GPSPointName = "";
            LocalPointName = "";
            GPSPosition.Reset();
            LocalPosition.Reset();
            GroundDistance = true;
            HResidual = 0;
            VResidual = 0;
        }

        /// <summary>
        /// Ritorna la descrizione del punto di localizzazione
        /// </summary>
        public string Description()
        {
            // Latitude and longitude both exactly zero count as no position, giving the localized
            // text number 710.
            if ((GPSPosition.Latitude == 0) && (GPSPosition.Longitude == 0))
            {
                return ml.ml_string(710, "<No Position>");
            }
            else
            {
                // With GPS name "P1" and local name "L1" the label is "P1 - L1"; with an empty GPS
                // name it is just "L1".
                if (GPSPointName.Length > 0)
                {
                    return GPSPointName + " - " + LocalPointName;
                }
                else
                {
                    return LocalPointName;
                }
            }
        }

    }
}
