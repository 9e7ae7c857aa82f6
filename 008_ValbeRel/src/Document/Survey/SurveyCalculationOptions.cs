using System;
namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Definisce le modalità di calcolo di un rilievo
    /// </summary>
    [Flags]
    public enum SurveyCalculationOptions
    {
        /// <summary>
        /// Nessun calcolo
        /// </summary>
        None =                   0x0000,
        /// <summary>
        /// Calcolo delle misure TPS
        /// </summary>
        CalculateTPS =           0x0001,
        /// <summary>
        /// Calcolo delle misure GPS
        /// </summary>
        CalculateGPS =           0x0002,
        /// <summary>
        /// Calcolo delle misure GPS offset
        /// </summary>
        CalculateGPSOffset =     0x0004,
        /// <summary>
        /// Riferimenti alla prima stazione nel Backsight
        /// </summary>
        UseTPSStartStation =     0x0008,
        /// <summary>
        /// Calcolo delle misure GPS nel sistema di riferimento locale
        /// </summary>
        UseGPSLocalSystem =      0x0010
    }

}
