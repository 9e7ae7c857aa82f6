/*
 * Kinds of form used to enter a measure, each with two names for the same number.
 */
namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Tipologia di form per l'inserimento delle misure
    /// </summary>
    public enum FormMeasureType
    {
        frmMeasureGPS = 0,
        frmMeasureGPSDistDist = 1,
        frmMeasureGPSOffset = 2,
        frmMeasureTPS = 3,
        frmMeasureTPSOffsetHA = 4,
        frmMeasureTPSOffsetVA = 5,
        frmMeasureTPSOffsetDist = 6,
        frmMeasureTPSFIF2 = 7,
        frmMeasureTPSOnlyHA = 8,
        /// <summary>
        /// The second names alias the form values one to one, so MeasureGPSAlignOff equals
        /// frmMeasureGPSOffset (2). In MeasureType the same name is 3, so the two enums cannot be
        /// cast into each other.
        /// </summary>
        MeasureGPS = frmMeasureGPS,
        MeasureGPSDistDist = frmMeasureGPSDistDist,
        MeasureGPSAlignOff = frmMeasureGPSOffset,
        MeasureTPS_Standard = frmMeasureTPS,
        MeasureTPS_OffsetHA = frmMeasureTPSOffsetHA,
        MeasureTPS_OffsetVA = frmMeasureTPSOffsetVA,
        MeasureTPS_OffsetDist = frmMeasureTPSOffsetDist,
        MeasureTPS_F1F2 = frmMeasureTPSFIF2,
        MeasureTPS_OnlyHA = frmMeasureTPSOnlyHA
    }
}
