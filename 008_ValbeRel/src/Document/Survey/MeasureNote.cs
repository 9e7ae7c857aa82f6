/*
 * Adds a note measure that carries a note type, the note text and a sketch path. It writes these
 * three fields after the base measure fields and reads them back by field name. It also provides a
 * comparer that orders measures newest first.
 */
using System;
using System.Collections.Generic;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;
using VectorDraw.Generics;
using VectorDraw.Geometry;

namespace ValbeRel.Document.Survey
{
    public class MeasureNote : Measure
    {
        #region Fields
        public MeasureNoteType NoteType;
        public String   Note;
        public String   PathSketch;	
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public MeasureNote()
            : base()
        {
            Reset();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Doc">vdDocument</param>
        public MeasureNote(vdDocument Doc, SurveyDocument docSurvey)
            : base(Doc, docSurvey)
        {
            Reset();
        }

        /// <summary>
        /// Shared by both constructors, so a new note starts as ntSimple with empty rather than
        /// null strings.
        /// </summary>
        private void Reset()
        {
            NoteType = MeasureNoteType.ntSimple;
            Note = "";
            PathSketch = "";
        }
        #endregion

        /// <summary>
        /// Returns the note text as the measure's Data.
        /// </summary>
        public override string Data
        {
            get
            {
                return Note;
            }
        }

        public override MeasureType MeasureType
        {
            get { return MeasureType.Note; }
        }

        /// <summary>
        /// Writes the base fields first, then the three note fields under the names DeSerialize
        /// checks.
        /// </summary>
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(NoteType, "NoteType");
            serializer.Serialize(Note, "Note");
            serializer.Serialize(PathSketch, "PathSketch");
        }

        /// <summary>
        /// The base class gets the first chance to claim each field. The three note values are cast
        /// directly, so a value of another type throws, and any other field name returns false.
        /// </summary>
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;
            if (fieldname == "NoteType")
                NoteType = (MeasureNoteType)value;
            else if (fieldname == "Note")
                Note = (string)value;
            else if (fieldname == "PathSketch")
                PathSketch = (string)value;
            else
                return false;
            return true;
        }
    }

    #region Classes
    /// <summary>
    /// Compare measures by date.
    /// </summary>
    public class MeasureSortClassByDate : IComparer<Measure>
    {
        public MeasureSortClassByDate()
        {
            
        }

        /// <summary>
        /// Sorts by RecordDateTime descending: a later x returns −1 and sorts first, so records at
        /// 10:00 and 11:00 come out as 11:00 then 10:00, and equal times return 0.
        /// </summary>
        int IComparer<Measure>.Compare(Measure x, Measure y)
        {
            Measure mX = (Measure)x;
            Measure mY = (Measure)y;

            if (mX.RecordDateTime < mY.RecordDateTime) 
                return 1;
            else
                if (mX.RecordDateTime > mY.RecordDateTime) 
                    return -1;
                else
                    return 0;
        }
    }
    #endregion
}
