namespace MIRITIA.Components.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Dette autogenererede klasse er udstedt af StronglyTypedResourceBuilder
    // klassen via et værktøj som ResGen eller Visual Studios.
    // For at tilføje eller fjerne et medlem skal du redigere .ResX-filen og derefter køre ResGen
    // med /str-indstillingen, eller genbygge dit VS-projekt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnerer den cachelagrede ResourceManager-forekomst, der bruges af denne klasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MIRITIA.Components.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Tilsidesætter den aktuelle tråds CurrentUICulture-egenskab for alle
        ///   ressourceopslag ved hjælp af denne stærkt indtastede ressourceklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Down16 {
            get {
                object obj = ResourceManager.GetObject("Down16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Down24 {
            get {
                object obj = ResourceManager.GetObject("Down24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap down32 {
            get {
                object obj = ResourceManager.GetObject("down32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap EmptyColor {
            get {
                object obj = ResourceManager.GetObject("EmptyColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap EmptyLine {
            get {
                object obj = ResourceManager.GetObject("EmptyLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Layer16 {
            get {
                object obj = ResourceManager.GetObject("Layer16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Layer24 {
            get {
                object obj = ResourceManager.GetObject("Layer24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap LayerSel24 {
            get {
                object obj = ResourceManager.GetObject("LayerSel24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap lock16 {
            get {
                object obj = ResourceManager.GetObject("lock16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap lock24 {
            get {
                object obj = ResourceManager.GetObject("lock24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Off16 {
            get {
                object obj = ResourceManager.GetObject("Off16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Off24 {
            get {
                object obj = ResourceManager.GetObject("Off24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap On16 {
            get {
                object obj = ResourceManager.GetObject("On16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap On24 {
            get {
                object obj = ResourceManager.GetObject("On24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap ppp16 {
            get {
                object obj = ResourceManager.GetObject("ppp16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap unlock16 {
            get {
                object obj = ResourceManager.GetObject("unlock16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap unlock24 {
            get {
                object obj = ResourceManager.GetObject("unlock24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Up16 {
            get {
                object obj = ResourceManager.GetObject("Up16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap Up24 {
            get {
                object obj = ResourceManager.GetObject("Up24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Søger efter en (Bitmap)-type registreret ressource.
        /// </summary>
        internal static System.Drawing.Bitmap up32 {
            get {
                object obj = ResourceManager.GetObject("up32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
