/*
 * Declares color-picker modes for layer or pen color; Full aliases pkColorLayer.
 */
namespace MIRITIA.Components.CAD.Dialogs
{
    public enum PickColorDialogType
    {
        pkColorLayer = 0,
        pkColorPen = 1,
        Full = pkColorLayer
    }
}
