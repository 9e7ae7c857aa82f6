/*
 * Looks up translated UI strings by numeric ID in the ElsaRix.ioForms resources of the executing
 * assembly. Lookups use the current thread's UI culture, which ml_UseCulture sets.
 */
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Resources;


namespace MultiLang
{
    class LocalizedStrings
    {
        private static string RootNamespace;
        private static ResourceManager ResMgr;

        public static string[] SupportedCultures = new string[] { "de-DE", "pl-PL", "es-ES", "it-IT" };

        static LocalizedStrings()
        {
            RootNamespace = "ElsaRix";

            if (RootNamespace.Length > 0)
            {
                ResMgr = new ResourceManager(RootNamespace + ".ioForms", Assembly.GetExecutingAssembly());
            }
            else
            {
                ResMgr = new ResourceManager("ioForms", Assembly.GetExecutingAssembly());
            }
        }
        public static void ml_UseCulture(CultureInfo ci)
        {
            // Only lookups made on this thread afterwards use the new culture.
            Thread.CurrentThread.CurrentUICulture = ci;
        }
        /* MultiLangString
         * ml_string(2, "Apply layout on form");
         */
        public static string ml_string(int StringID, string Text)
        {
            // Text is ignored; the result comes only from the resource keyed by StringID.
            return ml_resource(StringID);
        }
        public static string ml_resource(int StringID)
        {
            // The key is "c" followed by the decimal ID, so ID 2 reads "c2". GetString returns
            // null when no resource has that key.
            return ResMgr.GetString("c" + StringID.ToString());
        }
    }
}
