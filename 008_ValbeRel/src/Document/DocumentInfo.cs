/*
 * Holds document-wide state: an entity ID counter, the active survey and drawing indexes, the
 * current point, reference point and parcel names, and a description. This state is written to and
 * read back from the Database given to the constructor. Save appends a record, writes the fields
 * in a fixed order and then posts it. Read expects the database to be positioned at such a record
 * and reads the same order back. GetNextID hands out IDs from the counter, which Read restores.
 */
#region Using


using System;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Serialize;
#endregion

namespace ValbeRel.Document
{
    /// <summary>
    /// Summary description for DocumentInfo.
    /// </summary>    
    public class DocumentInfo
    {
        #region Variables
        /// <summary>
        /// Shared by Read and Save, which both read or write values one after another on it.
        /// </summary>
        Database m_dbDatabase;
        public UInt32 m_iIDEntities;
        public int ActiveSurveyIndex;
        public int ActiveDrawingIndex;
        public string CurrentPointName;
        public string CurrentRefPointName;
        public string CurrentParcelName;
        public string DocumentDescription;
        #endregion

        #region Constructor
        public DocumentInfo(Database db)
		{
            m_dbDatabase = db;
            m_iIDEntities = 0;
            // -1 is the starting value for both indexes, before any survey or drawing index is
            // assigned.
            ActiveDrawingIndex = -1;
            ActiveSurveyIndex = -1;
            CurrentPointName = "";
            CurrentRefPointName = "";
            CurrentParcelName = "";
            DocumentDescription = "";
        }
        #endregion

        #region Save and Read

        /// <summary>
        /// The order must match Save exactly. The description comes before the reference point and
        /// parcel names, not in declaration order.
        /// </summary>
        public void Read()
        {
            this.m_iIDEntities = m_dbDatabase.ReadUInt32();
            this.ActiveSurveyIndex = m_dbDatabase.ReadInt32();
            this.ActiveDrawingIndex = m_dbDatabase.ReadInt32();
            this.CurrentPointName = m_dbDatabase.ReadString();
            this.DocumentDescription = m_dbDatabase.ReadString();
            this.CurrentRefPointName = m_dbDatabase.ReadString();
            this.CurrentParcelName = m_dbDatabase.ReadString();
        }

        public void Save()
        {
            long pcode;
            // Append opens a new record before the writes, and the returned code is not used. Post
            // after the last write ends the record.
            pcode = m_dbDatabase.Append(100, 1, 0);

            m_dbDatabase.WriteUInt32(this.m_iIDEntities);
            m_dbDatabase.WriteInt32(this.ActiveSurveyIndex);
            m_dbDatabase.WriteInt32(this.ActiveDrawingIndex);
            m_dbDatabase.WriteString(this.CurrentPointName);
            m_dbDatabase.WriteString(this.DocumentDescription);
            m_dbDatabase.WriteString(this.CurrentRefPointName);
            m_dbDatabase.WriteString(this.CurrentParcelName);

            m_dbDatabase.Post();
        }
        #endregion

        /// <summary>
        /// Increments before returning, so a fresh instance yields 1, 2, 3 and so on. After Read,
        /// numbering continues from the saved counter.
        /// </summary>
        public UInt32 GetNextID()
        {
            m_iIDEntities++;
            return m_iIDEntities;
        }
    }
}
