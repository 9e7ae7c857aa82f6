/*
 * Orders TCoordSystem objects by Name for IComparer-based sorting.
 */
using System;
using System.Collections;
namespace ValbeRel.Document.CoordSystem{
	public class TCoordSystemSortClass: IComparer
	{
		public TCoordSystemSortClass()
		{}
		int IComparer.Compare(object x, object y)
		{
			TCoordSystem temp1 = (TCoordSystem) x;
			TCoordSystem temp2 = (TCoordSystem) y;
			// String.CompareTo compares using the current culture.
			return temp1.Name.CompareTo(temp2.Name);
		}
	}
}
