/*
 * Declares shared enums and two parameterless delegates for edit-input controls. Every
 * EditInputStyle name except CustomBlack aliases Default, so those names all equal 0.
 */
namespace MIRITIA.Components
{
    public enum EditInputStyle
    { 
        Default = 0,
        CustomBlack = 1,
        Normal = Default,
        None = Default,
        Flat = Default,
        Mini = Default,
        Text_Button = Default,
        Array = Default,
        esUser = Default,
        NoBouble = Default,
        TypeCustomIconRounded = Default
    }

    /// <summary>
    /// Custom shares 2 with Options, and Input and none share 0 with None, so a switch cannot tell
    /// these names apart.
    /// </summary>
    public enum EditInputdButtonType
    {
        None = 0,
        SpinUpDown = 1,
        Options = 2,
        Custom = Options,
        Input = None,
        none = None,
        Clear = 3
    }

    public delegate void EventHandler_OnDropDownControl();
    public delegate void EventHandler_OnSelectedIndexChanged();
}
