using System;

namespace LorleTor
{
	/// <summary>
	/// Funzioni di calcolo relative alle matematica
	/// </summary>
	public static class Maths
	{
		/// <summary>
		/// Suffisso delle gradiani
		/// </summary>
		public const char GONS_SUFFIX = 'c';

		/// <summary>
		/// Suffisso dei gradi
		/// </summary>
		public const char DEGREE_SUFFIX = 'd';

		/// <summary>
		/// Suffisso dei radianti
		/// </summary>
		public const char RADIANS_SUFFIX = 'r';

		/// <summary>
		/// Suffisso delle pendenze
		/// </summary>
		public static string SLOPE_SUFFIX = Resources.Resources.GetString("4827");

		/// <summary>
		/// Pi greco mezzi
		/// </summary>
		public const double HALF_M_PI = Math.PI / 2;

		/// <summary>
		/// Due pi greco
		/// </summary>
		public const double PIPI = 2 * Math.PI;

		/// <summary>
		/// Ipotenusa sqrt(a^2 + b^2) senza overflow o underflow intermedi
		/// </summary>
		/// <param name="dA">Primo cateto</param>
		/// <param name="dB">Secondo cateto</param>
		/// <returns>Ipotenusa</returns>
		public static double Hypot(double dA, double dB)
		{
			if (Math.Abs(dA) > Math.Abs(dB))
			{
				double r = dB / dA;
				return Math.Abs(dA) * Math.Sqrt(1 + r * r);
			}
			if (dB != 0)
			{
				double r = dA / dB;
				return Math.Abs(dB) * Math.Sqrt(1 + r * r);
			}
			return 0.0;
		}

		#region Confronti
		/// <summary>
		/// Indica se un valore è nullo
		/// </summary>
		/// <param name="dA">Primo parametro</param>
		/// <param name="dEpsilon">Precisione del confronto</param>
		/// <returns>Se il valore è nullo</returns>
		public static bool IsZero(double dA, double dEpsilon)
		{
			return (Math.Abs(dA) <= dEpsilon);       
		}

		/// <summary>
		/// Indica se due valori sono uguali
		/// </summary>
		/// <param name="dA">Primo parametro</param>
		/// <param name="dB">Secondo parametro</param>
		/// <param name="dEpsilon">Precisione del confronto</param>
		/// <returns>Se i valori sono uguali</returns>
		public static bool SameValue(double dA, double dB, double dEpsilon)
		{
			return (Math.Abs(dA - dB) <= dEpsilon);       
		}

		/// <summary>
		/// Indica se due punti sono uguali in 2 dimensioni
		/// </summary>
		/// <param name="pA">Primo punto</param>
		/// <param name="pB">Secondo punto</param>
		/// <param name="dEpsilon">Precisione del confronto</param>
		/// <returns>Se i punti sono uguali</returns>
		public static bool SamePoint2D(TXYZPoint pA, TXYZPoint pB, double dEpsilon)
		{
			return SamePoint2D(pA.X, pA.Y, pB.X, pB.Y, dEpsilon);
		}
		
/// <summary>
		/// Indica se due punti sono uguali in 2 dimensioni
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dEpsilon">Precisione del confronto</param>
		/// <returns>Se i punti sono uguali</returns>
		public static bool SamePoint2D(double dX1, double dY1, double dX2, double dY2, double dEpsilon)
		{
			if (SameValue(dX1, dX2, dEpsilon) == false || SameValue(dY1, dY2, dEpsilon) == false)
				return false;

			return true;
		}
		
/// <summary>
		/// Indica se due punti sono uguali in 3 dimensioni
		/// </summary>
		/// <param name="pA">Primo punto</param>
		/// <param name="pB">Secondo punto</param>
		/// <param name="dEpsilon">Precisione del confronto</param>
		/// <returns>Se i punti sono uguali</returns>
		public static bool SamePoint(TXYZPoint pA, TXYZPoint pB, double dEpsilon)
		{
			// Points match only if both have Z or both lack it. Z values are compared only when
			// both exist.
			if (SameValue(pA.X, pB.X, dEpsilon) == false || SameValue(pA.Y, pB.Y, dEpsilon) == false ||
				((pA.Z.IsValue == pB.Z.IsValue) == false) || (pA.Z.IsValue && pB.Z.IsValue && SameValue(pA.Z.Value, pB.Z.Value, dEpsilon) == false))
				return false;

			return true;
		}
		#endregion

		#region Calcoli nel piano
		/// <summary>
		/// Calcola il versore di un segmento
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <param name="dU">Coordinata U del versore (verso "p1" -> "p2")</param>
		/// <param name="dV">Coordinata V del versore (verso "p1" -> "p2")</param>
		/// <param name="dUP">Coordinata U del versore perpendicolare</param>
		/// <param name="dVP">Coordinata V del versore perpendicolare</param>
		/// <param name="dDist">Distanza tra i punti</param>
		public static void Versore(TXYZPoint p1, TXYZPoint p2, out double dU, out double dV, out double dUP, out double dVP, out double dDist)
		{
			Versore(p1.X, p1.Y, p2.X, p2.Y, out dU, out dV, out dUP, out dVP, out dDist);
		}
		
/// <summary>
		/// Calcola il versore di un segmento
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dU">Coordinata U del versore (verso "p1" -> "p2")</param>
		/// <param name="dV">Coordinata V del versore (verso "p1" -> "p2")</param>
		/// <param name="dUP">Coordinata U del versore perpendicolare</param>
		/// <param name="dVP">Coordinata V del versore perpendicolare</param>
		/// <param name="dDist">Distanza tra i punti</param>
		public static void Versore(double dX1, double dY1, double dX2, double dY2, 
			out double dU, out double dV, out double dUP, out double dVP, out double dDist)
		{
			dU = dX2 - dX1;
			dV = dY2 - dY1;

			// Calcola distanza punti
			dDist = Math.Pow(dU, 2) + Math.Pow(dV, 2);
			if (dDist > 0.0000001)
			{ 
				dDist = Math.Sqrt(dDist);
				dU /= dDist;
				dV /= dDist;
				// The perpendicular is the direction rotated 90° counterclockwise. For example,
				// (1,0) gives (0,1).
				dUP = -dV;
				dVP = dU;
			}
			else
			{
				// Se la distanza è nulla assegna per default i versori di X,Y
				dU = 1;
				dV = 0;
				dUP = 0;
				dVP = 1;
				dDist = 0;
			}
		}

		/// <summary>
		/// Calcola la distanza in 2 dimensioni
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <returns>Distanza tra i punti</returns>
		public static double Distance2D(TXYZPoint p1, TXYZPoint p2)
		{
			return Distance2D(p1.X, p1.Y, p2.X, p2.Y);
		}

		/// <summary>
		/// Calcola la distanza in 2 dimensioni
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <returns>Distanza tra i punti</returns>
		public static double Distance2D(double dX1, double dY1, double dX2, double dY2)
		{
			double dDist = Math.Pow(dX1 - dX2, 2) + Math.Pow(dY1 - dY2, 2);
			if (dDist > 0)
				return Math.Sqrt(dDist);
			return 0;
		}

		/// <summary>
		/// Calcola la distanza in 3 dimensioni
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <returns>Distanza tra i punti</returns>
		public static double Distance3D(TXYZPoint p1, TXYZPoint p2)
		{
			// If either Z is missing, the plan distance is returned.
			if (p1.Z.IsValue && p2.Z.IsValue)
				return Distance3D(p1.X, p1.Y, p1.Z.Value, p2.X, p2.Y, p2.Z.Value);
			return Distance2D(p1.X, p1.Y, p2.X, p2.Y);
		}

		/// <summary>
		/// Calcola la distanza in 3 dimensioni
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dZ1">Coordinata Z del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dZ2">Coordinata Z del secondo punto</param>
		/// <returns>Distanza tra i punti</returns>
		public static double Distance3D(double dX1, double dY1, double dZ1, double dX2, double dY2, double dZ2)
		{
			double dDist = Math.Pow(dX1 - dX2, 2) + Math.Pow(dY1 - dY2, 2) + Math.Pow(dZ1 - dZ2, 2);
			if (dDist > 0)
				return Math.Sqrt(dDist);
			return 0;
		}

		/// <summary>
		/// Calcola l'angolo tra 2 punti (misurato in radianti)
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <returns>Angolo</returns>
		public static double SegmentAngle(double dX1, double dY1, double dX2, double dY2)
		{
			double dU, dV, dUP, dVP, dDist;
			Versore(dX1, dY1, dX2, dY2, out dU, out dV, out dUP, out dVP, out dDist);
			return Versore2Ang(dU, dV);
		}
		
/// <summary>
		/// Calcola l'angolo tra 2 punti (misurato in radianti)
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <returns>Angolo</returns>
		public static double SegmentAngle(TXYZPoint p1, TXYZPoint p2)
		{
			return SegmentAngle(p1.X, p1.Y, p2.X, p2.Y);
		}

		/// <summary>
		/// Calcola l'azimut tra 2 punti (misurato in radianti)
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <returns>Azimut</returns>
		public static double SegmentAzimut(double dX1, double dY1, double dX2, double dY2)
		{
			double dU, dV, dUP, dVP, dDist;
			Versore(dX1, dY1, dX2, dY2, out dU, out dV, out dUP, out dVP, out dDist);
			return Versore2Azimut(dU, dV);
		}

		/// <summary>
		/// Calcola il punto medio tra i punti dati
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <returns>Punto medio</returns>
		public static TXYZPoint CalcMediumPoint(TXYZPoint p1, TXYZPoint p2)
		{
			TXYZPoint p;
			p.X = (p1.X + p2.X) / 2;
			p.Y = (p1.Y + p2.Y) / 2;
			if (p1.Z.IsValue && p2.Z.IsValue)
			{
				p.Z.Value = (p1.Z.Value + p2.Z.Value) / 2;
				p.Z.IsValue = true;
			}
			else
			{
				p.Z.Value = 0;
				p.Z.IsValue = false;
			}
			return p;
		}
		
/// <summary>
		/// Calcola l'angolo (in radianti) dato il versore
		/// </summary>
		/// <param name="dU">Coordinata U del versore</param>
		/// <param name="dV">Coordinata V del versore</param>
		/// <returns>Angolo calcolato</returns>
		public static double Versore2Ang(double dU, double dV)
		{
			// Calcola angolo
			double dAngle;
			// The vertical case gives π/2 or 3π/2 directly. The result is always in the range 0 to
			// 2π, measured counterclockwise from +X.
			if (dU != 0)
			{
				// Atang, risultato  da -pi a +pi
				dAngle = Math.Atan2(dV, dU);

				// Se negativo aggiunge 360
				if (dAngle < 0)
					dAngle += 2 * Math.PI;
			}
			else
			{
				// Segmento verticale
				dAngle = Math.PI / 2;
				if (dV < 0)
					dAngle += Math.PI;
			}

			return dAngle;
		}

		/// <summary>
		/// Calcola l'azimut (in radianti) dato il versore
		/// </summary>
		/// <param name="dU">Coordinata U del versore</param>
		/// <param name="dV">Coordinata V del versore</param>
		/// <returns>Azimut calcolato</returns>
		public static double Versore2Azimut(double dU, double dV)
		{
			// Swapping the components measures the angle from +Y clockwise, which is the surveying
			// azimuth. For example, (1,0), pointing east, gives π/2.
			return Versore2Ang(dV, dU);
		}

		/// <summary>
		/// Calcola l'angolo tra i punti dati, con vertice in pB
		/// </summary>
		/// <param name="pB">Punto di vertice</param>
		/// <param name="pA">Primo punto</param>
		/// <param name="pC">Secondo punto</param>
		/// <returns>Angolo tra i punti (in radianti)</returns>
		public static double CalcAngle(TXYZPoint pB, TXYZPoint pA, TXYZPoint pC)
		{
			double ux = pA.X - pB.X;
			double uy = pA.Y - pB.Y;
			double vx = pC.X - pB.X;
			double vy = pC.Y - pB.Y;

			// Dot and cross products give the cosine and sine scaled by the same length, so Atan2
			// needs no normalisation. Abs returns the unsigned angle in the range 0 to π.
			double angleCos = ux*vx + uy*vy;
			double angleSin = ux*vy - uy*vx;

			return Math.Abs(Math.Atan2(angleSin, angleCos));
		}

		/// <summary>
		/// Aggiusta un angolo all'interno di un intervallo di angoli
		/// </summary>
		/// <param name="dAngle">Angolo da aggiustare</param>
		/// <param name="at">Intervallo degli angoli (radianti, gradi, gradiani)</param>
		/// <returns>Angolo aggiustato</returns>
		public static double AdjustAngle(double dAngle, TAngleType at)
		{
			dAngle = AngleTypeToRadians(dAngle, at);

			// Rientra da 0 a 2 pi
			if (IsZero(dAngle, 0.000000001) || SameValue(dAngle, 2 * Math.PI, 0.000000001))
				dAngle = 0;
			while (dAngle < 0)
				dAngle += 2 * Math.PI;
			// The loops keep a value of exactly 2π produced by earlier steps. The upper bound is
			// inclusive, so the range is 0 to 2π.
			while (dAngle > 2 * Math.PI)
				dAngle -= 2 * Math.PI;

			return RadiansToAngleType(dAngle, at);
		}

