/*
 * Holds one parcel vertex (point name, color, linetype and point handle) and reads and writes it
 * through the VectorDraw proxy serializer. Serialize writes each of the four fields under its own
 * name, and DeSerialize is called with one name and value at a time and matches those same names.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LorleTor;
using VectorDraw.Serialize;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;

namespace ValbeRel.Document.Survey
{
	#region ParcelVertex
	/// <summary>
	/// ParcelVertex
	/// </summary>
	public class ParcelVertex : IvdProxySerializer
	{
		public string PointName;
		public string Color;
		public string Linetype;
		public vdHandle PointHandle;
		/// <summary>
		/// Constructor.
		/// </summary>
		public ParcelVertex()
		{
		}

		/// <summary>
		/// Constructor with paramters
		/// </summary>
		/// <param name="sName"></param>
		/// <param name="sColor"></param>
		/// <param name="sLinetype"></param>
		/// <param name="handle"></param>
		public ParcelVertex(string sName, string sColor, string sLinetype, vdHandle handle)
		{
			PointName = sName;
			Color = sColor;
			Linetype = sLinetype;
			PointHandle = handle;
		}

		/// <summary>
		/// Deserialize
		/// </summary>
		/// <param name="deserializer"></param>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual bool DeSerialize(VectorDraw.Serialize.DeSerializer deserializer, string fieldname, object value)
		{
			// Returns false for any field name it does not handle, so the caller can tell which
			// fields went unused; the names must match those written in Serialize.
			bool success = true;
			if (fieldname == "PointName")
				this.PointName = (string)value;
			else if (fieldname == "Color")
				this.Color = (string)value;
			else if (fieldname == "Linetype")
				this.Linetype = (string)value;
			else if (fieldname == "PointHandle")
				this.PointHandle = (vdHandle)value;
			else
				success = false;

			return success;
		}

		/// <summary>
		/// Seriaize
		/// </summary>
		/// <param name="serializer"></param>
		public virtual void Serialize(VectorDraw.Serialize.Serializer serializer)
		{
			// These field names are the keys DeSerialize matches, so renaming one here without
			// changing it there makes that field stop loading.
			serializer.Serialize(this.PointName, "PointName");
			serializer.Serialize(this.Color, "Color");
			serializer.Serialize(this.Linetype, "Linetype");
			serializer.Serialize(this.PointHandle, "PointHandle");
		}
	}
	#endregion
}
