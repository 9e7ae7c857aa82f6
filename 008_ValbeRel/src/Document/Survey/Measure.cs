using System;
using System.ComponentModel;

using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Base of every entry of the survey's measure list (GPS, GPS dist-dist, GPS align-offset, TPS
    /// and notes). A measure is a drawing entity and a row of the measures grid at the same time:
    /// the grid binds to the properties below by name and follows PropertyChanged.
    /// </summary>
    public abstract class Measure : vdShape, INotifyPropertyChanged
    {
        #region Fields
        protected SurveyDocument m_docSurvey;

        private DateTime m_RecordDateTime;
        private uint m_IDSubproject;

        private string m_BaseName = "";
        private string m_PointName = "";
        private string m_PointCode = "";
        private string m_PointDesc = "";
        private LorleTor.TXYZPoint m_PointPos;
        private float m_InstrumentBaseHeight = 0;
        private float m_PrismRoverHeight = 0;

        private int m_iUpdateCount = 0;
        private bool m_bChangedInUpdate = false;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Constructor
        public Measure()
            : base()
        {
            m_docSurvey = null;
            m_IDSubproject = 0;
            // Stored in UTC; the editor shows it in local time.
            m_RecordDateTime = DateTime.UtcNow;
            m_PointPos.Reset();
        }

        /// <summary>
        /// The survey is attached before the document defaults are taken, because the subclasses
        /// pick the measures layer from its settings.
        /// </summary>
        public Measure(vdDocument Doc, SurveyDocument docSurvey)
            : this()
        {
            if (docSurvey != null)
            {
                m_docSurvey = docSurvey;
                m_IDSubproject = docSurvey.ID;
            }
            SetUnRegisterDocument(Doc);
            setDocumentDefaults();
        }
        #endregion

        #region Abstract and virtual properties
        public abstract MeasureType MeasureType { get; }

        /// <summary>
        /// Text summary of the measured values (the note text for notes).
        /// </summary>
        public abstract string Data { get; }

        public virtual string BaseName
        {
            get { return m_BaseName; }
            set
            {
                if (value != m_BaseName)
                {
                    AddHistory("BaseName", value);
                    m_BaseName = value;
                    OnPropertyChanged("BaseName");
                }
            }
        }

        public virtual string PointName
        {
            get { return m_PointName; }
            set
            {
                if (value != m_PointName)
                {
                    AddHistory("PointName", value);
                    m_PointName = value;
                    OnPropertyChanged("PointName");
                }
            }
        }

        public virtual string PointCode
        {
            get { return m_PointCode; }
            set
            {
                if (value != m_PointCode)
                {
                    AddHistory("PointCode", value);
                    m_PointCode = value;
                    OnPropertyChanged("PointCode");
                }
            }
        }

        public virtual string PointDesc
        {
            get { return m_PointDesc; }
            set
            {
                if (value != m_PointDesc)
                {
                    AddHistory("PointDesc", value);
                    m_PointDesc = value;
                    OnPropertyChanged("PointDesc");
                }
            }
        }

        public virtual LorleTor.TXYZPoint PointPos
        {
            get { return m_PointPos; }
            set
            {
                AddHistory("PointPos", value);
                m_PointPos = value;
                OnPropertyChanged("PointPos");
            }
        }

        public virtual float InstrumentBaseHeight
        {
            get { return m_InstrumentBaseHeight; }
            set
            {
                if (m_InstrumentBaseHeight != value)
                {
                    AddHistory("InstrumentBaseHeight", value);
                    m_InstrumentBaseHeight = value;
                    OnPropertyChanged("InstrumentBaseHeight");
                }
            }
        }

        public virtual float PrismRoverHeight
        {
            get { return m_PrismRoverHeight; }
            set
            {
                if (m_PrismRoverHeight != value)
                {
                    AddHistory("PrismRoverHeight", value);
                    m_PrismRoverHeight = value;
                    OnPropertyChanged("PrismRoverHeight");
                }
            }
        }

        /// <summary>
        /// Photo and audio files belong to the measured point; a measure without one has none.
        /// </summary>
        public virtual bool PhotoExists
        {
            get { return false; }
        }

        public virtual bool AudioExists
        {
            get { return false; }
        }

        /// <summary>
        /// Image key of the measure type.
        /// </summary>
        public virtual string MeasureTypeImg
        {
            get { return MeasureType.ToString(); }
        }

        /// <summary>
        /// GPS summaries; measures without GPS data have none.
        /// </summary>
        public virtual string GPSSatellite
        {
            get { return ""; }
        }

        public virtual string GPSQuality
        {
            get { return ""; }
        }

        public virtual string GPSDOP
        {
            get { return ""; }
        }

        public virtual string GPSCovariance
        {
            get { return ""; }
        }
        #endregion

        #region Properties
        public SurveyDocument SurveyDocument
        {
            get { return m_docSurvey; }
            set { m_docSurvey = value; }
        }

        public DateTime RecordDateTime
        {
            get { return m_RecordDateTime; }
            set
            {
                if (m_RecordDateTime != value)
                {
                    AddHistory("RecordDateTime", value);
                    m_RecordDateTime = value;
                    OnPropertyChanged("RecordDateTime");
                    OnPropertyChanged("Date");
                }
            }
        }

        public uint IDSubproject
        {
            get { return m_IDSubproject; }
            set { m_IDSubproject = value; }
        }

        /// <summary>
        /// Image files of the measured point, found by its name among the survey's points.
        /// </summary>
        public string[] MeasureImages
        {
            get
            {
                TopoPoint point;
                if (m_docSurvey != null && m_docSurvey.FindPointByName(PointName, true, false, out point))
                    return point.PointImages;
                return new string[0];
            }
        }
        #endregion

        #region Measures grid columns
        /// <summary>
        /// Record time as the grid shows and edits it: local time, stored in UTC.
        /// </summary>
        public DateTime Date
        {
            get { return RecordDateTime.ToLocalTime(); }
            set { RecordDateTime = value.ToUniversalTime(); }
        }

        public string Name
        {
            get { return PointName; }
            set { PointName = value; }
        }

        public double AntennaHeight
        {
            get { return PrismRoverHeight; }
            set { PrismRoverHeight = (float)value; }
        }

        public double FieldHeight
        {
            get { return InstrumentBaseHeight; }
            set { InstrumentBaseHeight = (float)value; }
        }

        public string PointNote
        {
            get { return Data; }
        }

        public double Elevation
        {
            get { return PointPos.Z.Value; }
        }
        #endregion

        #region Change notification
        /// <summary>
        /// Between BeginUpdate and EndUpdate the notifications are held back.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (m_iUpdateCount > 0)
            {
                m_bChangedInUpdate = true;
                return;
            }
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void BeginUpdate()
        {
            ++m_iUpdateCount;
        }

        /// <summary>
        /// Closes a BeginUpdate. When the outermost one closes and bNotify is true, the changes
        /// made in between are reported once, as a change of every property.
        /// </summary>
        public void EndUpdate(bool bNotify)
        {
            if (m_iUpdateCount > 0)
                --m_iUpdateCount;
            if (m_iUpdateCount == 0)
            {
                bool bChanged = m_bChangedInUpdate;
                m_bChangedInUpdate = false;
                if (bNotify && bChanged)
                    OnPropertyChanged("");
            }
        }
        #endregion

        #region vdShape overrides
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);

            Measure from = _from as Measure;
            if (from == null)
                return;
            IDSubproject = from.IDSubproject;
            RecordDateTime = from.RecordDateTime;
        }

        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(IDSubproject, "IDSubproject");
            serializer.Serialize(RecordDateTime.Ticks, "RecordDateTime");
        }

        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;
            if (fieldname == "IDSubproject")
                IDSubproject = (uint)value;
            else if (fieldname == "RecordDateTime")
                RecordDateTime = new DateTime((long)value);
            else
                return false;
            return true;
        }
        #endregion
    }
}
