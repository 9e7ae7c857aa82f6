/*
 * Stores typed records in one binary file, which has a file header record at its start, through a
 * single FileStream shared by a BinaryReader and a BinaryWriter. Append or Edit moves the state
 * out of browse, the typed Write methods emit field values at the shared stream position, and Post
 * rewrites the record header and returns to browse. FirstRecord and NextRecord walk records by
 * their stored RecordSize, skipping deleted records and string records. Fields must be read in the
 * same order and with the same sizes in which they were written, because every call continues from
 * the current stream position.
 */
using System;
using System.IO;
using LorleTor;

namespace ValbeRel.Document
{
	public class Database : IDisposable
	{
		private TFileHeaderClass fileHeader;

		/// <summary>
		/// Header of the record currently being browsed, appended or edited; its Position and
		/// RecordSize drive navigation and Post.
		/// </summary>
		private TRecordHeaderClass recHeader;

		/// <summary>
		/// Header and string header of a relocated string record, used when an edited string no
		/// longer fits its inline slot.
		/// </summary>
		private TRecordHeaderClass recHeaderString;

		private TStringHeaderClass strHeader;

		private TStringHeaderClass strHeader2;

		private FileStream fsFileStream;

		private BinaryWriter bwWriter;

		private BinaryReader brReader;

		/// <summary>
		/// Scratch stream that CalcStringLength uses to measure a string's encoded size before
		/// writing it to the file.
		/// </summary>
		private MemoryStream msStringMemStream;

		private BinaryWriter bwStringWriter;

		private long iFileLength;

		private bool bHardFlush;

		private bool bOpen;

		private bool m_disposed;

		private string sFileName;

		private TDatabaseStatus dbState;

		public ushort DBVersion
		{
			get
			{
				return this.fileHeader.iDBVersion;
			}
		}

		public string CurrentFileName
		{
			get
			{
				return this.sFileName;
			}
		}

		public bool HardFlushEnabled
		{
			get
			{
				return this.bHardFlush;
			}
			set
			{
				this.bHardFlush = value;
				// Turning the flag on takes effect at once, because HardFlush reopens the file if
				// one is open.
				this.HardFlush();
			}
		}


		public Database(ushort iDBVersion)
		{
			this.fileHeader = new TFileHeaderClass(this, iDBVersion);
			this.recHeader = new TRecordHeaderClass(this);
			this.recHeaderString = new TRecordHeaderClass(this);
			this.strHeader = new TStringHeaderClass(this);
			this.strHeader2 = new TStringHeaderClass(this);
			this.fsFileStream = null;
			this.bwWriter = null;
			this.brReader = null;
			this.msStringMemStream = null;
			this.bwStringWriter = null;
			this.iFileLength = (long)0;
			this.bHardFlush = false;
			this.sFileName = "";
			this.bOpen = false;
			this.dbState = TDatabaseStatus.dbsBrowse;
		}

		/// <summary>
		/// Leaves the stream at the end of the file, so callers must seek back to the inline
		/// header. RecordSize covers the record header, the string header and the iByteSize bytes
		/// of text. The returned record start is stored as the StringPointer of the inline string
		/// header.
		/// </summary>
		private long AppendNewString(string sValue, int iByteSize)
		{
			this.SeekPosition((long)0, SeekOrigin.End);
			this.recHeaderString.Reset();
			this.recHeaderString.Position = this.Position;
			this.recHeaderString.RecordType = TRecordHeaderClass.RECORD_TYPE_STRINGHEADER;
			this.recHeaderString.RecordSize = (uint)(this.recHeaderString.HeaderLength + this.strHeader2.RecordLength + iByteSize);
			this.recHeaderString.Write();
			this.strHeader2.Reset();
			this.strHeader2.Position = this.Position;
			this.strHeader2.StringLength = (ushort)iByteSize;
			// A pointer of -1 means the text follows this header directly.
			this.strHeader2.StringPointer = (long)-1;
			this.strHeader2.Write();
			this.bwWriter.Write(sValue);
			return this.recHeaderString.Position;
		}

