/*
 * Orders TEllipsoid objects by Name for IComparer-based sorting.
 */
using System;
using System.Collections;
namespace ValbeRel.Document.CoordSystem{
	public class TEllipsoidSortClass: IComparer
	{
		public TEllipsoidSortClass()
		{
		}
		int IComparer.Compare(object x, object y)
		{
			TEllipsoid temp1 = (TEllipsoid) x;
			TEllipsoid temp2 = (TEllipsoid) y;
			// A null Name on the first object throws here.
			return temp1.Name.CompareTo(temp2.Name);
		}
	}
}