		/// <summary>
		/// Converte un angolo in una unità di misura
		/// </summary>
		/// <param name="dAngle">Angolo in radianti</param>
		/// <param name="at">Unita di misura di uscita</param>
		/// <returns>Angolo</returns>
		public static double RadiansToAngleType(double dAngle, TAngleType at)
		{
			switch (at)
			{
				case TAngleType.atDegree:
					return dAngle * 180 / Math.PI;
				case TAngleType.atGrades:
					return dAngle * 200 / Math.PI;
				default:
					return dAngle;
			}
		}

		/// <summary>
		/// Converte un angolo in radianti
		/// </summary>
		/// <param name="dAngle">Angolo</param>
		/// <param name="at">Unita di misura dell'angolo</param>
		/// <returns>Angolo in radianti</returns>
		public static double AngleTypeToRadians(double dAngle, TAngleType at)
		{
			switch (at)
			{
				case TAngleType.atDegree:
					return dAngle * Math.PI / 180;
				case TAngleType.atGrades:
					return dAngle * Math.PI / 200;
				default:
					return dAngle;
			}
		}

		/// <summary>
		/// Converte un angolo in gradi/primi/secondi
		/// </summary>
		/// <param name="dAng">Angolo in radianti</param>
		/// <param name="dG">Gradi</param>
		/// <param name="dP">Primi</param>
		/// <param name="dS">Secondi</param>
		public static void RadiansToDMS(double dAng, out double dG, out double dP, out double dS)
		{
			// The sign is applied only to the degrees. A value between −1° and 0° yields 0
			// degrees, so the sign is not carried in the output.
			int iSign = Math.Sign(dAng);
			if (iSign == 0)
				iSign = 1;

			dAng *= 180 / Math.PI;
			double dD = Math.Abs(dAng);

			dG = (int)dD;
			double dSs = (dD - dG) * 60;

			dP = (int)dSs;
			if (dP == 60)
			{
				dG++;
				dP = 0;
			}
			dS = (dSs - dP) * 60;
			// Seconds within 0.0001 of 60 carry over into minutes, and possibly into degrees, so
			// 59.99999" does not show as 60".
			if (SameValue(dS, 60, 0.0001))
			{
				dP++;
				dS = 0;
				if (dP == 60)
				{
					dG++;
					dP = 0;
				}
			}

			dG *= iSign;
		}
		
/// <summary>
		/// Converte un angolo dal riferimento base a quello topografico
		/// </summary>
		/// <param name="dAngle">Angolo da convertire</param>
		/// <returns>Angolo convertito</returns>
		public static double RadToTopoRad(double dAngle)
		{
			// Mathematical angles (from +X, counterclockwise) become topographic ones (from north,
			// clockwise) through π/2 − a. For example, 0 becomes π/2.
			return AdjustAngle(Math.PI / 2 - dAngle, TAngleType.atRadians);
		}

		/// <summary>
		/// Converte dai radianti ai gradi
		/// </summary>
		/// <param name="dAngle">Angolo</param>
		/// <returns>Angolo</returns>
		public static double RadiansToDegrees(double dAngle)
		{
			return AdjustAngle(dAngle * 180 / Math.PI, TAngleType.atDegree);
		}

		/// <summary>
		/// Converte dai gradi ai radianti
		/// </summary>
		/// <param name="dAngle">Angolo</param>
		/// <returns>Angolo</returns>
		public static double DegreesToRadians(double dAngle)
		{
			return AdjustAngle(dAngle * Math.PI / 180, TAngleType.atRadians);
		}

		/// <summary>
		/// Converte dai gradiani ai radianti
		/// </summary>
		/// <param name="dAngle">Angolo</param>
		/// <returns>Angolo</returns>
		public static double GradsToRadians(double dAngle)
		{
			return AdjustAngle(dAngle * Math.PI / 200, TAngleType.atRadians);
		}

		/// <summary>
		/// Converte dai radianti ai gradiani
		/// </summary>
		/// <param name="dAngle">Angolo</param>
		/// <returns>Angolo</returns>
		public static double RadiansToGrads(double dAngle)
		{
			return AdjustAngle(dAngle * 200 / Math.PI, TAngleType.atGrades);
		}

		/// <summary>
		/// Controlla se l'angolo {A, B, C} è orientato in senso orario
		/// </summary>
		/// <param name="dAX">X di A</param>
		/// <param name="dAY">Y di A</param>
		/// <param name="dBX">X di B</param>
		/// <param name="dBY">Y di B</param>
		/// <param name="dCX">X di C</param>
		/// <param name="dCY">Y di C</param>
		/// <returns>Se l'angolo è orientato in senso orario</returns>
		public static bool CheckClockwise(double dAX, double dAY, double dBX, double dBY, double dCX, double dCY)
		{
			double dAx = dAX - dBX;
			double dAy = dAY - dBY;
			double dBx = dCX - dBX;
			double dBy = dCY - dBY;
			double dCrossProduct = (dAx * dBy) - (dAy * dBx);

			// The cross product of BA and BC is negative for a clockwise turn at B. Collinear
			// points (product 0) are reported as not clockwise.
			return Math.Sign(dCrossProduct) < 0;
		}

		/// <summary>
		/// Conversione da angolo a stringa
		/// </summary>
		/// <param name="dValue">Angolo</param>
		/// <param name="aType">Tipo di angolo</param>
		/// <param name="aDir">Direzione degli angoli</param>
		/// <param name="iDigits">Numero decimali</param>
		/// <param name="bDelta">Indica se l'angolo rappresenta una differenza di angoli</param>
		/// <param name="bAddUnit">Indica se aggiungere il suffisso unit</param>
		/// <returns>Stringa</returns>
		public static string AngleToString(double dValue, TAngleType aType, TAngleDirection aDir, int iDigits, bool bDelta, bool bAddUnit)
		{
			string sRes = "";

			if (aDir == TAngleDirection.adNorthClockwise)
			{
				// Absolute north-clockwise directions are converted from the internal
				// counterclockwise-from-east radians. Deltas are left unconverted.
				if (bDelta == false)
					dValue = Maths.AdjustAngle(Math.PI/2 - dValue, TAngleType.atRadians);
			}
			if (aType == TAngleType.atDegreeDMS || aType == TAngleType.atDegreeDMSInput)
			{
				// Conversione da radianti a gradi, primi e secondi
				double dG, dP, dS;
				Maths.RadiansToDMS(dValue, out dG, out dP, out dS);
				
				if (aType == TAngleType.atDegreeDMS)
				{
					// Visualizzazione in gradi, primi e secondi
					string sG = dG.ToString("F0");
					if (bAddUnit)
						sG += '°';
					else
						sG += ' ';
					
					string sP = dP.ToString("F0").PadLeft(2, '0');
					if (bAddUnit)
						sP += '\'';
					else
						sP += Resources.Resources.GetString("4259");

					string sS;
					if (iDigits > 0)
						sS = dS.ToString("F" + Convert.ToString(iDigits)).PadLeft(3 + iDigits, '0');
					else
						sS = dS.ToString("F0").PadLeft(2, '0');
					if (bAddUnit)
						sS += '"';

					sRes = sG + sP + sS;
					if (dValue < 0)
					{
						// The sign is added only when the formatted text lacks one. The degrees
						// may already show "-" unless they are 0.
						if (sRes.IndexOf('-') < 0)
							sRes = Resources.Resources.GetString("4456") + sRes;
					}
				}
				else if (aType == TAngleType.atDegreeDMSInput)
				{
					string sG = dG.ToString("F0", Common.nfs.nfi);
					string sP = dP.ToString("F0", Common.nfs.nfi).PadLeft(2, '0');
					string sS = dS.ToString("0.00", Common.nfs.nfi);
					string sS1, sS2;
					// The input layout is degrees, separator, two minute digits, two second
					// digits, then the decimal seconds with no further separator. For example,
					// 12°05'07.25" gives 12.050725 when the separator is '.'.
					int iIdx = sS.IndexOf(Common.DecimalSeparator);
					if (iIdx >= 0)
					{
						sS1 = sS.Substring(0, iIdx).PadLeft(2, '0');
						sS2 = sS.Substring(iIdx + 1);
					}
					else
					{
						sS1 = sS.PadLeft(2, '0');
						sS2 = "";
					}

					sRes = sG + Common.DecimalSeparator + sP + sS1 + sS2;
					if (dValue < 0)
					{
						if (sRes.IndexOf('-') < 0)
							sRes = Resources.Resources.GetString("4456") + sRes;
					}
				}
			}
			else
			{
				// Conversione da radianti
				dValue = Maths.RadiansToAngleType(dValue, aType);

				// Formatta stringa
				sRes = dValue.ToString('F' + Convert.ToString(iDigits), Common.nfs.nfi);

				if (bAddUnit)
				{
					switch (aType)
					{
						case TAngleType.atRadians:
							sRes += Maths.RADIANS_SUFFIX;
							break;
							
						case TAngleType.atDegree:
							sRes += Maths.DEGREE_SUFFIX;
							break;
							
						case TAngleType.atGrades:
							sRes += Maths.GONS_SUFFIX;
							break;
					}
				}
			}
			
			return sRes;
		}

		/// <summary>
		/// Formattazione dell'angolo inserito dall'utente
		/// </summary>
		/// <param name="sValue">Stringa da formattare</param>
		/// <returns>Stringa formattata</returns>
		public static string FormatInputAngle(string sValue)
		{
			string sRes;

			// Estrazione gradi
			int iDecIdx = sValue.IndexOf(Common.DecimalSeparator);
			// A value that starts with the separator gets a prefix so that the degrees part is not
			// empty.
			if (iDecIdx == 0)
			{
				sValue = Resources.Resources.GetString("4513") + sValue;
				iDecIdx = sValue.IndexOf(Common.DecimalSeparator);
			}

			if (iDecIdx >= 0)
			{
				// The input layout is degrees, separator, MMSS, then decimal seconds. Minutes and
				// seconds are split by fixed two-character widths. Shorter tails are appended as
				// they are.
				sRes = sValue.Substring(0, iDecIdx) + '°';
				if (iDecIdx + 1 < sValue.Length)
				{
					sValue = sValue.Substring(iDecIdx + 1);

					// Estrazione primi
					if (sValue.Length >= 2)
					{
						sRes += sValue.Substring(0, 2) + '\'';
						sValue = sValue.Substring(2);

						// Estrazione secondi
						if (sValue.Length >= 2)
						{
							sRes += sValue.Substring(0, 2);
							sValue = sValue.Substring(2);
							if (sValue.Length > 0)
								sRes += Common.DecimalSeparator + sValue + '"';
						}
						else
							sRes += sValue;
					}
					else
						sRes += sValue;
				}
			}
			else
				sRes = sValue;
			return sRes;
		}

		/// <summary>
		/// Conversione da latitudine/longitudine a stringa
		/// </summary>
		/// <param name="dValue">Angolo</param>
		/// <param name="iDigits">Numero di decimali</param>
		/// <param name="bLat">Se si tratta di una latitudine (altrimenti longitudine)</param>
		/// <param name="bAddUnit">Indica se aggiungere le unita di misura</param>
		/// <returns>Stringa</returns>
		public static string LatLongToString(double dValue, int iDigits, bool bLat, bool bAddUnit)
		{
			string sRes = AngleToString(dValue, TAngleType.atDegreeDMS, TAngleDirection.adEastCounterclockwise, iDigits, false, bAddUnit);
			if (bAddUnit)
			{
				if (bLat)
				{
					// The hemisphere prefix is chosen by the sign of the value; zero goes to the
					// negative branch. The minus text is removed so that only the prefix carries
					// the sign.
					if (dValue > 0)
						sRes = Resources.Resources.GetString("4585") + sRes;
					else
					{
						if (Resources.Resources.GetString("4456") != null) sRes = sRes.Replace(Resources.Resources.GetString("4456"), ""); //Rimuove il segno '-'
						sRes = Resources.Resources.GetString("4591") + sRes;
					}
				}
				else
				{
					if (dValue > 0)
						sRes = Resources.Resources.GetString("4600") + sRes;
					else
					{
						if (Resources.Resources.GetString("4456") != null) sRes = sRes.Replace(Resources.Resources.GetString("4456"), ""); //Rimuove il segno '-'
						sRes = Resources.Resources.GetString("4606") + sRes;
					}

				}
			}
			return sRes;
		}

