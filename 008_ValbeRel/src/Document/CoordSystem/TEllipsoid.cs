/*
 * Holds a named reference ellipsoid as equatorial radius and inverse flattening, with a
 * user-defined flag. Reset zeroes it, and Assign copies all four fields.
 */
namespace ValbeRel.Document.CoordSystem
{
    public class TEllipsoid
    {
        public string Name;

        public double A;            // Equatorial radius
        public double InvF;         // 1/f (flatnening fact)

        public bool UserDefined;

        public TEllipsoid()
        {
            Reset();
        }

        public void Reset()
        {
            Name    = "";
            A       = 0;
            InvF    = 0;
            UserDefined = false;
        }

        public void Assign( TEllipsoid ell )
        {
            // The copy is field by field, so later changes to either object do not affect the
            // other.
            Name    = ell.Name;
            A       = ell.A;
            InvF    = ell.InvF;
            UserDefined = ell.UserDefined;
        }
    }

}