		private void AppendString(string sValue)
		{
			// Writes an inline string header followed by the text. StringLength is the encoded
			// size including the BinaryWriter length prefix, so ReadString can skip the whole
			// slot.
			int iLength = (int)this.CalcStringLength(sValue);
			this.strHeader.Reset();
			this.strHeader.Position = this.Position;
			this.strHeader.StringLength = (ushort)iLength;
			this.strHeader.StringPointer = (long)-1;
			this.strHeader.Write();
			this.bwWriter.Write(sValue);
			this.UpdateRecordSize(iLength);
		}

		public bool ReadBoolean()
		{
			return this.brReader.ReadBoolean();
		}

		public int ReadInt32()
		{
			return this.brReader.ReadInt32();
		}

		public long ReadInt64()
		{
			return this.brReader.ReadInt64();
		}

		public MemoryStream ReadStream()
		{
			// The 8-byte length prefix written by WriteStream, checked against the bytes left in
			// the file before it is used as an array size.
			long iStoredLength = this.ReadInt64();
			if (iStoredLength < (long)0 || iStoredLength > this.fsFileStream.Length - this.fsFileStream.Position)
			{
				throw new InvalidDataException("Stream length exceeds the remaining file data.");
			}
			int iLength = (int)iStoredLength;
			byte[] bytes = new byte[iLength];
			this.brReader.Read(bytes, 0, iLength);
			return new MemoryStream(bytes);
		}

		public double ReadDouble()
		{
			return this.brReader.ReadDouble();
		}

		public float ReadFloat()
		{
			return this.brReader.ReadSingle();
		}

		public short ReadInt16()
		{
			return this.brReader.ReadInt16();
		}

		public TGPSPosition ReadGPSPosition()
		{
			TGPSPosition position;
			// Read order Latitude, Longitude, Height matches WriteGPSPosition.
			position.Latitude = this.brReader.ReadDouble();
			position.Longitude = this.brReader.ReadDouble();
			position.Height = this.brReader.ReadDouble();
			return position;
		}

		public string ReadString()
		{
			string str = "";
			this.strHeader.Read();
			// A pointer of 0 returns an empty string and leaves the stream just after the header.
			// A pointer of -1 reads inline text, and a positive pointer jumps to a relocated
			// string record.
			if (this.strHeader.StringPointer != (long)0)
			{
				if (this.strHeader.StringPointer == (long)-1)
				{
					str = this.brReader.ReadString();
				}
				else
				{
					if (this.strHeader.StringPointer > (long)0)
					{
						this.SeekPosition(this.strHeader.StringPointer, SeekOrigin.Begin);
						this.recHeaderString.Read();
						this.strHeader2.Read();
						str = this.brReader.ReadString();
					}
				}
				// Returns to just past the inline slot whether or not the text lived elsewhere.
				// For example, a header at 100 with StringLength 6 puts the next field at 106 +
				// RecordLength.
				this.SeekPosition(this.strHeader.Position + (long)this.strHeader.RecordLength + (long)this.strHeader.StringLength, SeekOrigin.Begin);
			}
			return str;
		}

		public TDouble ReadTDouble()
		{
			return new TDouble()
			{
				Value = this.brReader.ReadDouble(),
				IsValue = this.brReader.ReadBoolean()
			};
		}

		public ushort ReadUInt16()
		{
			return this.brReader.ReadUInt16();
		}

		public uint ReadUInt32()
		{
			return this.brReader.ReadUInt32();
		}

		public TXYZPoint ReadXYZPoint()
		{
			return new TXYZPoint()
			{
				X = this.brReader.ReadDouble(),
				Y = this.brReader.ReadDouble(),
				Z = new TDouble()
				{
					Value = this.brReader.ReadDouble(),
					IsValue = this.brReader.ReadBoolean()
				}
			};
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Closes the file only when called from Dispose(), and marks the object disposed in either
		/// case.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.m_disposed && disposing)
			{
				this.CloseFile();
			}
			this.m_disposed = true;
		}

