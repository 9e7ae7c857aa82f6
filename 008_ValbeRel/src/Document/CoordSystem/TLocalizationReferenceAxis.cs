/*
 * Inherits all multi-point localization behaviour unchanged, adding nothing of its own.
 */
namespace ValbeRel.Document.CoordSystem
{
    public class TLocalizationReferenceAxis : TLocalizationMultiPoints
    {
        public TLocalizationReferenceAxis()  
        {
        }
    }
}
