/*
 * Plain data records: a point's old and new names for a rename, and a station's name, point count
 * and last point number.
 */
namespace ValbeRel.Document.Catasto
{
	internal struct TRenamePoint
	{
		public string OldName;
		public string NewName;

		public TRenamePoint(string sOld, string sNew)
		{
			OldName = sOld;
			NewName = sNew;
		}
	}

	internal class TStationPoint
	{
		public string StationName;
		public int CountPoint;
		public int LastPointName;

		public TStationPoint()
		{
		}
	}
}