		~Database()
		{
			this.CloseFile();
			this.Dispose();
		}

		/// <summary>
		/// Returns 0 when the file is not open or a record is already being appended or edited.
		/// Otherwise it writes a fresh header at the end of the file and leaves the stream after
		/// it, so the following Write calls build the record body and grow RecordSize until Post.
		/// </summary>
		public long Append(short iRecType, ushort iRecVersion, uint iSubPrjID)
		{
			long recHeader;
			if (!this.bOpen || this.dbState != TDatabaseStatus.dbsBrowse)
			{
				recHeader = (long)0;
			}
			else
			{
				this.dbState = TDatabaseStatus.dbsAppending;
				this.SeekPosition((long)0, SeekOrigin.End);
				this.recHeader.Reset();
				this.recHeader.Position = this.Position;
				this.recHeader.RecordType = iRecType;
				this.recHeader.RecordVersion = iRecVersion;
				this.recHeader.SubProjectID = iSubPrjID;
				this.recHeader.Write();
				recHeader = this.recHeader.Position;
			}
			return recHeader;
		}

		private long CalcStringLength(string sValue)
		{
			// Clears and reuses the scratch stream with the same BinaryWriter encoding, so the
			// length includes the length prefix: "abc" in the default UTF-8 gives 1 + 3 = 4.
			this.bwStringWriter.BaseStream.SetLength((long)0);
			this.bwStringWriter.Write(sValue);
			return this.bwStringWriter.BaseStream.Length;
		}

		/// <summary>
		/// A missing file counts as valid because OpenFile will create it. An existing file is
		/// valid only if its first record is a file header that passes IsValid, and any exception
		/// leaves the result false.
		/// </summary>
		private bool CheckFile(string sFileName)
		{
			bool isValid = false;
			if (File.Exists(sFileName))
			{
				try
				{
					try
					{
						this.fsFileStream = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
						this.brReader = new BinaryReader(this.fsFileStream);
						this.recHeader.Read();
						if (this.recHeader.RecordType == TRecordHeaderClass.RECORD_TYPE_FILEHEADER)
						{
							this.fileHeader.Read(this.recHeader.Position);
							isValid = this.fileHeader.IsValid();
						}
					}
					catch
					{
					}
				}
				finally
				{
					// Runs CloseFile in every case, which also clears sFileName and bOpen, so
					// OpenFile calls this before setting its own state.
					this.CloseFile();
				}
			}
			else
			{
				isValid = true;
			}
			return isValid;
		}

		public void CloseFile()
		{
			if (this.bwWriter != null)
			{
				this.bwWriter.Close();
				this.bwWriter = null;
			}
			if (this.brReader != null)
			{
				this.brReader.Close();
				this.brReader = null;
			}
			if (this.bwStringWriter != null)
			{
				this.bwStringWriter.Close();
				this.bwStringWriter = null;
			}
			if (this.fsFileStream != null)
			{
				this.fsFileStream.Close();
				this.fsFileStream = null;
			}
			if (this.msStringMemStream != null)
			{
				this.msStringMemStream.Close();
				this.msStringMemStream = null;
			}
			// Resets the open flag and the name, which SeekPosition and HardFlush rely on.
			this.bOpen = false;
			this.sFileName = "";
		}

		public void Delete(long iPosition)
		{
			if (this.bOpen && this.dbState == TDatabaseStatus.dbsBrowse)
			{
				// Marks the record deleted by rewriting its header in place. The bytes remain, and
				// NextRecord skips the record from then on.
				this.SeekPosition(iPosition, SeekOrigin.Begin);
				this.recHeader.Read();
				this.recHeader.Deleted = true;
				this.SeekPosition(iPosition, SeekOrigin.Begin);
				this.recHeader.Write();
				this.HardFlush();
			}
		}

