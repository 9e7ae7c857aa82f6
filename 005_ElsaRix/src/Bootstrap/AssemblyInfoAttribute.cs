/*
 * Declares an attribute whose constructor takes a string and stores nothing.
 */
namespace Bootstrap
{

    #region AssemblyInfoAttribute
    public class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
    #endregion

}
