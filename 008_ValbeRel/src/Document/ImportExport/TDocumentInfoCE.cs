/*
 * Holds descriptive job data and saves it as one DocInfo options record: crew, note, reference
 * job, two address lines, a GPS position, a creation time and a GIS reference string. Reset, run
 * by the constructor, blanks the strings and zeroes the position. Save creates the record on its
 * first call and edits it afterwards through iRecPos.
 */
using System;
using ValbeRel.UIObject;
using LorleTor;

namespace ValbeRel.Document.ImportExport
{
	public class TDocumentInfoCE
	{
        internal long iRecPos;

        public string Crew;
        public string Note;
        public string ReferenceJob;
        public string Address1, Address2;
        public TGPSPosition JobGPSPosition;
        public DateTime CreationDate;
        public string ReferenceLibGIS;

		public TDocumentInfoCE()
		{
            Reset();
        }

        public void Reset()
        {
            this.iRecPos = 0;

            this.Crew = "";
            this.Note = "";
            this.ReferenceJob = "";
            this.Address1 = "";
            this.Address2 = "";
            this.JobGPSPosition.Latitude = 0;
            this.JobGPSPosition.Longitude = 0;
            this.JobGPSPosition.Height = 0;
            // The creation time is stamped when Reset runs and converted to UTC, so calling Reset
            // again moves it to the new current time.
            this.CreationDate = DateTime.Now.ToUniversalTime();
            this.ReferenceLibGIS = "";
        }

        public void Load(Database db, long iPos, ushort iVersion)
		{
        }

        public void Save(Database db)
        {
            if (this.iRecPos == 0)
            {
                this.iRecPos = db.Append((short)ImportExportCE.OptionsCode.DocInfo, 5, 0);
            }
            else
            {
                db.Edit(this.iRecPos);
            }

            db.WriteString(this.Crew);
            db.WriteString(this.Note);
            db.WriteString(this.ReferenceJob);
            db.WriteString(this.Address1);
            db.WriteString(this.Address2);
            db.WriteGPSPosition(this.JobGPSPosition);
            // Stored as the DateTime tick count through WriteInt64, not as text, so the DateTime
            // Kind is not part of the record.
            db.WriteInt64(this.CreationDate.Ticks);
            db.WriteString(this.ReferenceLibGIS);
            
            db.Post();
        }        
    }
}