		public void Edit(long iPosition)
		{
			if (this.bOpen && this.dbState == TDatabaseStatus.dbsBrowse)
			{
				// Leaves the stream right after the header, so Write calls overwrite fields in
				// order. RecordSize does not change while editing, so fixed-size fields must keep
				// their sizes.
				this.dbState = TDatabaseStatus.dbsEditing;
				this.SeekPosition(iPosition, SeekOrigin.Begin);
				this.recHeader.Read();
			}
		}

		private void EditString(string sValue)
		{
			// The stream must sit at a string header. stringLength > 0 means the new text is
			// larger than the inline slot.
			int iLength = (int)this.CalcStringLength(sValue);
			this.strHeader.Read();
			int stringLength = iLength - this.strHeader.StringLength;
			// The text fits inline. A previously relocated copy is marked deleted and the pointer
			// is reset to -1, then the text overwrites the slot. Shorter text leaves old bytes
			// behind, which the length prefix and the final seek step over.
			if (stringLength <= 0)
			{
				if (this.strHeader.StringPointer != (long)-1)
				{
					this.SeekPosition(this.strHeader.StringPointer, SeekOrigin.Begin);
					this.recHeaderString.Read();
					this.recHeaderString.Deleted = true;
					this.SeekPosition(this.strHeader.StringPointer, SeekOrigin.Begin);
					this.recHeaderString.Write();
					this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
					this.strHeader.StringPointer = (long)-1;
					this.strHeader.Write();
				}
				this.bwWriter.Write(sValue);
				this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
				this.SeekPosition((long)this.strHeader.RecordLength + (long)this.strHeader.StringLength, SeekOrigin.Current);
			}
			else if (this.strHeader.StringPointer == (long)-1)
			{
				// Too big for the inline slot: the text goes to a new string record at the end.
				// For example, a 6-byte slot and a 12-byte new value give stringLength 6 and take
				// this path.
				long newPointer = this.AppendNewString(sValue, iLength);
				this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
				this.strHeader.StringPointer = newPointer;
				this.strHeader.Write();
				this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
				this.SeekPosition((long)this.strHeader.RecordLength + (long)this.strHeader.StringLength, SeekOrigin.Current);
			}
			else
			{
				this.SeekPosition(this.strHeader.StringPointer, SeekOrigin.Begin);
				this.recHeaderString.Read();
				this.strHeader2.Read();
				// Already relocated: overwrite in place if the text fits the relocated slot,
				// otherwise delete that record and append a new one.
				stringLength = iLength - this.strHeader2.StringLength;
				if (stringLength <= 0)
				{
					this.bwWriter.Write(sValue);
					this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
					this.SeekPosition((long)this.strHeader.RecordLength + (long)this.strHeader.StringLength, SeekOrigin.Current);
				}
				else
				{
					this.SeekPosition(this.strHeader.StringPointer, SeekOrigin.Begin);
					this.recHeaderString.Read();
					this.recHeaderString.Deleted = true;
					this.SeekPosition(this.strHeader.StringPointer, SeekOrigin.Begin);
					this.recHeaderString.Write();
					long newPointer = this.AppendNewString(sValue, iLength);
					this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
					this.strHeader.StringPointer = newPointer;
					this.strHeader.Write();
					this.SeekPosition(this.strHeader.Position, SeekOrigin.Begin);
					this.SeekPosition((long)this.strHeader.RecordLength + (long)this.strHeader.StringLength, SeekOrigin.Current);
				}
			}
		}

		public bool EOF()
		{
			// Seek with offset 0 from Current only reports the position.
			return this.fsFileStream.Seek((long)0, SeekOrigin.Current) >= this.fsFileStream.Length;
		}

		public bool FirstRecord()
		{
			if (!this.bOpen)
			{
				return false;
			}
			// The record at offset 0 is read as-is, without the deleted or string-record skip that
			// NextRecord applies.
			this.SeekPosition((long)0, SeekOrigin.Begin);
			if (this.EOF())
			{
				this.recHeader.Reset();
				return false;
			}
			this.recHeader.Read();
			return true;
		}

