/*
 * Holds the statistical data attached to a cadastral document and stores it as one database
 * record. The constructor calls Reset to fill the defaults. Save appends a record and writes every
 * field in a fixed sequence, and Load reads the fields back in exactly that sequence, so the two
 * methods must change together.
 */
using System;

using LorleTor;
using MultiLang;

namespace ValbeRel.Document.Catasto
{
    /// <summary>
    /// DatiStatistici associati al documento per il catasto
    /// ID=107 e IDSubPrj=1
    /// </summary>
    public class DatiStatistici
    {
        /// <summary>
        /// Persisted as its Ticks value, so the full date and time round-trips through Save and
        /// Load.
        /// </summary>
        public DateTime Date;
        public int Protocollo;
        public String Tecnico;
        public String Qualifica;
        public String CodProvincia;
        public String Provincia;
        public String CodProvinciaLavoro;
        public String ProvinciaLavoro;
        public String CodComune;
        public String Comune;
        public String Foglio;
        public String Mappali;
        public double EstMedia;
        public double QuotaMedia;
        public String TipoAggShort;
        public String TipoAggLong;
        public String Nota;
        public Int16 PrecLin;
        public Int16 PrecAng;

        public DatiStatistici()
        {
            Reset();
        }

        /// <summary>
        /// Restores the default values; the constructor calls it, and it can be called again to
        /// clear an instance before reuse.
        /// </summary>
        public void Reset()
        {
            Date = System.DateTime.Now;
            Protocollo = 1;
            Tecnico = "";
            // The only text field given a non-empty default; the value comes from the MultiLang
            // lookup with "Geometra" as the supplied text.
            Qualifica = ml.ml_string(708, "Geometra");
            CodProvincia = "";
            Provincia = "";
            CodProvinciaLavoro = "";
            ProvinciaLavoro = "";
            CodComune = "";
            Comune = "";
            Foglio = "";
            Mappali = "";
            EstMedia = 0;
            QuotaMedia = 0;
            TipoAggShort = "";
            TipoAggLong = "";
            Nota = "";
            // Precision defaults of 10 and 20 are written as Int16 values, like every other value
            // of these two fields.
            PrecLin = 10;
            PrecAng = 20;

        }

        /// <summary>
        /// Reads only the field values, starting at the current position of db, in the same order
        /// Save writes them; adding, removing or reordering a field here without the same change in
        /// Save shifts every later value.
        /// </summary>
        public void Load(ValbeRel.Document.Database db)
        {
            Date = new DateTime(db.ReadInt64());
            Protocollo = db.ReadInt32();
            Tecnico = db.ReadString();
            Qualifica = db.ReadString();
            CodProvincia = db.ReadString();
            Provincia = db.ReadString();
            CodProvinciaLavoro = db.ReadString();
            ProvinciaLavoro = db.ReadString();
            CodComune = db.ReadString();
            Comune = db.ReadString();
            Foglio = db.ReadString();
            Mappali = db.ReadString();
            EstMedia = db.ReadDouble();
            QuotaMedia = db.ReadDouble();
            TipoAggShort = db.ReadString();
            TipoAggLong = db.ReadString();
            Nota = db.ReadString();
            PrecLin = db.ReadInt16();
            PrecAng = db.ReadInt16();
        }

        public void Save(Database db, uint iIDSubPrj)
        {
            // Opens a new record with type 107, item number 1 and the given sub-project id; the
            // writes that follow fill that record.
            db.Append((int)107/*RecType*/,1 /*P_ItemNum*/, iIDSubPrj);
            db.WriteInt64(Date.Ticks);
            db.WriteInt32(Protocollo);
            db.WriteString(Tecnico);
            db.WriteString(Qualifica);
            db.WriteString(CodProvincia);
            db.WriteString(Provincia);
            db.WriteString(CodProvinciaLavoro);
            db.WriteString(ProvinciaLavoro);
            db.WriteString(CodComune);
            db.WriteString(Comune);
            db.WriteString(Foglio);
            db.WriteString(Mappali);
            db.WriteDouble(EstMedia);
            db.WriteDouble(QuotaMedia);
            db.WriteString(TipoAggShort);
            db.WriteString(TipoAggLong);
            db.WriteString(Nota);
            db.WriteInt16(PrecLin);
            db.WriteInt16(PrecAng);
            // Commits the record; fields written after this call would not belong to it.
            db.Post();

        }
    }

}