		/// <summary>
		/// Conversione da stringa a angolo
		/// </summary>
		/// <param name="sValue">Stringa</param>
		/// <param name="aType">Tipo di angolo</param>
		/// <param name="aDir">Direzione degli angoli</param>
		/// <param name="bDelta">Indica se l'angolo rappresenta una differenza di angoli</param>
		/// <param name="bError">Indica se si sono verificati errori durante la conversione</param>
		/// <returns>Angolo</returns>
		public static double StringToAngle(string sValue, TAngleType aType, TAngleDirection aDir, bool bDelta, out bool bError)
		{
			bError = false;
			double dRes = 0;
			if (sValue.Length > 0)
			{
				// Rimuove unita di misura
				int iIdx = sValue[sValue.Length - 1];
					if (iIdx < '0' || iIdx > '9')
					sValue = sValue.Substring(0, sValue.Length - 1);

				if (aType == TAngleType.atDegreeDMS)
				{
					string sG = Resources.Resources.GetString("4513");
					string sP = Resources.Resources.GetString("4513");
					string sS = Resources.Resources.GetString("4513");
					iIdx = sValue.IndexOf('°');
					if (iIdx < 0)
						iIdx = sValue.IndexOf(' ');
					// A degree mark or space at index 0 is not a separator, so the whole string is
					// then read as degrees.
					if (iIdx > 0)
					{
						sG = sValue.Substring(0, iIdx);
						if (sValue.Length > iIdx)
						{
							sValue = sValue.Substring(iIdx + 1);

							iIdx = sValue.IndexOf('\'');
							if (iIdx < 0)
								iIdx = sValue.IndexOf(' ');
							if (iIdx > 0)
							{
								sP = sValue.Substring(0, iIdx);
								if (sValue.Length > iIdx)
									sS = sValue.Substring(iIdx + 1);
							}
							else
								sP = sValue;
						}
					}
					else
						sG = sValue;

					bool bError1, bError2, bError3;
					double dG = Common.StringToDouble(sG, out bError1);
					double dP = Common.StringToDouble(sP, out bError2);
					double dS = Common.StringToDouble(sS, out bError3);
					if (bError1 == false && bError2 == false && bError3 == false)
					{
						// A value like "-0 30" has zero degrees, so the sign is taken from the
						// text. The minutes and seconds then subtract as well.
						int iSign = Math.Sign(dG);
						if (iSign == 0)
						{
							if (sG.IndexOf('-') == 0)
								iSign = -1;
							else
								iSign = 1;
						}
						dRes = Maths.DegreesToRadians(dG + dP * iSign / 60 + dS * iSign / 3600);
						if (aDir == TAngleDirection.adNorthClockwise && bDelta == false)
							dRes = Maths.AdjustAngle((Math.PI / 2) - dRes, TAngleType.atRadians);
						else if (bDelta)
						{
							// Deltas larger than π are wrapped into the range −π to π, because
							// DegreesToRadians has already forced the value into 0 to 2π.
							if (dRes > Math.PI)
								dRes -= (2 * Math.PI);
						}
					}
					else
						bError = true;
				}
				else
				{
					dRes = Common.StringToDouble(sValue, out bError);
					if (bError == false)
					{
						switch (aType)
						{
							case TAngleType.atGrades:
								dRes = Maths.GradsToRadians(dRes);
								break;
							case TAngleType.atDegree:
								dRes = Maths.DegreesToRadians(dRes);
								break;
						}
						if (aDir == TAngleDirection.adNorthClockwise && bDelta == false)
							dRes = Maths.AdjustAngle((Math.PI / 2) - dRes, TAngleType.atRadians);
					}
				}
			}
			
			return dRes;
		}

		/// <summary>
		/// Converte una misura da piedi a metri
		/// </summary>
		/// <param name="dFeet">Misura in piedi(ft)</param>
		/// <returns>Misura in metri</returns>
		public static double FeetToMeter(double dFeet)
		{
			return dFeet * 0.3048;
		}

		/// <summary>
		/// Converte una misura da metri a piedi
		/// </summary>
		/// <param name="dMeter">Misura in metri</param>
		/// <returns>Misura in piedi(ft)</returns>
		public static double MeterToFeet(double dMeter)
		{
			return dMeter / 0.3048;
		}

		/// <summary>
		/// Converte una misura da piedi US(USFeet) a metri
		/// </summary>
		/// <param name="dFeet">Misura in piedi US</param>
		/// <returns>Misura in metri</returns>
		public static double USFeetToMeter(double dFeet)
		{
			// The US survey foot is 1200/3937 m. The international foot (0.3048 m exactly) is used
			// above.
			return dFeet * 0.3048006096;
		}

		
/// <summary>
		/// Converte una misura da metri a piedi US(USFeet)
		/// </summary>
		/// <param name="dMeter">Misura in metri</param>
		/// <returns>Misura in piedi US</returns>
		public static double MeterToUSFeet(double dMeter)
		{
			return dMeter / 0.3048006096;
		}

		/// <summary>
		/// Converte una distanza in stringa
		/// </summary>
		/// <param name="dValue">Distanza</param>
		/// <param name="iDigits">Decimali desiderati</param>
		/// <param name="dType">Unita di misura</param>
		/// <param name="bAddUnit">Indica se aggiungere le unita di misura</param>
		/// <returns>Stringa</returns>
		public static string DistanceToString(double dValue, TDistanceUnits dType, int iDigits, bool bAddUnit)
		{
			string sRes = "";

			switch (dType)
			{
				case TDistanceUnits.duMeters:
					sRes = dValue.ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					if (bAddUnit)
						sRes += Resources.Resources.GetString("4841");
					break;

				// Distances are stored in metres and converted only for display.
				case TDistanceUnits.duFeet:
					double dDist = MeterToFeet(dValue);
					sRes = dDist.ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					if (bAddUnit)
						sRes += Resources.Resources.GetString("4844");
					break;

				case TDistanceUnits.duUSFeet:
					double dUSDist = MeterToUSFeet(dValue);
					sRes = dUSDist.ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					if (bAddUnit)
						sRes += Resources.Resources.GetString("4849");
					break;

				case TDistanceUnits.duCentimeter:
					sRes = (dValue * 100).ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					break;

				case TDistanceUnits.duMillimeter:
					sRes = (dValue * 1000).ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					break;
			}
			
			return sRes;
		}

		/// <summary>
		/// Converte un valore stringa in distanza
		/// </summary>
		/// <param name="sValue">Stringa</param>
		/// <param name="dType">Unita di misura usata</param>
		/// <param name="bError">Conferma avvenuta o meno la conversione di misura</param>
		/// <returns>Distanza</returns>
		public static double StringToDistance(string sValue, TDistanceUnits dType, out bool bError)
		{
			string sAdim;
			int iIdx;

			//ricerca la pos del suffisso dell' unità di misura "m","ft","usft"
			if (sValue.Length > 0)
			{
				sValue = sValue.ToLower();
				sAdim = "";
				// The unit is the run of trailing characters back to the first digit, '+' or '.'.
				// For example, "12.5usft" gives "usft". The match is case-insensitive because of
				// ToLower.
				for (iIdx = sValue.Length - 1; iIdx >= 0; iIdx--)
				{
					if (sValue[iIdx] >= '0' && sValue[iIdx] <= '9')
						break;
					if (sValue[iIdx] == '+')
						break;
					if (sValue[iIdx] == '.')
						break;
					sAdim = sValue[iIdx] + sAdim;
				}

				if (sAdim.Length > 0)
					sValue = sValue.Substring(0, sValue.Length - sAdim.Length);

				// Se trova una unita assegna il nuovo tipo di dimensione
				if (sAdim == Resources.Resources.GetString("4841"))
					dType = TDistanceUnits.duMeters;
				else if (sAdim == Resources.Resources.GetString("4844"))
					dType = TDistanceUnits.duFeet;
				else if (sAdim == Resources.Resources.GetString("4849"))
					dType = TDistanceUnits.duUSFeet;
			}

			// Conversione
			double dDist = Common.StringToDouble(sValue, out bError);
			// The result is always in metres.
			if (dType == TDistanceUnits.duFeet)
				dDist = FeetToMeter(dDist);
			else if (dType == TDistanceUnits.duUSFeet)
				dDist = USFeetToMeter(dDist);
			else if (dType == TDistanceUnits.duCentimeter)
				dDist /= 100;
			else if (dType == TDistanceUnits.duMillimeter)
				dDist /= 1000;

			return dDist;
		}

		/// <summary>
		/// Converte un'area in stringa
		/// </summary>
		/// <param name="dValue">Valore</param>
		/// <param name="dType">Tipo di unità di misura</param>
		/// <param name="iDigits">Cifre decimali</param>
		/// <param name="bAddUnit">Aggiunge o no l'unità di misura</param>
		/// <returns>Area formattata</returns>
		public static string AreaToString(double dValue, TDistanceUnits dType, int iDigits, bool bAddUnit)
		{
			// An area takes the linear factor twice: once here, once in DistanceToString.
			if (dType == TDistanceUnits.duFeet)
				dValue = MeterToFeet(dValue);
			else if (dType == TDistanceUnits.duUSFeet)
				dValue = MeterToUSFeet(dValue);
			else if (dType == TDistanceUnits.duCentimeter)
				dValue *= 100;
			else if (dType == TDistanceUnits.duMillimeter)
				dValue *= 1000;
			string sRes = DistanceToString(dValue, dType, iDigits, bAddUnit);
			if (bAddUnit)
				sRes += Resources.Resources.GetString("7465");
			return sRes;
		}

		/// <summary>
		/// Converte una stringa in area
		/// </summary>
		/// <param name="sValue">Stringa</param>
		/// <param name="dType">Tipo di unità di misura</param>
		/// <param name="bError">Se si sono verificati errori</param>
		/// <returns>Area</returns>
		public static double StringToArea(string sValue, TDistanceUnits dType, out bool bError)
		{
			//elimina il suffisso del quadrato
			if (sValue.Length > 0)
			{
				sValue = sValue.ToLower();
				int iIdx = sValue[sValue.Length - 1];
				// Code 178 is '²'. It is stripped before the text is parsed as a distance with its
				// unit.
				if (iIdx == 178)  //carattere '²'
				{
					sValue = sValue.Substring(0, sValue.Length - 1);
					return StringToDistance(sValue, dType, out bError);
				}
				return StringToDistance(sValue, dType, out bError);
			}
			return StringToDistance(sValue, dType, out bError);
		}

		/// <summary>
		/// Verifica se c'e una intersezione tra i segmenti
		/// </summary>
		/// <param name="lstPnt">Punti dai quali calcolare il perimetro</param>
		/// <returns>Se è presente una interesezione</returns>
		public static bool CheckIntersections(System.Collections.Generic.List<TXYZPoint> lstPnt)
		{
			bool bIntersec = false;
			double dIntX, dIntY;
			TXYZPoint[] vP = new TXYZPoint[4];
			TXYZPoint pInt = new TXYZPoint(0, 0, 0, false);

			// Ciclo sui segmenti
			for (int i = 0; i < lstPnt.Count - 1; i++)
			{
				vP[0] = lstPnt[i];
				vP[1] = lstPnt[i + 1];

				// Ciclo sulle intersezioni
				for (int j = 0; j < lstPnt.Count - 1; j++)
				{
					// Only the identical segment is skipped. Neighbouring segments are still
					// tested, and their shared vertex is filtered out by the endpoint check below.
					if (j == i)
						continue;

					vP[2] = lstPnt[j];
					vP[3] = lstPnt[j + 1];

					// The point pairs are passed as coordinates, so the result holds the
					// intersection of the two infinite lines; bIntersec is true only when that
					// point lies within both segments (parameters 0 to 1).
					if (Maths.IntersectSegments(vP[0].X, vP[0].Y, vP[1].X, vP[1].Y, vP[2].X, vP[2].Y, vP[3].X, vP[3].Y, out dIntX, out dIntY, out bIntersec))
					{
						if (bIntersec)
						{
							// Punto di intersezione dei due segmenti
							pInt.X = dIntX;
							pInt.Y = dIntY;

							// Controlla se il punto di intersezione è diverso dagli estremi dei segmenti
							// (non sono considerate le intersezioni agli estremi)
							for (int k = 0; k < 4; k++)
							{
								// Crossings within 0.01 of any of the four endpoints are ignored,
								// so adjacent edges sharing a vertex and the closing vertex never
								// count. For example, edges (0,0)-(1,0) and (1,0)-(1,1) meet at
								// (1,0), which matches vP[1].
								if (Maths.SamePoint2D(vP[k], pInt, 0.01))
								{
									bIntersec = false;
									break;
								}
							}
							if (bIntersec)
								break;
						}
					}
				}
				if (bIntersec)
					break;
			}

			return bIntersec;
		}

