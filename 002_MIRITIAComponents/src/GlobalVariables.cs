namespace MIRITIA.Components
{
    /// <summary>
    /// Display styles for the edit input control.
    /// </summary>
    public enum EditInputStyle
    { 
        Default = 0,
        CustomBlack = 1,
        Normal = Default,
        None = Default
    }

    /// <summary>
    /// Buttons the edit input control can show beside its text.
    /// </summary>
    public enum EditInputdButtonType
    {
        None = 0,
        SpinUpDown = 1,
        Options = 2    
    }

    public delegate void EventHandler_OnDropDownControl();
    public delegate void EventHandler_OnSelectedIndexChanged();
}
