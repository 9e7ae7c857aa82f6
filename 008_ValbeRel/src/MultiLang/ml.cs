/*
 * Looks up localized UI strings by numeric ID from an embedded resource set in the executing
 * assembly. The static constructor names that set, with the RootNamespace prefix when it is
 * non-empty. ResourceManager picks the thread's current UI culture, which ml_UseCulture sets, so
 * that call must come before lookups for its language to apply.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Runtime;
using System.Threading;

namespace MultiLang
{
    class ml
    {
        private static string RootNamespace;
        private static System.Resources.ResourceManager ResMgr;
        public static string[] SupportedCultures;
        static ml()
        {
            RootNamespace = "LanreFen.Office.MultiLang"; //nome DEFAULT dello spazio dei nomi corrsipondente alla root del progetto

            SupportedCultures = new string[] { "", "", "", "" };

            if (RootNamespace.Length > 0)
                ResMgr = new System.Resources.ResourceManager(RootNamespace + ".ml_StringRes", System.Reflection.Assembly.GetExecutingAssembly());
            else
                ResMgr = new System.Resources.ResourceManager( "ml_StringRes", System.Reflection.Assembly.GetExecutingAssembly());
        }

        public static void ml_UseCulture(System.Globalization.CultureInfo ci) { Thread.CurrentThread.CurrentUICulture = ci; }

        /// <summary>
        /// The returned text comes only from the resource lookup by ID.
        /// </summary>
        public static string ml_string(int StringID, string Text)
        {
            return ml_resource(StringID);
        }

        public static string ml_resource(int StringID)
        {
            // The key is "STRING_" plus the ID, so 820 looks up "STRING_820".
            return System.Convert.ToString(ResMgr.GetString("STRING_" + StringID.ToString()));
        }
    }
}