		/// <summary>
		/// Calcola l'area della superficie
		/// </summary>
		/// <param name="lstPnt">Punti dai quali calcolare l'area</param>
		/// <param name="lstBulge">Rigonfiature optional</param>
		/// <param name="bCalcArea">Calcola anche l'area</param>
		/// <param name="dArea">Area calcolata</param>
		/// <param name="dPerimeter">Perimetro calcolato</param>
		/// <param name="dPerimeter3D">Perimetro 3D calcolato</param>
		/// <param name="pPntBar">Baricentro calcolato</param>
		/// <returns>Indica il calcolo è stato fatto</returns>
		public static bool CalcArea(System.Collections.Generic.List<TXYZPoint> lstPnt, System.Collections.Generic.List<double> lstBulge, bool bCalcArea, out double dArea, out double dPerimeter, out TDouble dPerimeter3D,
			out TXYZPoint pPntBar)
		{
			bool bCalc = false;
			dArea = 0;
			dPerimeter = 0;
			dPerimeter3D.Value = 0;
			dPerimeter3D.IsValue = true;
			pPntBar = new TXYZPoint(0, 0, 0, false);
			// With zero or one point nothing is computed and false is returned, leaving every
			// output at zero.
			if (lstPnt.Count > 1)
			{
				// The self-intersection test applies only when an area is requested. A
				// perimeter-only call accepts crossing outlines.
				if (bCalcArea == false || CheckIntersections(lstPnt) == false)
				{
					bool bAddedPoint = false;
					// A ring that does not return to its first point is closed temporarily so the
					// shoelace sums include the last edge. The added point, and its zero bulge,
					// are removed again before returning, so the caller's lists end up with their
					// original length.
					if (bCalcArea && Maths.SamePoint2D(lstPnt[0], lstPnt[lstPnt.Count - 1], 0.0001) == false)
					{
						// Chiude il poligono aggiungendo il primo punto
						lstPnt.Add(lstPnt[0]);
						if (lstBulge != null)
							lstBulge.Add(0);
						bAddedPoint = true;
					}

					bool bClockwise;
					double dAng1, dAng2, dXc, dYc, dRadius, dChord, dF, dDltArea;
					double dBulge = 0;
					double dSumA = 0;
					double dSumB = 0;
					double dDiff = 0;
					TXYZPoint p1, p;
					p1 = new TXYZPoint();

					// Somma delle aree dei trapezi racchiusi tra l'asse x e il segmento corrispondente
					for (int i = 0; i < lstPnt.Count; i++)
					{
						p = lstPnt[i];
						if (i > 0)
						{
							dChord = Maths.Distance2D(p.X, p.Y, p1.X, p1.Y);
							dSumA += p1.X * p.Y;
							dSumB += p.X * p1.Y;

							if (dBulge == 0)
							{
								// I punti corrispondono ad un segmento
								// Calcola perimetro 3D
								dPerimeter += dChord;
								// Once any vertex lacks Z, the 3D perimeter becomes invalid and
								// stays invalid, because IsValue is never set back to true inside
								// the loop.
								if (dPerimeter3D.IsValue && p1.Z.IsValue && p.Z.IsValue)
									dPerimeter3D.Value += Maths.Distance3D(p1.X, p1.Y, p1.Z.Value, p.X, p.Y, p.Z.Value);
								else
								{
									dPerimeter3D.Value = 0;
									dPerimeter3D.IsValue = false;
								}

							}
							else
							{
								// E' un arco
								if (BulgeToArc(p1.X, p1.Y, p.X, p.Y, dBulge, out dXc, out dYc, out dRadius, out dAng1, out dAng2, out bClockwise))
								{
									// Calcola perimetro
									dPerimeter += CalcArcLength(dAng1, dAng2, dRadius, bClockwise);

									// Calcola la freccia
									dF = Maths.BulgeToFreccia(p1.X, p1.Y, p.X, p.Y, dBulge, out bClockwise);

									// Area del segmento circolare, con il segno del bulge
									dDltArea = (CalcArcArea(dAng1, dAng2, dRadius, bClockwise) - (dRadius - Math.Abs(dF)) * dChord / 2) * Math.Sign(dBulge);
									dDiff = dDiff + dDltArea;
								}
							}

							// Calcola il baricentro
							pPntBar.X = pPntBar.X + p.X;
							pPntBar.Y = pPntBar.Y + p.Y;
							if (dPerimeter3D.IsValue && p.Z.IsValue)
							{
								pPntBar.Z.IsValue = true;
								pPntBar.Z.Value = pPntBar.Z.Value + p.Z.Value;
							}
						}
						
						p1 = p;
						if (lstBulge != null)
						{
							// A bulge belongs to the edge that starts at vertex i, so it is read
							// after p1 is set and used on the next pass. If the bulge list is not
							// the same length as the point list, every edge is treated as
							// straight.
							if (lstBulge.Count == lstPnt.Count)
								dBulge = lstBulge[i];
							else
								dBulge = 0;
						}
						else
							dBulge = 0;
					}

					// Calcola il baricentro medio
					pPntBar.X = pPntBar.X / (lstPnt.Count - 1);
					pPntBar.Y = pPntBar.Y / (lstPnt.Count - 1);
					if (pPntBar.Z.IsValue)
						pPntBar.Z.Value = pPntBar.Z.Value / (lstPnt.Count - 1);

					// Calcola l'area dei trapezi, sommandola alle differenze delle 
					// parti relative agli archi.
					dArea = Math.Abs((dSumA - dSumB) / 2 + dDiff);

					if (bAddedPoint)
					{
						lstPnt.RemoveAt(lstPnt.Count - 1);
						if (lstBulge != null)
							lstBulge.RemoveAt(lstBulge.Count - 1);
					}

					bCalc = true;
				}
			}
			return bCalc;
		}

		/// <summary>
		/// Converte un volume in stringa
		/// </summary>
		/// <param name="dValue">Valore metrico</param>
		/// <param name="dType">Tipe di unità di misura</param>
		/// <param name="iDigits">Numero decimali</param>
		/// <param name="bAddUnit">Indica se aggiungere le unita di misura</param>
		/// <returns>Stringa</returns>
		public static string VolumeToString(double dValue, TDistanceUnits dType, int iDigits, bool bAddUnit)
		{
			string sRes = DistanceToString(dValue, dType, iDigits, bAddUnit);
			if (bAddUnit)
				sRes += Resources.Resources.GetString("4909");
			return sRes;
		}

		/// <summary>
		/// Converte una stazione in stringa
		/// </summary>
		/// <param name="dValue">Stazione</param>
		/// <param name="dUnit">Unita di misura</param>
		/// <param name="stType">Tipo di stazione</param>
		/// <param name="iDigits">Numero decimali</param>
		/// <param name="bAddUnit">Indica se aggiungere le unita di misura</param>
		/// <returns>Stringa</returns>
		public static string StationToString(double dValue, TDistanceUnits dUnit, TStationType stType, int iDigits, bool bAddUnit)
		{
			string res = Resources.Resources.GetString("4841");

			// Conversione unita di misura
			switch (dUnit)
			{
				case TDistanceUnits.duFeet:
					dValue = MeterToFeet(dValue);
					res = Resources.Resources.GetString("4844");
					break;
				case TDistanceUnits.duUSFeet:
					dValue = MeterToUSFeet(dValue);
					res = Resources.Resources.GetString("4849");
					break;
			}

			// Conversione tipo di stazione
			switch (stType)
			{
				case TStationType.stStandard:
					string sValue = dValue.ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					if (bAddUnit)
						sValue += res;
					return sValue;

				case TStationType.stKm:
					int iSign = Math.Sign(dValue);
					dValue = Math.Abs(dValue);
					// The km+metres layout splits 1234.5 into 1 and 234.5, giving "1+0234.5" after
					// padding to 4 + iDigits characters. Negative stations use the minus text in
					// place of '+'.
					int iKm = (int)(dValue / 1000);
					double dMeters = dValue - iKm*1000;
					sValue = dMeters.ToString("F" + Convert.ToString(iDigits));
					sValue = sValue.PadLeft(4 + iDigits, '0');
					if (iSign < 0)
						sValue = iKm + Resources.Resources.GetString("4456") + sValue;
					else
						sValue = iKm + Resources.Resources.GetString("4860") + sValue;
					if (bAddUnit)
						sValue += res;
					return sValue;
			}
			return "";
		}

		/// <summary>
		/// Converte una stazione dalla vista opportuna
		/// </summary>
		/// <param name="sValue">Stazione</param>
		/// <param name="stType">Tipo di stazione</param>
		/// <param name="bError">Se ci sono stati errori di conversione</param>
		/// <returns>Stazione</returns>
		public static double StringToStation(string sValue, TStationType stType, out bool bError)
		{
			double dDist;
			
			switch (stType)
			{
				case TStationType.stKm:
					// '+' or '-' separates kilometres from metres. A leading '-' would be found at
					// index 0.
					int iIdx = sValue.IndexOf('+');
					if (iIdx >= 0)
dDist = Common.StringToDouble(sValue.Substring(0, iIdx))*1000 + Common.StringToDouble(sValue.Substring(iIdx + 1), out bError);
else
					{
						iIdx = sValue.IndexOf('-');
if (iIdx >= 0)
dDist = -(Common.StringToDouble(sValue.Substring(0, iIdx))*1000 + Common.StringToDouble(sValue.Substring(iIdx + 1), out bError));
else
							dDist = Maths.StringToDistance(sValue, TDistanceUnits.duMeters, out bError);
					}
					break;
					
				default:
					dDist = Maths.StringToDistance(sValue, TDistanceUnits.duMeters, out bError);
					break;
			}
			return dDist;
		}

		/// <summary>
		/// Calcola la pendenza tra due punti
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <returns>Perndenza</returns>
		public static double CalcSlope(TXYZPoint p1, TXYZPoint p2)
		{
			double dDist = Distance2D(p1, p2);
			// Points closer than 0.01 horizontally give a slope of 0 instead of dividing by a tiny
			// distance.
			if (IsZero(dDist, 0.01))
				return 0;
			return (p2.Z.Value - p1.Z.Value) / dDist;
		}

		/// <summary>
		/// Converte una pendenza in stringa formattata
		/// </summary>
		/// <param name="dValue">Pendenza</param>
		/// <param name="stType">Tipo di pendenza</param>
		/// <param name="iDigits">Numero di cifre decimali</param>
		/// <param name="bAddUnit">Indica se aggiungere le unita di misura</param>
		/// <returns>Stringa formattata</returns>
		public static string SlopeToString(double dValue, TSlopeType stType, int iDigits, bool bAddUnit)
		{
			string sRes = "";
			switch (stType)
			{
				case TSlopeType.stRatio:
					sRes = dValue.ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					if (bAddUnit)
						sRes += Maths.SLOPE_SUFFIX;
					break;

				case TSlopeType.stPercent:
					// A ratio is shown as a percentage. For example, 0.02 becomes "2.00".
					double dPer = dValue * 100;
					sRes = dPer.ToString("F" + Convert.ToString(iDigits), Common.nfs.nfi);
					if (bAddUnit)
						sRes += Resources.Resources.GetString("4912");
					break;
			}
			return sRes;
		}

		/// <summary>
		/// Converte una stringa in pendenza
		/// </summary>
		/// <param name="sValue">Stringa di input</param>
		/// <param name="stType">Tipo di input</param>
		/// <param name="bError">Se ci sono stati errori di conversione</param>
		/// <returns>Pendenza</returns>
		public static double StringToSlope(string sValue, TSlopeType stType, out bool bError)
		{
			double dVal;
			bError = false;

			// Pulisce stringa
			if (sValue == "")
				sValue = Resources.Resources.GetString("4513");
			sValue = sValue.ToLower();

			char c = sValue[sValue.Length -1];
if (c == '%')
			{
				//se trova "%" lo rimuove
				sValue = sValue.Substring(0, sValue.Length - 1);
			}
			else if (sValue.IndexOf(Maths.SLOPE_SUFFIX) > 0)
			{
				// The slope suffix is stripped only when it sits exactly three characters from the
				// end.
				if (sValue.IndexOf(Maths.SLOPE_SUFFIX) == sValue.Length-3)
					sValue = sValue.Substring(0, sValue.Length-3);
			}
int iSl1;
			iSl1 = sValue.IndexOf('/');
			// A ratio such as "1/50" is evaluated as 0.02. A zero denominator or unparsable parts
			// set bError and return 0.
			if (iSl1 > 0)
			{
				bool bError1, bError2;
				double dSl1 = Common.StringToDouble(sValue.Substring(0, iSl1), out bError1);
				double dSl2 = Common.StringToDouble(sValue.Substring(iSl1+1), out bError2);
				if (bError1 == false && bError2 == false && dSl2 != 0)
					dVal = dSl1 / dSl2;
				else
				{
					dVal = 0;
					bError = true;
				}
			}
			else
				dVal = Common.StringToDouble(sValue);

			switch (stType)
			{
				case TSlopeType.stPercent:
					// Percent input is converted to a ratio. For example, 2 becomes 0.02.
					dVal = dVal / 100;
					break;
			}
			return dVal;
		}

		/// <summary>
		/// Calcola la freccia da bulge
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dBulge">Bulge</param>
		/// <param name="bClockwise">Se il bulge è in senso orario</param>
		/// <returns>Freccia</returns>
		public static double BulgeToFreccia(double dX1, double dY1, double dX2, double dY2,
			double dBulge, out bool bClockwise)
		{
			// Calcola freccia
			double dMx = (dX1 + dX2) / 2;
			double dMy = (dY1 + dY2) / 2;
			double dPc = Distance2D(dX1, dY1, dMx, dMy);
			// The sign of the bulge sets the direction: negative means clockwise. The returned
			// sagitta keeps that sign.
			bClockwise = dBulge < 0 ? true : false;
			return dPc * dBulge;
		}

		/// <summary>
		/// Calcola i parametri dell'arco dati i punti e il bulge
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dBulge">Bulge</param>
		/// <param name="dXc">Coordinata X del centro</param>
		/// <param name="dYc">Coordinata Y del centro</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <param name="bClockwise">El bulge è in senso orario</param>
		/// <returns>Indica il calcolo è stato eseguito</returns>
		public static bool BulgeToArc(double dX1, double dY1, double dX2, double dY2, double dBulge,
			out double dXc, out double dYc, out double dRadius, out double dAng1, out double dAng2, out bool bClockwise)
		{
			// Calcola freccia
			double dMx = (dX1 + dX2) / 2;
			double dMy = (dY1 + dY2) / 2;
			double dPc = Distance2D(dX1, dY1, dMx, dMy);
			// The sagitta equals half the chord times the bulge, the standard bulge definition
			// (tan of a quarter of the included angle). For example, chord 10 and bulge 1 give a
			// sagitta of 5, which is a semicircle.
			double dF = dPc * dBulge;
			bClockwise = dBulge < 0 ? true : false;

			// Calcola il punto dove si intersecano la perpendicolare al segmento dal punto mezzeria
			// e la perpendicolare ai punti mezzeria dei lati corrispondenti 
			// (Ptc)
			double dX3, dY3, dDy, dSquadro;
			// The sagitta is laid off perpendicular to the chord at its midpoint (distance dPc
			// from the first point), giving the arc's middle point. With the two chord endpoints,
			// that fixes the circle.
			DistSq2XY(dX1, dY1, dX2, dY2, dPc, dF, out dX3, out dY3, out dDy, out dSquadro);

			// Calcola centro e raggio dell'arco
			if (Points2Circle(dX1, dY1, dX3, dY3, dX2, dY2, out dXc, out dYc, out dRadius))
			{
				CalcArcAngles(dXc, dYc, dX1, dY1, dX2, dY2, dRadius, bClockwise, out dAng1, out dAng2);
				return true;
			}
			
			// Se non c'è soluzione (punti allineati)
			dXc = 0;
			dYc = 0;
			dRadius = 0;
			dAng1 = 0;
			dAng2 = 0;
			bClockwise = false;
			return false;
		}

