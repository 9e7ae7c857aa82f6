/*
 * Orders survey measures for sorts that take a non-generic IComparer. GPS measures come before
 * every other kind. Two GPS or two TPS measures are ordered by base name, then station points
 * before other points, then names starting with PF, then point name. The comparer does not decide
 * which points are stations: it asks the OnIsStationPoint subscribers, so one must be attached
 * before any comparison of two same-kind measures with equal base names. Other or mixed kinds fall
 * back to point name alone.
 */
using LorleTor;
using System.Collections;
using ValbeRel.Document.Survey;

namespace ValbeRel.Document.Catasto
{
    /// <summary>
    /// Classe per determinare l'ordinamento delle misure
    /// </summary>
    public class TSortMeasuresClass : IComparer
    {
        #region . EVENTI .

        /// <summary>
        /// Asked with a point name, it answers whether that point is a station, so that station
        /// measurements sort first within a base.
        /// </summary>
        public delegate bool OnIsStationPointRequest(string sPoint);

        // Event Handler OnIsStationPoint
        OnIsStationPointRequest _OnIsStationPoint;

        // Definition of the event
        public event OnIsStationPointRequest OnIsStationPoint
        {
            // Subscription changes are serialized by locking on this instance; Compare reads the
            // backing field without taking that lock.
            add
            {
                lock (this)
                {
                    _OnIsStationPoint += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _OnIsStationPoint -= value;
                }       
            }
        }

        #endregion

        //--------------------------------------------------------------------------------
        #region . METODI .

