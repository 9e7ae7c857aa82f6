/*
 * Two comparers for sorting TopoPoint collections. TopoPointsSortClass orders by origin x, then y,
 * and then z, but z counts only when both points have elevation. TopoPointsSortClassByHandle
 * orders by ascending Handle.Id. Both return 0 on ties, so under List<T>.Sort, which is unstable,
 * tied points keep no guaranteed order.
 */
#region Using


using System.Collections.Generic;
using MultiLang;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Professional.ElementaryClasses;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Render;
using VectorDraw.Professional.Constants;
#endregion

namespace ValbeRel.Document.Survey
{
	/// <summary>
    /// Summary description for TopoPointsSortClass.
	/// </summary>    
    public class TopoPointsSortClass : IComparer<TopoPoint>
    {
		public TopoPointsSortClass()
		{
		}

        #region IComparer<TopoPoint> Membri di


        /// <summary>
        /// x decides first, so (1, 9) sorts before (2, 0). Two points with equal x and y compare as
        /// equal whenever either lacks elevation, whatever their z values.
        /// </summary>
        int IComparer<TopoPoint>.Compare(TopoPoint x, TopoPoint y)
        {
            TopoPoint pPoint1 = (TopoPoint)x;
            TopoPoint pPoint2 = (TopoPoint)y;
            //Caso base
            if (pPoint1.Origin.x < pPoint2.Origin.x) return -1;
            if (pPoint1.Origin.x > pPoint2.Origin.x) return 1;

            //2° caso
            if (pPoint1.Origin.y < pPoint2.Origin.y) return -1;
            if (pPoint1.Origin.y > pPoint2.Origin.y) return 1;

            //3° caso
            if ((pPoint1.HasPointElevation) && (pPoint2.HasPointElevation))
            {
                if (pPoint1.Origin.z < pPoint2.Origin.z) return -1;
                if (pPoint1.Origin.z > pPoint2.Origin.z) return 1;
            }
            else
            {
                return 0;
            }

            // Reached only when both points have elevation and their z values are equal.
            return 0;
        }

        #endregion
    }
}


namespace ValbeRel.Document.Survey
{
    public class TopoPointsSortClassByHandle : IComparer<TopoPoint>
    {
        public TopoPointsSortClassByHandle()
        {
        }

        #region IComparer<TopoPoint> Membri di

        int IComparer<TopoPoint>.Compare(TopoPoint x, TopoPoint y)
        {
            TopoPoint pPoint1 = x;
            TopoPoint pPoint2 = y;

            // Equal ids fall through to 0, which happens for instance when a point is compared
            // with itself.
            if (pPoint1.Handle.Id < pPoint2.Handle.Id) return -1;
            if (pPoint1.Handle.Id > pPoint2.Handle.Id) return 1;
            return 0;
        }

        #endregion
    }
}
