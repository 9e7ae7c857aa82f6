using System;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Defininisce alcuni flag associate al punto topografico
    /// </summary>
    [Flags]
    public enum TopoPointFlags
    {
        /// <summary>
        /// Nessun flag
        /// </summary>
        pfNone =              0x00,
        /// <summary>
        /// Ha coordinate XYZ
        /// </summary>
        pfXYZData =           0x01,
        /// <summary>
        /// Ha coordinate Lat Lon H
        /// </summary>
        pfGPSData =           0x02,
        /// <summary>
        /// Punto cancellato
        /// </summary>
        pfDeleted =           0x04,
        /// <summary>
        /// Accostato
        /// </summary>
        pfAlreadyStaked =     0x08,
        /// <summary>
        /// Bit 0x10 is reserved and unnamed in meaning; keep it so later bits keep their positions.
        /// </summary>
        pfNotUsed =           0x10,
        /// <summary>
        /// Misurato senza prisma
        /// </summary>
        pfpfReflectorLess =   0x20,
        /// <summary>
        /// Immagini associate al punto
        /// </summary>
        pfImagesAvailable =   0x40,
        /// <summary>
        /// Messaggio associato al punto
        /// </summary>
        pfMessageAvailable =  0x80,
        /// <summary>
        /// Punto da calcolare
        /// </summary>
        pfNotCalculated =     0x0100
    }
}