		/// <summary>
		/// Calcola gli angoli dell'arco
		/// </summary>
		/// <param name="dXc">Coordinata X del centro</param>
		/// <param name="dYc">Coordinata Y del centro</param>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		public static void CalcArcAngles(double dXc, double dYc, double dX1, double dY1, double dX2, double dY2, double dRadius, bool bClockwise, out double dAng1, out double dAng2)
		{
			// Calcola gli angoli con riferimento ai punti iniziale e finale dell'arco
			double dU, dV, dUP, dVP, dDist;
			Versore(dXc, dYc, dX1, dY1, out dU, out dV, out dUP, out dVP, out dDist);
			dAng1 = Versore2Ang(dU, dV);
			Versore(dXc, dYc, dX2, dY2, out dU, out dV, out dUP, out dVP, out dDist);
			dAng2 = Versore2Ang(dU, dV);

			CorrectArcAngles(bClockwise, ref dAng1, ref dAng2);
		}

		/// <summary>
		/// Aggiusta gli angoli dell'arco
		/// </summary>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		public static void CorrectArcAngles(bool bClockwise, ref double dAng1, ref double dAng2)
		{
			if (bClockwise)
			{
				// The angles are unwrapped so that moving from dAng1 to dAng2 follows the arc
				// direction. For a clockwise arc, dAng2 ends up at or below dAng1; otherwise it
				// ends up at or above dAng1. For example, counterclockwise 350° to 10° becomes
				// 350° to 370°.
				if (dAng2 > dAng1)
					dAng2 -= (2*Math.PI);
			}
			else
			{
				if (dAng2 < dAng1)
					dAng2 += (2*Math.PI);
			}
		}

