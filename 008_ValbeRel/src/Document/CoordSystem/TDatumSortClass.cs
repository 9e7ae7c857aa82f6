/*
 * Orders TDatum objects by Name for IComparer-based sorting.
 */
using System;
using System.Collections;
namespace ValbeRel.Document.CoordSystem{
	public class TDatumSortClass: IComparer
	{
		public TDatumSortClass()
		{
		}
		int IComparer.Compare(object x, object y)
		{
			// A non-TDatum argument makes the cast throw.
			TDatum temp1 = (TDatum) x;
			TDatum temp2 = (TDatum) y;
			return temp1.Name.CompareTo(temp2.Name);
		}
	}
}