        /// <summary>
        /// Confronto fra due misure
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            // Both arguments must be non-null Measure objects: a null argument or another type
            // throws here, before any ordering happens.
            bool bMeasureXIsGPS = (((Measure)x).MeasureType == MeasureType.MeasureGPS);
            bool bMeasureYIsGPS = (((Measure)y).MeasureType == MeasureType.MeasureGPS);
            bool bMeasureXIsTPS = (((Measure)x).MeasureType == MeasureType.MeasureTPS);
            bool bMeasureYIsTPS = (((Measure)y).MeasureType == MeasureType.MeasureTPS);
            // Confronta misure GPS o TPS
            if ((bMeasureXIsGPS && bMeasureYIsGPS) || (bMeasureXIsTPS && bMeasureYIsTPS))
            {
                string sBaseNameX, sBaseNameY, sPointNameX, sPointNameY;
                //
                if (bMeasureXIsGPS && bMeasureYIsGPS)
                {
                    // The casts rely on MeasureType matching the runtime class, so a measure whose
                    // type tag disagrees with its class throws InvalidCastException.
                    MeasureGPS measureGPS1, measureGPS2;
                    measureGPS1 = ((MeasureGPS)x);
                    measureGPS2 = ((MeasureGPS)y);
                    sBaseNameX = measureGPS1.BaseName;
                    sBaseNameY = measureGPS2.BaseName;
                    sPointNameX = measureGPS1.PointName;
                    sPointNameY = measureGPS2.PointName;
                }
                else
                {
                    MeasureTPS measureTPS1, measureTPS2;
                    measureTPS1 = ((MeasureTPS)x);
                    measureTPS2 = ((MeasureTPS)y);
                    sBaseNameX = measureTPS1.BaseName;
                    sBaseNameY = measureTPS2.BaseName;
                    sPointNameX = measureTPS1.PointName;
                    sPointNameY = measureTPS2.PointName;
                }
                // Confronta le stazioni
                int StationCompare = sBaseNameX.CompareTo(sBaseNameY);
                // Base name is the primary key: different bases return at once, and only within
                // one base do the point names decide.
                if (StationCompare == 0 )
                {
                    // sono i punti stazione?
                    bool bPointXIsStation = _OnIsStationPoint(sPointNameX);
                    // The delegate is invoked with no null check, so this throws if nobody
                    // subscribed; with several subscribers only the last one's return value
                    // counts.
                    bool bPointYIsStation = _OnIsStationPoint(sPointNameY);
                    // sono delle misure di stazione
                    if (bPointXIsStation && bPointYIsStation)
                    {
                        // Two station points sort by name, with the sign of CompareTo folded to
                        // -1, 0 or 1.
                        int StationPointCompare = sPointNameX.CompareTo(sPointNameY);
                        if (StationPointCompare < 0)
                            return -1;
                        else if (StationPointCompare > 0)
                            return 1;
                        else
                            return 0;
                    }
                    else if (bPointXIsStation && !bPointYIsStation)
                        return -1;
                    else if (!bPointXIsStation && bPointYIsStation)
                        return 1;
                    // Non sono delle misure di stazione
                    else
                    {
                        // verifica se sono due punti presi con una tecnica free
                        bool bIsPXPF = IsPFPoint(sPointNameX);
                        // Among non-station points, names accepted by IsPFPoint go first. For
                        // example, with the same base, 'S1' (reported as a station), '10' and
                        // 'PF3' sort as S1, PF3, 10.
                        bool bIsPYPF = IsPFPoint(sPointNameY);
                        // sono due punti liberi
                        if ((bIsPXPF && bIsPYPF) || (!bIsPXPF && !bIsPYPF))
                        {
                            // Both PF or both not PF: plain name order decides.
                            int PointCompare = sPointNameX.CompareTo(sPointNameY);
                            if (PointCompare < 0)
                                return -1;
                            else if (PointCompare > 0)
                                return 1;
                            else
                                return 0;
                        }
                        else if (bIsPXPF && !bIsPYPF)
                            return -1;
                        else if (!bIsPXPF && bIsPYPF)
                            return 1;
                        // altra tipologia di misure
                        else 
                            return 0;
                    }
                }
                else if (StationCompare < 0)
                    return -1;
                else if (StationCompare > 0)
                    return 1;

            }
            else if (bMeasureXIsGPS && !bMeasureYIsGPS)
                return -1;
            else if (!bMeasureXIsGPS && bMeasureYIsGPS)
                return 1;
            // Diverse
            string sPointX, sPointY;
            // Reached only when neither measure is GPS and the pair is not two TPS measures: mixed
            // kinds, or two distance-distance, align-offset, note or unknown measures. These are
            // ordered by point name only, ignoring the base.
            if (((Measure)x).MeasureType == MeasureType.MeasureTPS)
            {
                MeasureTPS mtpX = (MeasureTPS)x;
                sPointX = mtpX.PointName;
            }
            else if (((Measure)x).MeasureType == MeasureType.MeasureGPSDistDist)
            {
                MeasureGPSDistDist mgpsddX = (MeasureGPSDistDist)x;
                sPointX = mgpsddX.PointName;
            }
            else if (((Measure)x).MeasureType == MeasureType.MeasureGPSAlignOff)
            {
                MeasureGPSAlignOffset mgpsaX = (MeasureGPSAlignOffset)x;
                sPointX = mgpsaX.PointName;
            }
            else
            {
                // Kinds with no point name, such as notes, use an empty name, which sorts before
                // any non-empty name.
                sPointX = "";
            }
            //
            if (((Measure)y).MeasureType == MeasureType.MeasureTPS)
            {
                MeasureTPS mtpY = (MeasureTPS)y;
                sPointY = mtpY.PointName;
            }
            else if (((Measure)y).MeasureType == MeasureType.MeasureGPSDistDist)
            {
                MeasureGPSDistDist mgpsddY = (MeasureGPSDistDist)y;
                sPointY = mgpsddY.PointName;
            }
            else if(((Measure)y).MeasureType == MeasureType.MeasureGPSAlignOff)
            {
                MeasureGPSAlignOffset mgpsaY = (MeasureGPSAlignOffset)y;
                sPointY = mgpsaY.PointName;
            }
            else
            {
                sPointY = "";
            }
            // string.CompareTo uses the current culture, so the order of names can change with the
            // culture settings.
            int NoneCompare = sPointX.CompareTo(sPointY);
            if (NoneCompare < 0)
                return -1;
            else if (NoneCompare > 0)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Verifica se è un punto free
        /// </summary>
        /// <param name="sPoint"></param>
        /// <returns></returns>
        private bool IsPFPoint(string sPoint)
        { 
            // Uppercasing makes the prefix check case-insensitive.
            sPoint = sPoint.ToUpper();
            // More than two characters are required, so 'PF' alone is not a PF point while 'PF1'
            // and 'pf12' are.
            if (sPoint.Length > 2)
            {
                if (sPoint[0] == 'P')
                {
                    if (sPoint[1] == 'F')
                        return true;
                }    
            }
            return false;
        }

        #endregion
    }
}