		/// <summary>
		/// Calcola il centro e il raggio del cerchio passante per 3 punti
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dX3">Coordinata X del terzo punto</param>
		/// <param name="dY3">Coordinata Y del terzo punto</param>
		/// <param name="dXc">Coordinata X del centro</param>
		/// <param name="dYc">Coordinata Y del centro</param>
		/// <param name="dRadius">Raggio</param>
		/// <returns>Indica il calcolo è stato eseguito</returns>
		public static bool Points2Circle(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, out double dXc, out double dYc, out double dRadius)
		{
			dXc = 0;
			dYc = 0;
			dRadius = 0;

			double x1 = dX1;
			double y1 = dY1;
			double x2 = dX2;
			double y2 = dY2;
			double x3 = dX3;
			double y3 = dY3;

			// X e Y dei punti, al quadrato
			double xx2 = x2 * x2;
			double yy2 = y2 * y2;
			double sum2 = xx2 + yy2;

			// Intermedi
			double inter1 = (x1 * x1 + y1 * y1 - sum2) / 2;
			double inter2 = (sum2 - x3 * x3 - y3 * y3) / 2;

			// Denominatore
			double den = (x1 - x2) * (y2 - y3) - (x2 - x3) * (y1 - y2);
			if (IsZero(den, 0.000001) == false)
			{
				den = 1 / den;
				dXc = (inter1 * (y2 - y3) - inter2 * (y1 - y2)) * den;
				dYc = ((x1 - x2) * inter2 - (x2 - x3) * inter1) * den;
				// The radius is measured from the computed centre to the first point.
				dRadius = Math.Sqrt((dXc - x1) * (dXc - x1) + (dYc - y1) * (dYc - y1));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Calcola i punti di tangenza da un punto esterno al cerchio
		/// </summary>
		/// <param name="pCenter">Centro del cerchio</param>
		/// <param name="dRadius">Raggio del cerchio</param>
		/// <param name="pExtPoint">Punto da dove calcolare le tangenti</param>
		/// <param name="pTang1">Primo punto di tangenza</param>
		/// <param name="pTang2">Secondo punto di tangenza</param>
		/// <returns>Numero di tangenze effettive (se zero indica errore di calcolo)</returns>
		public static int PointTangentCircle(TXYZPoint pCenter, double dRadius, TXYZPoint pExtPoint, out TXYZPoint pTang1, out TXYZPoint pTang2)
		{
			int iRet = 0;
			pTang1 = new TXYZPoint();
			pTang2 = new TXYZPoint();

			// Se il punto è interno al cerchio non ci sono tangenti
			double dX = pCenter.X - pExtPoint.X;
			double dY = pCenter.Y - pExtPoint.Y;
			double dSqDist = dX * dX + dY * dY;
			// A point inside the circle gives 0 tangents, and both outputs keep their default
			// values.
			if (dSqDist >= dRadius * dRadius)
			{
				// The tangent length from the external point is √(d² − r²). Circles around the
				// centre (radius r) and around the external point (this radius) meet exactly at
				// the tangent points. For example, d = 5 and r = 3 give a tangent length of 4.
				double dDist = Math.Sqrt(dSqDist - dRadius * dRadius);
				iRet = IntersectCircles(pCenter, dRadius, pExtPoint, dDist, out pTang1, out pTang2);
			}

			return iRet;
		}

		/// <summary>
		/// Calcola le intersezioni tra il segmento e la circonferenza
		/// </summary>
		/// <param name="pC">Centro della circonferenza</param>
		/// <param name="dRadius">Raggio della circonferenza</param>
		/// <param name="p1">Primo punto del segmento</param>
		/// <param name="p2">Secondo punto del segmento</param>
		/// <param name="bCheckSegInternal">Indica se effettuare il controllo di intersezione interna al segmento</param>
		/// <param name="pInt1">Punto di intersezione 1</param>
		/// <param name="pInt2">Punto di intersezione 2</param>
		/// <returns>Numero di intersezioni</returns>
		public static int IntersectSegmentCircle(TXYZPoint pC, double dRadius, TXYZPoint p1, TXYZPoint p2, bool bCheckSegInternal, out TXYZPoint pInt1, out TXYZPoint pInt2)
		{
			pInt1 = new TXYZPoint();
			pInt2 = new TXYZPoint();
			return IntersectSegmentCircle(pC.X, pC.Y, dRadius, p1.X, p1.Y, p2.X, p2.Y, bCheckSegInternal, out pInt1.X, out pInt1.Y, out pInt2.X, out pInt2.Y);
		}
		
		/// <summary>
		/// Calcola le intersezioni tra il segmento e la circonferenza
		/// </summary>
		/// <param name="dCX">Coordinata X del centro della circonferenza</param>
		/// <param name="dCY">Coordinata Y del centro della circonferenza</param>
		/// <param name="dRadius">Raggio della circonferenza</param>
		/// <param name="dX1">Coordinata X del primo punto del segmento</param>
		/// <param name="dY1">Coordinata Y del primo punto del segmento</param>
		/// <param name="dX2">Coordinata X del secondo punto del segmento</param>
		/// <param name="dY2">Coordinata Y del secondo punto del segmento</param>
		/// <param name="bCheckSegInternal">Indica se effettuare il controllo di intersezione interna al segmento</param>
		/// <param name="dXInt1">Coordinata X del punto di intersezione 1</param>
		/// <param name="dYInt1">Coordinata Y del punto di intersezione 1</param>
		/// <param name="dXInt2">Coordinata X del punto di intersezione 2</param>
		/// <param name="dYInt2">Coordinata Y del punto di intersezione 2</param>
		/// <returns>Numero di intersezioni</returns>
		public static int IntersectSegmentCircle(double dCX, double dCY, double dRadius, double dX1, double dY1, double dX2, double dY2, bool bCheckSegInternal, out double dXInt1, out double dYInt1, out double dXInt2, out double dYInt2)
		{
			int iRet = 0;
			dXInt1 = 0;
			dYInt1 = 0;
			dXInt2 = 0;
			dYInt2 = 0;

			// Se il segmento non ha lunghezza non effettua il calcolo
			double dDist = Distance2D(dX1, dY1, dX2, dY2);
			// A segment shorter than 0.00001 has no direction, so 0 intersections are returned.
			if (IsZero(dDist, 0.00001) == false)
			{
				// Calcola il versore di direzione del segmento
				double dVersX = (dX2 - dX1) / dDist;
				double dVersY = (dY2 - dY1) / dDist;

				// Proieta il centro della circonferenza sul segmento
				double dCenDist = dVersX * (dCX - dX1) + dVersY * (dCY - dY1);
				double dPrj1X = dCenDist * dVersX + dX1;
				double dPrj1Y = dCenDist * dVersY + dY1;

				// Calcola la distanza tra il centro della circonferenza e il punto di proiezione
				double dDst = Distance2D(dPrj1X, dPrj1Y, dCX, dCY);

				// Se la distanza è minore del raggio ci sono due intersezioni
				if (dDst < dRadius)
				{
					// Calcola la distanza e i punti di intersezioni
					double dOffset = Math.Sqrt((dRadius * dRadius) - (dDst * dDst));
					iRet = 2;
					dXInt1 = (dCenDist - dOffset) * dVersX + dX1;
					dYInt1 = (dCenDist - dOffset) * dVersY + dY1;
					double dDx1, dDy1, dDist1, dSqDist1;
					XY2DistSq(dX1, dY1, dX2, dY2, dXInt1, dYInt1, out dDx1, out dDy1, out dDist1, out dSqDist1);
					// The 0.001 tolerance accepts hits that fall just beyond either endpoint
					// because of rounding.
					bool bInside1 = dDist1 > -0.001 && dDist1 < dDist + 0.001;

					dXInt2 = (dCenDist + dOffset) * dVersX + dX1;
					dYInt2 = (dCenDist + dOffset) * dVersY + dY1;
					double dDx2, dDy2, dDist2, dSqDist2;
					XY2DistSq(dX1, dY1, dX2, dY2, dXInt2, dYInt2, out dDx2, out dDy2, out dDist2, out dSqDist2);
					bool bInside2 = dDist2 > -0.001 && dDist2 < dDist + 0.001;
					if (bCheckSegInternal)
					{
						if (bInside1 == false && bInside2 == false)
						{
							iRet = 0;
							dXInt1 = 0;
							dYInt1 = 0;
							dXInt2 = 0;
							dYInt2 = 0;
						}
						else if (bInside1 == false)
						{
							iRet = 1;
							dXInt1 = dXInt2;
							dYInt1 = dYInt2;
						}
						else if (bInside2 == false)
						{
							iRet = 1;
							dXInt2 = dXInt1;
							dYInt2 = dYInt1;
						}
					}
				}
					// Se la distanza è uguale al raggio è tangente
				else if (dDst == dRadius)
				{
					// Calcola le intersezioni
					iRet = 1;
					dXInt1 = dPrj1X;
					dYInt1 = dPrj1Y;
					dXInt2 = dPrj1X;
					dYInt2 = dPrj1Y;

					double dDist1, dSqDist1;
					XY2DistSq(dX1, dY1, dX2, dY2, dXInt1, dYInt1, out dVersX, out dVersY, out dDist1, out dSqDist1);
					bool bInside = dDist1 > -0.001 && dDist1 < dDist + 0.001;
					if (bCheckSegInternal && bInside == false)
					{
						iRet = 0;
						dXInt1 = 0;
						dYInt1 = 0;
						iRet = 0;
						dXInt2 = 0;
						dYInt2 = 0;
					}
				}
			}
			return iRet;
		}

		/// <summary>
		/// Calcola le intersezioni tra il segmento e l'arco
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <param name="pC">Centro dell'arco</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <param name="bCheckInternal">Effettua il controllo che i punti di intersezione siano interni agli archi</param>
		/// <param name="pInt1">Prima intersezione</param>
		/// <param name="pInt2">Seconda interesezione</param>
		/// <returns>Numero di intersezioni</returns>
		public static int IntersectSegmentArc(TXYZPoint p1, TXYZPoint p2, TXYZPoint pC, double dRadius, double dAng1, double dAng2,
			bool bClockwise, bool bCheckInternal, out TXYZPoint pInt1, out TXYZPoint pInt2)
		{
			pInt1 = new TXYZPoint();
			pInt2 = new TXYZPoint();
			return IntersectSegmentArc(p1.X, p1.Y, p2.X, p2.Y, pC.X, pC.Y, dRadius, dAng1, dAng2, bClockwise, bCheckInternal, out pInt1.X, out pInt1.Y, out pInt2.X, out pInt2.Y);
		}
		
		/// <summary>
		/// Calcola le intersezioni tra il segmento e l'arco
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dXc">Coordinata X del centro</param>
		/// <param name="dYc">Coordinata Y del centro</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <param name="bCheckInternal">Effettua il controllo che i punti di intersezione siano interni agli archi</param>
		/// <param name="dXInt1">Coordinata X del punto di intersezione 1</param>
		/// <param name="dYInt1">Coordinata Y del punto di intersezione 1</param>
		/// <param name="dXInt2">Coordinata X del punto di intersezione 2</param>
		/// <param name="dYInt2">Coordinata Y del punto di intersezione 2</param>
		/// <returns>Numero di intersezioni</returns>
		public static int IntersectSegmentArc(double dX1, double dY1, double dX2, double dY2, double dXc, double dYc,
				double dRadius, double dAng1, double dAng2, bool bClockwise, bool bCheckInternal, out double dXInt1, out double dYInt1, out double dXInt2, out double dYInt2)
		{
			// Calcola i punti di estremità dell'arco
			TXYZPoint pEnd1, pEnd2;
			TXYZPoint pC = new TXYZPoint(dXc, dYc, 0, false);
			CalcArcExtremePoints(pC, dRadius, dAng1, dAng2, out pEnd1, out pEnd2);

			// Calcola le intersezioni con il cerchio del segmento
			int iInt = IntersectSegmentCircle(dXc, dYc, dRadius, dX1, dY1, dX2, dY2, bCheckInternal, out dXInt1, out dYInt1, out dXInt2, out dYInt2);
			// With two hits, the segment test has already been applied inside
			// IntersectSegmentCircle when bCheckInternal is set. Here the hits are also filtered
			// to the angular span of the arc, and a surviving single hit is copied into both
			// outputs.
			if (iInt == 2)
			{
				// Verifica che le intersezioni siano interne all'arco di cerchio
				if (bCheckInternal)
				{
					bool bInside1 = PointInArc(dXc, dYc, pEnd1.X, pEnd1.Y, pEnd2.X, pEnd2.Y, dXInt1, dYInt1, bClockwise);
					bool bInside2 = PointInArc(dXc, dYc, pEnd1.X, pEnd1.Y, pEnd2.X, pEnd2.Y, dXInt2, dYInt2, bClockwise);
					if (bInside1 == false && bInside2 == false)
					{
						iInt = 0;
						dXInt1 = 0;
						dYInt1 = 0;
						dXInt2 = 0;
						dYInt2 = 0;
					}
					else if (bInside1 == false)
					{
						iInt = 1;
						dXInt1 = dXInt2;
						dYInt1 = dYInt2;
					}
					else if (bInside2 == false)
					{
						iInt = 1;
						dXInt2 = dXInt1;
						dYInt2 = dYInt1;
					}
				}
			}
			else if (iInt == 1)
			{
				// A single hit (tangent, or one hit left after the segment filter) is always
				// checked against the arc, whatever bCheckInternal is.
				bool bInside = PointInArc(dXc, dYc, pEnd1.X, pEnd1.Y, pEnd2.X, pEnd2.Y, dXInt1, dYInt1, bClockwise);
				if (bInside == false)
				{
					iInt = 0;
					dXInt1 = 0;
					dYInt1 = 0;
					dXInt2 = 0;
					dYInt2 = 0;
				}
			}
			else
			{
				iInt = 0;
				dXInt1 = 0;
				dYInt1 = 0;
				dXInt2 = 0;
				dYInt2 = 0;
			}

			return iInt;
		}

		/// <summary>
		/// Verifica se il punto è interno all'arco
		/// </summary>
		/// <param name="pC">Punto centrale</param>
		/// <param name="p1">Primo punto dell'arco</param>
		/// <param name="p2">Secondo punto dell'arco</param>
		/// <param name="pP">Punto da verificare</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <returns>Indica se il punto è interno all'arco</returns>
		public static bool PointInArc(TXYZPoint pC, TXYZPoint p1, TXYZPoint p2, TXYZPoint pP, bool bClockwise)
		{
			return PointInArc(pC.X, pC.Y, p1.X, p1.Y, p2.X, p2.Y, pP.X, pP.Y, bClockwise);
		}
				
		/// <summary>
		/// Verifica se il punto è interno all'arco
		/// </summary>
		/// <param name="dXc">Coordinata X del punto centrale</param>
		/// <param name="dYc">Coordinata Y del punto centrale</param>
		/// <param name="dX1">Coordinata X del primo punto dell'arco</param>
		/// <param name="dY1">Coordinata Y del primo punto dell'arco</param>
		/// <param name="dX2">Coordinata X del secondo punto dell'arco</param>
		/// <param name="dY2">Coordinata Y del secondo punto dell'arco</param>
		/// <param name="dXp">Coordinata X del punto da verificare</param>
		/// <param name="dYp">Coordinata Y del punto da verificare</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <returns>Indica se il punto è interno all'arco</returns>
		public static bool PointInArc(double dXc, double dYc, double dX1, double dY1, double dX2, double dY2, double dXp, double dYp, bool bClockwise)
		{
			// Calcola raggio e angoli
			double dRadius = Distance2D(dXc, dYc, dX1, dY1);
			double dAng1 = SegmentAngle(dXc, dYc, dX1, dY1);
			double dAng2 = SegmentAngle(dXc, dYc, dX2, dY2);
			double dAngP = SegmentAngle(dXc, dYc, dXp, dYp);

			// Calcola le lunghezze d'arco fino all'estremità e fino al punto
			double dLunt = CalcArcLength(dAng1, dAng2, dRadius, bClockwise);
			double dLntP = CalcArcLength(dAng1, dAngP, dRadius, bClockwise);

			// Verifica se è all'interno dell'arco 
			return (dLntP <= dLunt);
		}

		/// <summary>
		/// Calcola i punti di estremità dell'arco
		/// </summary>
		/// <param name="pC">Centro dell'arco di cerchio</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <param name="pExt1">Punto estremità 1</param>
		/// <param name="pExt2">Punto estremità 2</param>
		public static void CalcArcExtremePoints(TXYZPoint pC, double dRadius, double dAng1, double dAng2, out TXYZPoint pExt1, out TXYZPoint pExt2)
		{
			// Calcola i punti di estremità dell'arco
			pExt1.X = pC.X + dRadius * Math.Cos(dAng1);
			pExt1.Y = pC.Y + dRadius * Math.Sin(dAng1);
			pExt1.Z = pC.Z;
			pExt2.X = pC.X + dRadius * Math.Cos(dAng2);
			pExt2.Y = pC.Y + dRadius * Math.Sin(dAng2);
			pExt2.Z = pC.Z;
		}

		/// <summary>
		/// Calcola il punto mezzeria dell'arco
		/// </summary>
		/// <param name="pC">Centro dell'arco di cerchio</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <returns>Punto mezzeria</returns>
		public static TXYZPoint CalcArcMediumPoint(TXYZPoint pC, double dRadius, double dAng1, double dAng2)
		{
			// Calcola il punto mezzeria dell'arco
			TXYZPoint pTgt;
			// The midpoint uses the mean of the raw angles. The angles must already be unwrapped
			// in the arc direction (see CorrectArcAngles), or the opposite side of the circle is
			// returned.
			double dAngTgt = (dAng2 + dAng1) / 2;
			pTgt.X = pC.X + dRadius * Math.Cos(dAngTgt);
			pTgt.Y = pC.Y + dRadius * Math.Sin(dAngTgt);
			pTgt.Z = pC.Z;
			return pTgt;
		}

		/// <summary>
		/// Calcola la lunghezza dell'arco
		/// </summary>
		/// <param name="dXc">Coordinata X del punto centrale</param>
		/// <param name="dYc">Coordinata Y del punto centrale</param>
		/// <param name="dX1">Coordinata X del primo punto dell'arco</param>
		/// <param name="dY1">Coordinata Y del primo punto dell'arco</param>
		/// <param name="dX2">Coordinata X del secondo punto dell'arco</param>
		/// <param name="dY2">Coordinata Y del secondo punto dell'arco</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <returns>Lunghezza dell'arco</returns>
		public static double CalcArcLength(double dXc, double dYc, double dX1, double dY1, double dX2, double dY2, double dRadius, bool bClockwise)
		{
			double dU, dV, dUP, dVP, dDist;
			Versore(dXc, dYc, dX1, dY1, out dU, out dV, out dUP, out dVP, out dDist);
			double dAng1 = Versore2Ang(dU, dV);
			Versore(dXc, dYc, dX2, dY2, out dU, out dV, out dUP, out dVP, out dDist);
			double dAng2 = Versore2Ang(dU, dV);
			return CalcArcLength(dAng1, dAng2, dRadius, bClockwise);
		}

		/// <summary>
		/// Calcola la lunghezza dell'arco
		/// </summary>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <returns>Lunghezza dell'arco</returns>
		public static double CalcArcLength(double dAng1, double dAng2, double dRadius, bool bClockwise)
		{
			// AdjustAngle folds the signed sweep into the range 0 to 2π, so the length is always
			// non-negative. A sweep of exactly 2π collapses to 0, meaning a full circle measures
			// 0.
			if (bClockwise)
				return AdjustAngle(dAng1 - dAng2, TAngleType.atRadians) * dRadius;
			return AdjustAngle(dAng2 - dAng1, TAngleType.atRadians) * dRadius;
		}

		/// <summary>
		/// Calcola l'area dell'arco
		/// </summary>
		/// <param name="dAng1">Angolo 1</param>
		/// <param name="dAng2">Angolo 2</param>
		/// <param name="dRadius">Raggio</param>
		/// <param name="bClockwise">Indica se l'arco è in senso orario</param>
		/// <returns>Area dell'arco</returns>
		public static double CalcArcArea(double dAng1, double dAng2, double dRadius, bool bClockwise)
		{
			// Sector area is sweep × r² / 2. For example, a quarter circle of radius 2 gives
			// (π/2)·4/2 = π.
			if (bClockwise)
				return AdjustAngle(dAng1 - dAng2, TAngleType.atRadians)* dRadius * dRadius / 2;
			return AdjustAngle(dAng2 - dAng1, TAngleType.atRadians)* dRadius * dRadius / 2;
		}

		/// <summary>
		/// Calcola le intersezioni tra due cerchi
		/// </summary>
		/// <param name="pC1">Centro del primo cerchio</param>
		/// <param name="dR1">Raggio del primo cerchio</param>
		/// <param name="pC2">Centro del secondo cerchio</param>
		/// <param name="dR2">Raggio del secondo cerchio</param>
		/// <param name="pInt1">Punto di intersezione 1</param>
		/// <param name="pInt2">Punto di intersezione 2</param>
		/// <returns>Il numero delle intersezioni ("zero" se i cerchi non si intersecano)</returns>
		public static int IntersectCircles(TXYZPoint pC1, double dR1, TXYZPoint pC2, double dR2, out TXYZPoint pInt1, out TXYZPoint pInt2)
		{
			int iRet = 0;
			pInt1.X = 0;
			pInt1.Y = 0;
			pInt1.Z.IsValue = false;
			pInt1.Z.Value = 0;
			pInt2.X = 0;
			pInt2.Y = 0;
			pInt2.Z.IsValue = false;
			pInt2.Z.Value = 0;

			// d=distance between centers
			double dDx = pC1.X - pC2.X;
			double dDy = pC1.Y - pC2.Y;
			double dDist = Math.Sqrt(dDx * dDx + dDy * dDy);
			// Circles that are too far apart, one nested inside the other, or concentric with
			// equal radius all give 0, and both outputs stay at the origin with no Z.
			if (dDist > (dR1 + dR2))
				iRet = 0;
			else if (dDist < Math.Abs(dR1 - dR2))
				iRet = 0;
			else if (dDist == 0 && dR1 == dR2)
				iRet = 0;
			else
			{
				// dA is the distance from the first centre to the chord joining the intersections,
				// measured along the line between the centres. dH is half that chord. For example,
				// centres 10 apart with radii 6 and 8 give dA = 3.6 and dH = 4.8.
				double dA = (dR1 * dR1 - dR2 * dR2 + dDist * dDist) / (2 * dDist);
				double dH = Math.Sqrt(dR1 * dR1 - dA * dA);
				double dXp2 = pC1.X + (dA * (pC2.X - pC1.X)) / dDist;
				double dYp2 = pC1.Y + (dA * (pC2.Y - pC1.Y)) / dDist;
				pInt1.X = dXp2 + (dH * (pC2.Y - pC1.Y)) / dDist;
				pInt1.Y = dYp2 - (dH * (pC2.X - pC1.X)) / dDist;
				pInt2.X = dXp2 - (dH * (pC2.Y - pC1.Y)) / dDist;
				pInt2.Y = dYp2 + (dH * (pC2.X - pC1.X)) / dDist;

				// The count is 1 only for external tangency within 0.00001. In that case both
				// outputs hold the same point.
				if (SameValue(dDist, dR1 + dR2, 0.00001))
					iRet = 1;	// Tangenti
				else
					iRet = 2;	//due intersezioni
			}
			return iRet;
		}

		/// <summary>
		/// Calcola la proiezione sulla lunghezza di un segmento al quale è
		/// riferita la quota del punto, la distanza in x e il quadrato della distanza dal
		/// segmento del punto.
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dX3">Coordinata X del terzo punto</param>
		/// <param name="dY3">Coordinata Y del terzo punto</param>
		/// <param name="dDx">Proiezione della coordinata x sul segmento</param>
		/// <param name="dDy">Proiezione della coordinata y sul segmento</param>
		/// <param name="dDist">Coordinata x del punto riferita al segmento</param>
		/// <param name="dSquadro">Distanza del punto dal segmento</param>
		public static void XY2DistSq(double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, out double dDx, out double dDy, out double dDist, out double dSquadro)
		{
			double dU, dV, dUP, dVP, dSegDist;
			Versore(dX1, dY1, dX2, dY2, out dU, out dV, out dUP, out dVP, out dSegDist);
			
			// For a zero-length segment all outputs are 0, so the point appears to lie on the
			// segment at distance 0.
			if (dSegDist > 0)
			{
				// Calcola il parametro "t"
				double dAX = dX2 - dX1;
				double dAY = dY2 - dY1;
				double dSqdist = dAX * dAX + dAY * dAY;
				// dT is the projection parameter: 0 at the first point and 1 at the second. Values
				// outside that range mean the foot of the perpendicular lies beyond the segment.
				double dT = ((dX3 - dX1) * dAX + (dY3 - dY1) * dAY) / dSqdist;

				// Calcola il punto d'intersezione
				dDx = dX1 + dT * (dX2 - dX1);
				dDy = dY1 + dT * (dY2 - dY1);

				// Calcola la distanza dall'inizio del segmento
				dDist = dSegDist * dT;

				// Calcola la distanza del punto dal segmento
				dSquadro = Distance2D(dDx, dDy, dX3, dY3);
				// dSquadro is positive when the point lies on one side of the segment (the side
				// where the angle point2, point1, point3 turns clockwise) and negative on the
				// other side. It is exactly 0 on the line.
				if (CheckClockwise(dX2, dY2, dX1, dY1, dX3, dY3) == false)
					dSquadro = -dSquadro;
			}
			else
			{
				dDx = 0;
				dDy = 0;
				dDist = 0;
				dSquadro = 0;
			}
		}

		/// <summary>
		/// Calcola la proiezione sulla lunghezza di un segmento al quale è
		/// riferita la quota del punto, la distanza in x e il quadrato della distanza dal
		/// segmento del punto.
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dZ1">Coordinata Z del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dZ2">Coordinata Z del secondo punto</param>
		/// <param name="dX3">Coordinata X del terzo punto</param>
		/// <param name="dY3">Coordinata Y del terzo punto</param>
		/// <param name="dDx">Proiezione della coordinata x sul segmento</param>
		/// <param name="dDy">Proiezione della coordinata y sul segmento</param>
		/// <param name="dDz">Proiezione della coordinata z sul segmento</param>
		/// <param name="dDist">Coordinata x del punto riferita al segmento</param>
		/// <param name="dSquadro">Distanza del punto dal segmento</param>
		public static void XYZ2DistSq(double dX1, double dY1, TDouble dZ1, double dX2, double dY2, TDouble dZ2, double dX3, double dY3, out double dDx, out double dDy, out TDouble dDz, out double dDist, out double dSquadro)
		{
			XY2DistSq(dX1, dY1, dX2, dY2, dX3, dY3, out dDx, out dDy, out dDist, out dSquadro);
			if (dZ1.IsValue && dZ2.IsValue)
			{
				dDz.IsValue = true;
				// Z is interpolated against X alone. A segment with the same X at both ends
				// returns dZ1 unchanged, because Interpolate ignores a zero ΔX.
				dDz.Value = Interpolate(dX1, dZ1.Value, dX2, dZ2.Value, dDx);
			}
			else
			{
				dDz.IsValue = false;
				dDz.Value = 0;
			}
		}

		/// <summary>
		/// Calcola le coordinate di un punto partendo dalle distanze dall'inizio del segmento
		/// e dalla perpendicolare al segmento
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dDist">Distanza dal "Primo punto" verso il "Secondo punto"</param>
		/// <param name="dSquadro">Distanza perpendicolare dal segmento</param>
		/// <param name="dXp">Coordinata X del punto calcolato</param>
		/// <param name="dYp">Coordinata Y del punto calcolato</param>
		/// <param name="dDx">Coordinata X del punto proiettato sul segmento</param>
		/// <param name="dDy">Coordinata Y del punto proiettato sul segmento</param>
		public static void DistSq2XY(double dX1, double dY1, double dX2, double dY2, double dDist, double dSquadro,
			out double dXp, out double dYp, out double dDx, out double dDy)
		{
			dXp = 0;
			dYp = 0;
			dDx = 0;
			dDy = 0;

			// Calcola vettore proiettato sul segmento
			double dU, dV, dUP, dVP, dSegDist;
			Maths.Versore(dX1, dY1, dX2, dY2, out dU, out dV, out dUP, out dVP, out dSegDist);

			//vettore inverso
			dUP = -dUP;
			dVP = -dVP;

			// Calcola coordinate puntro proiettato sul segmento
			dDx = dX1 + dDist * dU;
			dDy = dY1 + dDist * dV;

			// Calcola coordinate punto calcolato
			dXp = dDx + dSquadro * dUP;
			dYp = dDy + dSquadro * dVP;
		}

		/// <summary>
		/// Calcola le coordinate di un punto partendo dalle distanze dall'inizio del segmento
		/// e dalla perpendicolare al segmento
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto</param>
		/// <param name="dY1">Coordinata Y del primo punto</param>
		/// <param name="dZ1">Coordinata Z del primo punto</param>
		/// <param name="dX2">Coordinata X del secondo punto</param>
		/// <param name="dY2">Coordinata Y del secondo punto</param>
		/// <param name="dZ2">Coordinata Z del secondo punto</param>
		/// <param name="dDist">Distanza dal "Primo punto" verso il "Secondo punto"</param>
		/// <param name="dSquadro">Distanza perpendicolare dal segmento</param>
		/// <param name="dXp">Coordinata X del punto calcolato</param>
		/// <param name="dYp">Coordinata Y del punto calcolato</param>
		/// <param name="dDx">Coordinata X del punto proiettato sul segmento</param>
		/// <param name="dDy">Coordinata Y del punto proiettato sul segmento</param>
		/// <param name="dDz">Coordinata Z del punto proiettato sul segmento</param>
		public static void DistSq2XY(double dX1, double dY1, TDouble dZ1, double dX2, double dY2, TDouble dZ2,
			double dDist, double dSquadro,
			out double dXp, out double dYp, out double dDx, out double dDy, out TDouble dDz)
		{
			DistSq2XY(dX1, dY1, dX2, dY2, dDist, dSquadro, out dXp, out dYp, out dDx, out dDy);
			if (dZ1.IsValue && dZ2.IsValue)
			{
				dDz.IsValue = true;
				dDz.Value = Interpolate(dX1, dZ1.Value, dX2, dZ2.Value, dDx);
			}
			else
			{
				dDz.IsValue = false;
				dDz.Value = 0;
			}
		}

		/// <summary>
		/// Controlla l'intersezione tra due segmenti
		/// </summary>
		/// <param name="pA1">Primo punto del primo segmento</param>
		/// <param name="pB1">Secondo punto del primo segmento</param>
		/// <param name="pA2">Primo punto del secondo segmento</param>
		/// <param name="pB2">Secondo punto del secondo segmento</param>
		/// <param name="dXint">Coordinata X del punto d'intersezione</param>
		/// <param name="dYint">Coordinata Y del punto d'intersezione</param>
		/// <param name="bInt">Se il punto d'intersezione è interno ai due segmenti</param>
		/// <returns>Se il calcolo è stato eseguito</returns>
		public static bool IntersectSegments(TXYZPoint pA1, TXYZPoint pB1, TXYZPoint pA2, TXYZPoint pB2, out double dXint, out double dYint, out bool bInt)
		{
			return IntersectSegments(pA1.X, pA1.Y, pB1.X, pB1.Y, pA2.X, pA2.Y, pB2.X, pB2.Y, out dXint, out dYint, out bInt);
		}

		/// <summary>
		/// Controlla l'intersezione tra due segmenti
		/// </summary>
		/// <param name="dX1">Coordinata X del primo punto del primo segmento</param>
		/// <param name="dY1">Coordinata Y del primo punto del primo segmento</param>
		/// <param name="dX2">Coordinata X del secondo punto del primo segmento</param>
		/// <param name="dY2">Coordinata Y del secondo punto del primo segmento</param>
		/// <param name="dX3">Coordinata X del primo punto del secondo segmento</param>
		/// <param name="dY3">Coordinata Y del primo punto del secondo segmento</param>
		/// <param name="dX4">Coordinata X del secondo punto del secondo segmento</param>
		/// <param name="dY4">Coordinata Y del secondo punto del secondo segmento</param>
		/// <param name="dXint">Coordinata X del punto d'intersezione</param>
		/// <param name="dYint">Coordinata Y del punto d'intersezione</param>
		/// <param name="bInt">Se il punto d'intersezione è interno ai due segmenti</param>
		/// <returns>Se il calcolo è stato eseguito</returns>
		public static bool IntersectSegments(
			double dX1, double dY1, double dX2, double dY2, double dX3, double dY3, double dX4, double dY4,
			out double dXint, out double dYint, out bool bInt)
		{
			bool bRes = false;

			dXint = 0;
			dYint = 0;
			bInt = false;

			// Calcola offset delle coordinate (per evitare errori di approssimazione nel calcolo)
			double dx, dy;
			dx = dX1;
			dy = dY1;
			dX1 -= dx;
			dY1 -= dy;
			dX2 -= dx;
			dY2 -= dy;
			dX3 -= dx;
			dY3 -= dy;
			dX4 -= dx;
			dY4 -= dy;

			// Calcola intermedi
			double dTA, dTB, dDen;
			dTA = (dX4 - dX3) * (dY1 - dY3) - (dY4 - dY3) * (dX1 - dX3);
			dTB = (dX2 - dX1) * (dY1 - dY3) - (dY2 - dY1) * (dX1 - dX3);
			dDen = (dY4 - dY3) * (dX2 - dX1) - (dX4 - dX3) * (dY2 - dY1);

			// Verifica se ci sono soluzioni
			if (IsZero(dDen, 0.00001) == false)
			{
				double dUa = dTA / dDen;
				double dUb = dTB / dDen;
				// dUa and dUb are the parameters along each segment. Both must lie in the range 0
				// to 1, endpoints included, for the crossing to lie on both segments.
				bool bA = dUa >= 0 && dUa <= 1;
				bool bB = dUb >= 0 && dUb <= 1;

				// Calcola punto d'intersezione
				dXint = dX1 + dUa * (dX2 - dX1);
				dYint = dY1 + dUa * (dY2 - dY1);
				bRes = true;
				dXint += dx;
				dYint += dy;
				bInt = bA && bB;
			}
			return bRes;
		}

		/// <summary>
		/// Verifica se il punto è interno al segmento
		/// </summary>
		/// <param name="p1">Primo punto del segmento</param>
		/// <param name="p2">Secondo punto del segmento</param>
		/// <param name="pP">Punto da verificare</param>
		/// <returns>Indica se il punto è interno al segmento</returns>
		public static bool PointInSegment(TXYZPoint p1, TXYZPoint p2, TXYZPoint pP)
		{
			double dDx, dDy, dDist, dSqDist;
			double dSegDist = Distance2D(p1, p2);
			XY2DistSq(p1.X, p1.Y, p2.X, p2.Y, pP.X, pP.Y, out dDx, out dDy, out dDist, out dSqDist);
			// The tolerance is 0.001 at both ends. Only the position along the segment is tested,
			// not the distance from it.
			return (dDist >= -0.001 && dDist <= (dSegDist + 0.001));
		}

		/// <summary>
		/// Verifica se il punto è interno al rettangolo
		/// </summary>
		/// <param name="pP">Punto di test</param>
		/// <param name="rect">Rettangolo</param>
		/// <returns>True se il punto è interno, false altrimenti</returns>
		public static bool PointInRectangle(TXYZPoint pP, TRectangle rect)
		{
			return PointInRectangle(pP.X, pP.Y, rect);
		}
		
		/// <summary>
		/// Verifica se il punto è interno al rettangolo
		/// </summary>
		/// <param name="dX">X del punto di test</param>
		/// <param name="dY">Y del punto di test</param>
		/// <param name="rect">Rettangolo</param>
		/// <returns>True se il punto è interno, false altrimenti</returns>
		public static bool PointInRectangle(double dX, double dY, TRectangle rect)
		{
			if (dX >= rect.X1 && dX <= rect.X2 &&
				dY >= rect.Y1 && dY <= rect.Y2)
				return true;
			return false;
		}

		/// <summary>
		/// Verifica se il punto è interno all'area del triangolo
		/// </summary>
		/// <param name="p1">Primo vertice del triangolo</param>
		/// <param name="p2">Secondo vertice del triangolo</param>
		/// <param name="p3">Terzo vertice del triangolo</param>
		/// <param name="pP">Punto da verificare</param>
		/// <returns>Indica se il punto è interno all'area del triangolo</returns>
		public static bool PointInTriangle(TXYZPoint p1, TXYZPoint p2, TXYZPoint p3, TXYZPoint pP)
		{
			double dDx, dDy, dDist, dSqDist;

			// Calcola la distanza con segno del punto pP da ciascun lato
			XY2DistSq(p1.X, p1.Y, p2.X, p2.Y, pP.X, pP.Y, out dDx, out dDy, out dDist, out dSqDist);
			double dSqDist12 = dSqDist;

			XY2DistSq(p2.X, p2.Y, p3.X, p3.Y, pP.X, pP.Y, out dDx, out dDy, out dDist, out dSqDist);
			double dSqDist23 = dSqDist;

			XY2DistSq(p3.X, p3.Y, p1.X, p1.Y, pP.X, pP.Y, out dDx, out dDy, out dDist, out dSqDist);
			double dSqDist31 = dSqDist;

			// Each sign is the side of one edge. If all three match, the point lies on the same
			// side of every edge, so it is inside whatever the vertex order.
			int iS12 = Math.Sign(dSqDist12);
			int iS23 = Math.Sign(dSqDist23);
			int iS31 = Math.Sign(dSqDist31);

			// Controlla se il punto è su uno dei bordi del triangolo
			if (iS12 == 0 && PointInSegment(p1, p2, pP))
				return true;
			if (iS23 == 0 && PointInSegment(p2, p3, pP))
				return true;
			if (iS31 == 0 && PointInSegment(p3, p1, pP))
				return true;

			// Segni uguali, il punto è interno al triangolo
			return (iS12 == iS23 && iS23 == iS31);
		}

		/// <summary>
		/// Calcola il rettangolo di inviluppo da una lista di punti
		/// </summary>
		/// <param name="vP">Array di punti da utilizzare</param>
		/// <returns>Rettangolo di inviluppo</returns>
		public static TRectangle CalcRectangle(TXYZPoint[] vP)
		{
			TRectangle rect;
			// An empty array yields a rectangle at the origin.
			if (vP.Length > 0)
			{
				rect.X1 = vP[0].X;
				rect.Y1 = vP[0].Y;
				rect.X2 = vP[0].X;
				rect.Y2 = vP[0].Y;
				for (int i = 1; i < vP.Length; i++)
				{
					rect.X1 = Math.Min(rect.X1, vP[i].X);
					rect.Y1 = Math.Min(rect.Y1, vP[i].Y);
					rect.X2 = Math.Max(rect.X2, vP[i].X);
					rect.Y2 = Math.Max(rect.Y2, vP[i].Y);
				}
			}
			else
			{
				rect.X1 = 0;
				rect.Y1 = 0;
				rect.X2 = 0;
				rect.Y2 = 0;
			}

			return rect;
		}

		/// <summary>
		/// Calcola il rettangolo di inviluppo da'due punti
		/// </summary>
		/// <param name="p1">Primo punto del rettangolo</param>
		/// <param name="p2">Secondo punto del rettangolo</param>
		/// <returns>Rettangolo</returns>
		public static TRectangle CalcRectangle(TXYZPoint p1, TXYZPoint p2)
		{
			TRectangle rect;
			rect.X1 = Math.Min(p1.X, p2.X);
			rect.Y1 = Math.Min(p1.Y, p2.Y);
			rect.X2 = Math.Max(p1.X, p2.X);
			rect.Y2 = Math.Max(p1.Y, p2.Y);

			return rect;
		}

		/// <summary>
		/// Aggiorna il rettangolo includendo il punto scelto (se necessario)
		/// </summary>
		/// <param name="rect">Rettangolo</param>
		/// <param name="pP">Punto con cui aggiornare</param>
		public static void UpdateRectangle(ref TRectangle rect, TXYZPoint pP)
		{
			rect.X1 = Math.Min(rect.X1, pP.X);
			rect.Y1 = Math.Min(rect.Y1, pP.Y);
			rect.X2 = Math.Max(rect.X2, pP.X);
			rect.Y2 = Math.Max(rect.Y2, pP.Y);
		}
		
		/// <summary>
		/// Aggiorna il rettangolo includendo il punto scelto (se necessario)
		/// </summary>
		/// <param name="rect">Rettangolo</param>
		/// <param name="dX">X del punto</param>
		/// <param name="dY">Y del punto</param>
		public static void UpdateRectangle(ref TRectangle rect, double dX, double dY)
		{
			rect.X1 = Math.Min(rect.X1, dX);
			rect.Y1 = Math.Min(rect.Y1, dY);
			rect.X2 = Math.Max(rect.X2, dX);
			rect.Y2 = Math.Max(rect.Y2, dY);
		}

		/// <summary>
		/// Effettua una interpolazione lineare
		/// </summary>
		/// <param name="dX1">Ingresso 1</param>
		/// <param name="dY1">Uscita 1</param>
		/// <param name="dX2">Ingresso 2</param>
		/// <param name="dY2">Uscita 2</param>
		/// <param name="dX">X con cui interpolare</param>
		/// <returns>Uscita</returns>
		public static double Interpolate(double dX1, double dY1, double dX2, double dY2, double dX)
		{
			double dY = dY1;
			double dDeltaX = dX2 - dX1;
			double dDeltaY = dY2 - dY1;
			double dDeltaXFix = dX - dX1;
			// When both X values are equal, the first output is returned unchanged.
			if (dDeltaX != 0)
				dY = dY1 + (dDeltaXFix * dDeltaY / dDeltaX);

			return dY;
		}

		/// <summary>
		/// Calcola la deviazione standard dei valori passati
		/// </summary>
		/// <param name="vValues">Valori</param>
		/// <returns>Deviazione standard</returns>
		public static double CalcStandardDeviation(System.Collections.Generic.List<double> vValues)
		{
			double dSum = 0;

			if (vValues.Count > 0)
			{
				// Calcola media
				double dMedium = 0;
				for (int i = 0; i < vValues.Count; i++)
					dMedium += vValues[i];
				dMedium /= vValues.Count;

				// Calcola devianza
				for (int i = 0; i < vValues.Count; i++)
					dSum += Math.Pow(vValues[i] - dMedium, 2);
				// This is the population deviation (dividing by n, not n − 1). An empty list
				// returns 0.
				dSum = Math.Sqrt(dSum / vValues.Count);
			}
			return dSum;
		}

		/// <summary>
		/// Calcola il piano passante per tre punti, riferito alla Z
		/// </summary>
		/// <param name="pP">Primo punto</param>
		/// <param name="pQ">Secondo punto</param>
		/// <param name="pR">Terzo punto</param>
		/// <param name="dParA">Parametro A del piano z = ax + by + c</param>
		/// <param name="dParB">Parametro B del piano z = ax + by + c</param>
		/// <param name="dParC">Parametro C del piano z = ax + by + c</param>
		/// <returns>Se il calcolo è stato eseguito</returns>
		public static bool CalcPlane(TXYZPoint pP, TXYZPoint pQ, TXYZPoint pR, out double dParA, out double dParB, out double dParC)
		{
			bool bCalc = false;
			// This is a Cramer's-rule solution for z = a·x + b·y + c. The denominator is twice the
			// signed XY area of the triangle, so it is zero when the points are collinear in plan.
			double dDen = pP.X * (pQ.Y - pR.Y) + pQ.X * (pR.Y - pP.Y) + pR.X * (pP.Y - pQ.Y);
			double dNumA = pP.Z.Value * (pQ.Y - pR.Y) + pQ.Z.Value * (pR.Y - pP.Y) + pR.Z.Value * (pP.Y - pQ.Y);
			double dNumB = pP.X * (pQ.Z.Value - pR.Z.Value) + pQ.X * (pR.Z.Value - pP.Z.Value) + pR.X * (pP.Z.Value - pQ.Z.Value);
			double dNumC = pP.X * (pQ.Y * pR.Z.Value - pR.Y * pQ.Z.Value) + pQ.X *
				(pR.Y * pP.Z.Value - pP.Y * pR.Z.Value) + pR.X * (pP.Y * pQ.Z.Value - pQ.Y * pP.Z.Value);
			if (dDen != 0)
			{
				dParA = dNumA / dDen;
				dParB = dNumB / dDen;
				dParC = dNumC / dDen;
				bCalc = true;
			}
			else
			{
				dParA = 0;
				dParB = 0;
				dParC = 0;
			}
			return bCalc;
		}
		
/// <summary>
		/// Calcola il piano passante per tre punti, riferito alla Z
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <param name="p3">Terzo punto</param>
		/// <param name="dParA">Parametro A del piano Ax + By + Cz + D = 0</param>
		/// <param name="dParB">Parametro B del piano Ax + By + Cz + D = 0</param>
		/// <param name="dParC">Parametro C del piano Ax + By + Cz + D = 0</param>
		/// <param name="dParD">Parametro D del piano Ax + By + Cz + D = 0</param>
		public static void CalcPlane(TXYZPoint p1, TXYZPoint p2, TXYZPoint p3, out double dParA, out double dParB, out double dParC, out double dParD)
		{
			// The components are those of the normal vector (cross product), and D places the
			// plane through the points. The plane is not normalised.
			dParA = p1.Y * (p2.Z.Value - p3.Z.Value) + p2.Y * (p3.Z.Value - p1.Z.Value) + p3.Y * (p1.Z.Value - p2.Z.Value);
			dParB = p1.Z.Value * (p2.X - p3.X) + p2.Z.Value * (p3.X - p1.X) + p3.Z.Value * (p1.X - p2.X);
			dParC = p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p1.Y - p2.Y);
			dParD = -(p1.X * (p2.Y * p3.Z.Value - p3.Y * p2.Z.Value) + p2.X * (p3.Y * p1.Z.Value - p1.Y * p3.Z.Value) +
					  p3.X * (p1.Y * p2.Z.Value - p2.Y * p1.Z.Value));
		}
		
/// <summary>
		/// Calcola la quota del punto appartente al piano
		/// </summary>
		/// <param name="dX">X del punto</param>
		/// <param name="dY">Y del punto</param>
		/// <param name="dParA">Parametro A del piano z = ax + by + c</param>
		/// <param name="dParB">Parametro B del piano z = ax + by + c</param>
		/// <param name="dParC">Parametro C del piano z = ax + by + c</param>
		/// <returns>Quota</returns>
		public static double CalcPlaneElevation(double dX, double dY, double dParA, double dParB, double dParC)
		{
			return dParA * dX + dParB * dY + dParC;
		}
		
/// <summary>
		/// Calcola la quota del punto appartente al piano
		/// </summary>
		/// <param name="dX">X del punto</param>
		/// <param name="dY">Y del punto</param>
		/// <param name="dParA">Parametro A del piano Ax + By + Cz + D = 0</param>
		/// <param name="dParB">Parametro B del piano Ax + By + Cz + D = 0</param>
		/// <param name="dParC">Parametro C del piano Ax + By + Cz + D = 0</param>
		/// <param name="dParD">Parametro D del piano Ax + By + Cz + D = 0</param>
		/// <returns>Quota</returns>
		public static double CalcPlaneElevation(double dX, double dY, double dParA, double dParB, double dParC, double dParD)
		{
			// A vertical plane (C near 0) has no single elevation, so 0 is returned.
			if (IsZero(dParC, 0.000000001) == false)
				return (-dParA * dX - dParB * dY - dParD) / dParC;
			return 0;
		}

		/// <summary>
		/// Calcola il terzo lato di un triangolo con il teorema del coseno
		/// </summary>
		/// <param name="dD1">Distanza 1</param>
		/// <param name="dD2">Distanza 2</param>
		/// <param name="dAng">Angolo opposto alla distanza da calcolare</param>
		/// <returns>Numero distanza calcolata</returns>
		public static double SolveTriangle(double dD1, double dD2, double dAng)
		{
			// This is the law of cosines. For example, sides 3 and 4 with a 90° angle give 5.
			double dDist = Math.Sqrt(dD1 * dD1 + dD2 * dD2 - 2 * dD1 * dD2 * Math.Cos(dAng));
			return dDist;
		}

		/// <summary>
		/// Calcola la superficie del triangolo nel piano (2 dimensioni)
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <param name="p3">Terzo punto</param>
		/// <returns>Area del triangolo</returns>
		public static double TriangleArea2D(TXYZPoint p1, TXYZPoint p2, TXYZPoint p3)
		{
			double dA = Distance2D(p1, p2);
			double dB = Distance2D(p2, p3);
			double dC = Distance2D(p3, p1);
			double dM = (dA + dB + dC) / 2;
			// Heron's formula. Rounding on degenerate triangles can make the product zero or
			// slightly negative, so 0 is returned in that case.
			double dArea = dM * (dM - dA) * (dM - dB) * (dM - dC);
			if (dArea > 0)
				return Math.Sqrt(dArea);
			return 0;
		}
		
/// <summary>
		/// Calcola la superficie del triangolo nello spazio (3 dimensioni)
		/// </summary>
		/// <param name="p1">Primo punto</param>
		/// <param name="p2">Secondo punto</param>
		/// <param name="p3">Terzo punto</param>
		/// <returns>Area del triangolo</returns>
		public static double TriangleArea3D(TXYZPoint p1, TXYZPoint p2, TXYZPoint p3)
		{
			double dAx = p2.X - p1.X;
			double dAy = p2.Y - p1.Y;
			double dAz = p2.Z.Value - p1.Z.Value;
			double dBx = p3.X - p1.X;
			double dBy = p3.Y - p1.Y;
			double dBz = p3.Z.Value - p1.Z.Value;
			double dAbx = dAy * dBz - dAz * dBy;
			double dAby = dAz * dBx - dAx * dBz;
			double dAbz = dAx * dBy - dAy * dBx;
			// This is the squared length of the cross product. Half its root is the area: for
			// example, (1,0,0) and (0,1,0) give 0.5.
			double dSum = dAbx * dAbx + dAby * dAby + dAbz * dAbz;
			if (dSum > 0)
				return 0.5 * Math.Sqrt(dSum);
			return dSum;
		}
		#endregion
	}
}
