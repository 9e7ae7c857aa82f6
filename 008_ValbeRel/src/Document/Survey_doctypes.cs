/*
 * Binary headers for the document database: a file header with identifying text, a format version
 * and an entity ID counter, a fixed-size record header and a fixed-size string header. Each class
 * writes its fields in the same order and widths that its Read uses, so the two methods must
 * change together. Read takes fields from the Database's current position and does not seek, so
 * the caller positions the stream first. Only the file header adds or edits its own record through
 * Database; the other two just read or write their fields.
 */
using System.Linq;

namespace ValbeRel.Document
{
    //File MUST NOT change size. It's bytes must match those specified in the data format file.
    //Any change to the data format must be reflected with a new Header.iVersion value.
    public class TFileHeaderClass
    {
        internal Database db;
        /// <summary>
        /// A value of -1 after Reset means the header has not been stored yet, so Write appends a
        /// new record instead of editing one.
        /// </summary>
        long iRecordPos;

        public ushort iDBVersion;
        string sHeader;
        public uint iIDEntities;
        public TFileHeaderClass(Database database, ushort iVersion)
        {
            db = database;
            iDBVersion = iVersion;
            Reset();
        }
        private static string FILE_HEADER_TEXT = "VALBEREL_DOCUMENT_FILE" + '\0';
        public void Reset()
        {
            iRecordPos = -1;
            sHeader = FILE_HEADER_TEXT;
            // Reset leaves iDBVersion alone, so the version passed to the constructor survives the
            // reset.
            iIDEntities = 0;
        }
        public void Read(long iPos)
        {
            // iPos is only remembered for a later Write; the fields themselves come from wherever
            // the database currently stands.
            iRecordPos = iPos;
            sHeader = db.ReadString();
            iDBVersion = db.ReadUInt16();
            iIDEntities = db.ReadUInt32();
        }
        public void Write()
        {
            // Example: a fresh header has iRecordPos -1, so the first Write appends a FILEHEADER
            // record and keeps the returned position; every later Write edits that position.
            if (iRecordPos < 0)
                iRecordPos = db.Append(TRecordHeaderClass.RECORD_TYPE_FILEHEADER, 0, 0);
            else
                db.Edit(iRecordPos);
            db.WriteString(sHeader);
            db.WriteUInt16(iDBVersion);
            db.WriteUInt32(iIDEntities);
            db.Post();
        }
        public bool IsValid()
        {
            // The constant includes its trailing '\0', so a header string read without that
            // terminator fails this comparison.
            return (sHeader == FILE_HEADER_TEXT);
        }
    }

    public class TRecordHeaderClass
    {
        /// <summary>
        /// 13 matches the fields Write emits, 2 + 4 + 2 + 1 + 4 bytes for the Int16 type, UInt32
        /// size, UInt16 version, Boolean flag and UInt32 sub-project ID, when the Boolean takes one
        /// byte.
        /// </summary>
        const short iHeaderLength = 13;
        Database m_db;
        long iRecordPos;
        short iRecordType;
        uint  iRecordSize;
        ushort iRecordVersion;
        bool bDeleted;
        uint iSubProjectID;

        public TRecordHeaderClass(Database database)
        {
            m_db = database;
            Reset();
        }
        /// <summary>
        /// Negative type codes mark the three header kinds; Reset starts a record header as type
        /// -1.
        /// </summary>
        public static short RECORD_TYPE_RECORDHEADER = -1;
        public static short RECORD_TYPE_STRINGHEADER = -2;
        public static short RECORD_TYPE_FILEHEADER = -3;
        public void Reset()
        {
            iRecordPos = 0;
            iRecordType = RECORD_TYPE_RECORDHEADER;
            iRecordSize = 0;
            iRecordVersion = 0;
            bDeleted = false;
            iSubProjectID = 0;
        }
        public long Position
        {
            get
            {
                return iRecordPos;
            }
            set
            {
                iRecordPos = value;
            }
        }
        public short HeaderLength
        {
            get
            {
                return iHeaderLength;
            }
        }
        public uint RecordSize
        {
            get
            {
                return iRecordSize;
            }
            set
            {
                iRecordSize = value;
            }
        }
        public short RecordType
        {
            get
            {
                return iRecordType;
            }
            set
            {
                iRecordType = value;
            }
        }
        public ushort RecordVersion
        {
            get
            {
                return iRecordVersion;
            }
            set
            {
                iRecordVersion = value;
            }
        }
        public uint SubProjectID
        {
            get
            {
                return iSubProjectID;
            }
            set
            {
                iSubProjectID = value;
            }
        }
        public bool Deleted
        {
            get
            {
                return bDeleted;
            }
            set
            {
                bDeleted = value;
            }
        }

        public void Read()
        {
            // The position is captured before the reads, so it points at the start of the header
            // rather than past its fields.
            iRecordPos = m_db.Position;
            iRecordType = m_db.ReadInt16();
            iRecordSize = m_db.ReadUInt32();
            iRecordVersion = m_db.ReadUInt16();
            bDeleted = m_db.ReadBoolean();
            iSubProjectID = m_db.ReadUInt32();
        }
        public void Write()
        {
            // Position is not part of the written bytes; Read recovers it from where the header
            // sits in the stream.
            m_db.WriteInt16(iRecordType);
            m_db.WriteUInt32(iRecordSize);
            m_db.WriteUInt16(iRecordVersion);
            m_db.WriteBoolean(bDeleted);
            m_db.WriteUInt32(iSubProjectID);
        }
    }
    public class TStringHeaderClass
    {
        /// <summary>
        /// 10 bytes: 2 for the UInt16 length plus 8 for the Int64 pointer that Write emits.
        /// </summary>
        const short iRecordLength = 10;
        Database m_db;
        ushort iStringLength;
        long pStringPointer;
        long iRecordPos;


        public TStringHeaderClass(Database database)
        {
            m_db = database;
            Reset();
        }
        public void Reset()
        {
            iStringLength = 0;
            pStringPointer = -1;
            iRecordPos = 0;
        }
        public ushort StringLength
        {
            get
            {
                return iStringLength;
            }
            set
            {
                iStringLength = value;
            }
        }
        public long StringPointer
        {
            get
            {
                return pStringPointer;
            }
            set
            {
                pStringPointer = value;
            }
        }
        public void Read()
        {
            iRecordPos = m_db.Position;
            iStringLength = m_db.ReadUInt16();
            pStringPointer = m_db.ReadInt64();
        }
        public long Position
        {
            get
            {
                return iRecordPos;
            }
            set
            {
                iRecordPos = value;
            }
        }
        public short RecordLength
        {
            get
            {
                return iRecordLength;
            }
        }
        public void Write()
        {
            m_db.WriteUInt16(iStringLength);
            m_db.WriteInt64(pStringPointer);
        }
    }
    
}