		public uint GetNextID()
		{
			// The incremented counter is written to the file header before the new ID is returned.
			this.fileHeader.iIDEntities++;
			this.fileHeader.Write();
			return this.fileHeader.iIDEntities;
		}

		public void HardFlush()
		{
			if (this.bOpen && this.bHardFlush)
			{
				// Forces data to disk by closing and reopening the file. The name is saved because
				// CloseFile clears it, and the stream position is restored afterwards.
				long position = this.fsFileStream.Position;
				string str = this.sFileName;
				this.CloseFile();
				this.sFileName = str;
				this.OpenFile(this.sFileName);
				this.fsFileStream.Position = position;
			}
		}

		public void Flush()
		{
			if (this.bOpen)
			{
				this.bwWriter.Flush();
				this.fsFileStream.Flush();
			}
		}

		public bool NextRecord()
		{
			bool found = false;
			if (this.bOpen)
			{
				// If no fields were read after the header, it skips RecordSize minus the header
				// length relative to the current position. Otherwise it seeks absolutely. Either
				// way a header at 200 with RecordSize 50 leads to 250.
				if (this.fsFileStream.Position != this.recHeader.Position + (long)this.recHeader.HeaderLength)
				{
					this.SeekPosition(this.recHeader.Position + (long)this.recHeader.RecordSize, SeekOrigin.Begin);
				}
				else
				{
					this.SeekPosition((long)(this.recHeader.RecordSize - this.recHeader.HeaderLength), SeekOrigin.Current);
				}
				if (this.EOF())
				{
					this.recHeader.Reset();
				}
				else
				{
					this.recHeader.Read();
					// Deleted records and relocated string records are skipped by recursing, one
					// call per consecutive skipped record.
					if (this.recHeader.Deleted || this.recHeader.RecordType == TRecordHeaderClass.RECORD_TYPE_STRINGHEADER)
					{
						found = this.NextRecord();
					}
					else
					{
						found = true;
					}
				}
			}
			return found;
		}

