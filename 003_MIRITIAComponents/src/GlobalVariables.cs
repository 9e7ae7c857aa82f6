/*
 * Declares the row commands the grid navigator raises and the delegate types for grid events:
 * clipboard copy and paste by row, row insertion, popup edit begin and end, image column clicks,
 * clip play and stop, filter toggling and going to a row.
 */
namespace MIRITIA.Components
{
    /// <summary>
    /// Row commands of GridBase.Execute_Command raised from the navigator.
    /// </summary>
    internal enum GridCommand
    {
        GridCommandInsertRow = 4,
        GridCommandDeleteRow = 5
    }

    public delegate void EventHandler_OnCopyToClipboard(System.Windows.Forms.IDataObject data);
    public delegate void EventHandler_OnPasteFromClipboard(int rowIndex);
    public delegate void EventHandler_OnInsertRowButtonClick(int rowIndex);
    public delegate void EventHandler_OnBeginEditFromPopupCommand();
    public delegate void EventHandler_OnEndEditFromPopupCommand();
    public delegate void EventHandler_OnClickImageColumn();
    public delegate void EventHandler_OnClipEditPlayButtonClick();
    public delegate void EventHandler_OnClipEditStopButtonClick();
    public delegate void EventHandler_OnFilterButtonClick(bool active);
    public delegate void EventHandler_OnGoTo(int row);
}
