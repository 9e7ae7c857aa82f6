namespace MIRITIA.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the names of the grid popup menus.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class GridBase {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MIRITIA.Resources.GridBase", typeof(GridBase).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string popup_menu_01 {
            get {
                return ResourceManager.GetString("popup_menu_01");
            }
        }
        
        internal static string popup_menu_02 {
            get {
                return ResourceManager.GetString("popup_menu_02");
            }
        }
        
        internal static string popup_menu_22 {
            get {
                return ResourceManager.GetString("popup_menu_22");
            }
        }
    }
}
