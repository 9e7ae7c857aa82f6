/*
 * Looks up numbered UI strings in the TorreVel.Properties.Resources resources of the executing
 * assembly, in the current thread's UI culture, which ml_UseCulture sets.
 */
using System.Reflection;
using System.Windows.Forms; 
using System.Resources;
using System.Globalization;
using System.Threading;

namespace MultiLang
{
    internal class Localizer
    {
        static string RootNamespace = "TorreVel"; // IMPORTANTE! COLOQUE AQUI O NAME SPACE DO SEU RESOURCE ASSEMBLY !!!
        static ResourceManager ResMgr;

        public static string[] SupportedCultures = { "nl-NL", "de-DE", "en-US", "en-GB" };

        static Localizer()
        {
         
            if (RootNamespace.Length > 0)
            {
                // The base name must match the assembly's embedded resource name, or GetString
                // throws MissingManifestResourceException.
                ResMgr = new ResourceManager(RootNamespace + ".Properties.Resources", Assembly.GetExecutingAssembly());
            }
            else //Não há name space
            {
                ResMgr = new ResourceManager("Properties.Resources", Assembly.GetExecutingAssembly());
            }
                      
        }

        public static void ml_UseCulture(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// Text is not read; the result depends only on StringID, e.g. ml_string(50, ...) looks up
        /// "r50".
        /// </summary>
        public static string ml_string(int StringID, string Text)
        {
            return ml_resource(StringID);
        }

        public static string ml_resource(int StringID)
        {
            // GetString resolves the key in the current thread's UI culture and returns null when
            // no such key exists.
            return ResMgr.GetString("r" + StringID.ToString());
        }
    }

}
