/*
 * Holds one coordinate system's definition: its name, projection code, datum, ellipsoid and a
 * fixed block of numeric parameters. CalculateNE and CalculateLL do not compute anything
 * themselves; they call through private delegate fields. The constructor and Reset point those
 * delegates at standard methods that only zero their outputs and return true. Assign copies values
 * into the existing Datum, Ellipsoid and Parameters objects and leaves the delegates untouched.
 */
using System;
using LorleTor;
using MultiLang;
namespace ValbeRel.Document.CoordSystem{
	public class TCoordSystem
	{
		public string				Name;
		public string				ProjectionCodex;
		public TDatum				Datum;
		public TEllipsoid			Ellipsoid;
		public double[]				Parameters;
		public bool					UserDefined;
		/// <summary>
		/// Static, but every constructor call assigns it again from ml.ml_string.
		/// </summary>
		public static string		USER_SYSTEMS				= ml.ml_string(709,"User Defined Systems");
		/// <summary>
		/// Fixes the Parameters length; Reset and Assign both loop over exactly this many entries.
		/// </summary>
		public const short			MAX_COORDSYS_PARAMETERS		= 10;
		public const string			PROJECTION_TM				= "TM";
		public const string			PROJECTION_LAMBERT_2SP		= "LAMBERT_2SP";
		public const string			PROJECTION_TM_GRK_GGRS87	= "TM_GGRS87";
		public const string			PROJECTION_ROM_STEREO70		= "RM_STEREO70";
		public const string			PROJECTION_ROM_STEREO30		= "RM_STEREO30";
		public const string			PROJECTION_LAMBERT2SP_BELGIUM = "LAMBERT_2SP_BELGIUM";
		/// <summary>
		/// CalculateNE and CalculateLL forward to these delegates, so whatever they point at
		/// decides the conversion result.
		/// </summary>
		private TProcCalculateNE	m_procCalculateNE;
		private TProcCalculateLL	m_procCalculateLL;
		// constructor
		public TCoordSystem()
		{	
			USER_SYSTEMS = ml.ml_string(709,"User Defined Systems");
			Name		= "";
			ProjectionCodex = "";
			Datum		= new TDatum();
			Ellipsoid	= new TEllipsoid();
			Parameters	= new double[MAX_COORDSYS_PARAMETERS];
			UserDefined = true;
			m_procCalculateNE = new TProcCalculateNE(CalculateNEStandard);
			m_procCalculateLL = new TProcCalculateLL(CalculateLLStandard);

		}

		public void Reset()
		{
			Name		= "";
			ProjectionCodex = "";
			Datum.Reset();
			Ellipsoid.Reset();
			for (int i=0; i<MAX_COORDSYS_PARAMETERS;i++)
				Parameters[i] = 0.0;
			UserDefined = true;
			m_procCalculateNE = new TProcCalculateNE(CalculateNEStandard);
			m_procCalculateLL = new TProcCalculateLL(CalculateLLStandard);
		}

		public string LocalizationDetails(bool bIncludeName)
		{
			// An empty name returns early, so the projection, datum and ellipsoid are not read at
			// all.
			if (Name.Length == 0) return(ml.ml_string(710,"No System"));
			string PartialSystemName = "";
			if (bIncludeName)
			{
				// remove user category
				int pos = Name.IndexOf('@');
				if (pos >= 0) PartialSystemName = Name.Substring(pos+1);
				else PartialSystemName = Name;
			}
			return(PartialSystemName + " - " + ProjectionCodex + " [" + Datum.Name + "," + Ellipsoid.Name + "]");
		}

		/// <summary>
		/// Exact, case-sensitive matches on three codes; any other code, LAMBERT_2SP among them,
		/// comes back unchanged.
		/// </summary>
		public string ProjectionDescription(string sPrj)
		{
			if (sPrj == "TM") return("Trans.Mercator");
			if (sPrj == "TM_GGRS87") return("(GRK)Trans.Mercator");
			if (sPrj == "RM_STEREO70") return("Stereo-70 Projection");
			return(sPrj);
		}

		public void ApplyParameters()
		{}

		public bool CalculateNE(double dLat,double dLong,double dHeight,out double dE,out double dN,out double dZ)
		{
			return(m_procCalculateNE(dLat,dLong,dHeight,out dE,out dN,out dZ));
		}

		/// <summary>
		/// Default target of m_procCalculateNE: sets all three outputs to zero and always reports
		/// success.
		/// </summary>
		private bool CalculateNEStandard(double dLat,double dLong,double dHeight,out double dE,out double dN,out double dZ)
		{
			dE = 0.0;
			dN = 0.0;
			dZ = 0.0;
			return(true);
		}

		public bool CalculateLL(double dE,double dN,TDouble dZ,out double dLat,out double dLong,out double dHeight)
		{
			return(m_procCalculateLL(dE,dN,dZ,out dLat,out dLong,out dHeight));
		}

		/// <summary>
		/// Default target of m_procCalculateLL: ignores dZ, zeroes the outputs and returns true.
		/// </summary>
		private bool CalculateLLStandard(double dE,double dN,TDouble dZ,out double dLat,out double dLong,out double dHeight)
		{
			bool	bReturn = true;
			dLat = 0.0;
			dLong = 0.0;
			dHeight = 0.0;
			return(bReturn);
		}
		
		/// <summary>
		/// Reads sys.Parameters by index up to MAX_COORDSYS_PARAMETERS, so the source array must
		/// hold at least that many values.
		/// </summary>
		public void Assign(TCoordSystem sys)
		{
			Name = sys.Name;
			Datum.Assign(sys.Datum);
			Ellipsoid.Assign(sys.Ellipsoid);
			ProjectionCodex = sys.ProjectionCodex;
			for (int i=0; i<MAX_COORDSYS_PARAMETERS; i++)
				Parameters[i] = sys.Parameters[i];
			UserDefined = sys.UserDefined;
		}
	}
}