		public bool OpenFile(string sFileName)
		{
			bool opened = false;
			if (this.CheckFile(sFileName))
			{
				this.CloseFile();
				try
				{
					this.sFileName = sFileName;
					// The reader and writer share this stream and therefore its position.
					// OpenOrCreate creates the file that CheckFile accepted as missing.
					this.fsFileStream = new FileStream(sFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
					this.brReader = new BinaryReader(this.fsFileStream);
					this.bwWriter = new BinaryWriter(this.fsFileStream);
					this.msStringMemStream = new MemoryStream();
					this.bwStringWriter = new BinaryWriter(this.msStringMemStream);
					this.iFileLength = this.fsFileStream.Length;
					this.bOpen = true;
					this.fileHeader.Reset();
					// An empty file gets a new file header. Otherwise the header is loaded from
					// the first record.
					if (this.iFileLength <= (long)0)
					{
						this.fileHeader.Write();
					}
					else
					{
						this.recHeader.Read();
						this.fileHeader.Read(this.recHeader.Position);
					}
					opened = true;
				}
				catch (Exception exception)
				{
					// Errors are shown to the user and leave the database closed, and the method
					// returns false.
					System.Windows.Forms.MessageBox.Show(string.Concat("Error accessing database file : ", exception.Message));
					this.CloseFile();
				}
			}
			return opened;
		}

		public void Post()
		{
			if (this.bOpen && (this.dbState == TDatabaseStatus.dbsAppending || this.dbState == TDatabaseStatus.dbsEditing))
			{
				// The caller's position is restored at the end, after the header has been
				// rewritten with the accumulated RecordSize.
				long position = this.Position;
				this.dbState = TDatabaseStatus.dbsEditing;
				this.SeekPosition(this.recHeader.Position, SeekOrigin.Begin);
				this.recHeader.Write();
				this.dbState = TDatabaseStatus.dbsBrowse;
				this.HardFlush();
				this.SeekPosition(position, SeekOrigin.Begin);
			}
		}

		public long Position
		{
			get
			{
				return this.fsFileStream.Seek((long)0, SeekOrigin.Current);
			}
			set
			{
				this.SeekPosition(value, SeekOrigin.Begin);
			}
		}

		public long RecordPosition
		{
			get
			{
				return this.recHeader.Position;
			}
		}

		public uint RecordSubPrjID
		{
			get
			{
				return this.recHeader.SubProjectID;
			}
		}

		public short RecordType
		{
			get
			{
				return this.recHeader.RecordType;
			}
		}

		public ushort RecordVersion
		{
			get
			{
				return this.recHeader.RecordVersion;
			}
		}

		private void SeekPosition(long iOffset, SeekOrigin origin)
		{
			if (this.bOpen)
			{
				// Seeks are ignored while no file is open.
				this.fsFileStream.Seek(iOffset, origin);
			}
		}

		private void UpdateRecordSize(int iLength)
		{
			// Only appends grow RecordSize; edits overwrite bytes already counted.
			if (this.dbState == TDatabaseStatus.dbsAppending)
			{
				TRecordHeaderClass tRecordHeaderClass = this.recHeader;
				tRecordHeaderClass.RecordSize = tRecordHeaderClass.RecordSize + (uint)iLength;
			}
		}

		public void WriteBoolean(bool Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(1);
		}

		public void WriteInt16(short Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(2);
		}

		public void WriteInt32(int Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(4);
		}

		public void WriteInt64(long Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(8);
		}

		public void WriteStream(FileStream strm, BinaryReader br)
		{
			this.bwWriter.Write(strm.Length);
			// Writes an 8-byte length prefix and strm.Length bytes taken from br, which must be
			// positioned where those bytes start. This matches ReadStream.
			this.bwWriter.Write(br.ReadBytes((int)strm.Length));
			this.UpdateRecordSize((int)((long)8 + strm.Length));
		}

		public void WriteStream(MemoryStream strm)
		{
			this.bwWriter.Write(strm.Length);
			this.bwWriter.Write(strm.ToArray());
			this.UpdateRecordSize((int)((long)8 + strm.Length));
		}

		public void WriteDouble(double Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(8);
		}

		public void WriteFloat(float Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(4);
		}

		public void WriteGPSPosition(TGPSPosition pP)
		{
			this.bwWriter.Write(pP.Latitude);
			this.bwWriter.Write(pP.Longitude);
			this.bwWriter.Write(pP.Height);
			// 24 bytes for three doubles.
			this.UpdateRecordSize(24);
		}

		public void WriteString(string sValue)
		{
			// In browse state nothing is written.
			if (this.dbState == TDatabaseStatus.dbsAppending)
			{
				this.AppendString(sValue);
			}
			else
			{
				if (this.dbState == TDatabaseStatus.dbsEditing)
				{
					this.EditString(sValue);
				}
			}
		}

		public void WriteTDouble(TDouble dVal)
		{
			this.bwWriter.Write(dVal.Value);
			this.bwWriter.Write(dVal.IsValue);
			// 9 bytes: a double plus a one-byte boolean, matching ReadTDouble.
			this.UpdateRecordSize(9);
		}

		public void WriteUInt16(ushort Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(2);
		}

		public void WriteUInt32(uint Value)
		{
			this.bwWriter.Write(Value);
			this.UpdateRecordSize(4);
		}

		public void WriteXYZPoint(TXYZPoint pP)
		{
			this.bwWriter.Write(pP.X);
			this.bwWriter.Write(pP.Y);
			this.bwWriter.Write(pP.Z.Value);
			this.bwWriter.Write(pP.Z.IsValue);
			// 25 bytes: three doubles plus the boolean of Z, in the order ReadXYZPoint reads them.
			this.UpdateRecordSize(25);
		}
	}
}
