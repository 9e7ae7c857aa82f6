/*
 * Wraps one drawing sheet that is stored in the shared Database and shown in a VectorDraw control.
 * The constructor takes an ID from DocumentInfo. Save writes the ID, name and visibility as one
 * record, and Read reads them back in the same order. Setting Visible shows or hides the drawing's
 * graphic entities on the canvas.
 */
using System;

using VectorDraw;
using VectorDraw.Professional;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace ValbeRel.Document.Drawing
{
	/// <summary>
	/// Classe rappresentante le singole fioledisegno
	/// </summary>
	public class DrawingDocument
	{
		private Database				m_dbDatabase;
		private DocumentInfo			m_docInfo;
		private VectorDrawBaseControl	m_cad;

		public uint ID;
		public String DocumentName;
		
		private bool m_bVisible;


		/// <summary>
		/// Costruttore della classe
		/// </summary>
		/// <param name="db"></param>
		/// <param name="info"></param>
		/// <param name="cad"></param>
		public DrawingDocument(Database db, DocumentInfo info, VectorDrawBaseControl cad)
		{
			m_dbDatabase = db;
			m_docInfo = info;
			m_cad = cad;

			// A new sheet gets its ID from the shared DocumentInfo counter. Read replaces it with
			// the stored value.
			ID = m_docInfo.GetNextID();
			DocumentName = "";

			m_bVisible = true;
		}

		/// <summary>
		/// Lettura dal DB
		/// </summary>
		public void Read()
		{
			// Must read in the same order as Save writes: UInt32 ID, then string name, then
			// Boolean visibility. Any other order shifts every later field.
			ID = m_dbDatabase.ReadUInt32();
			DocumentName = m_dbDatabase.ReadString();

			m_bVisible = m_dbDatabase.ReadBoolean();
		}

		/// <summary>
		/// Scrittura su DB
		/// </summary>
		public void Save()
		{
			// Append opens a record before the fields are written, and Post commits it afterwards.
			// Fields written outside this pair do not belong to the record.
			m_dbDatabase.Append(102, 1, 0);

			m_dbDatabase.WriteUInt32(ID);
			m_dbDatabase.WriteString(DocumentName);

			m_dbDatabase.WriteBoolean(m_bVisible);

			m_dbDatabase.Post();
		}

		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				// Entities are only touched when the value actually changes, so setting the
				// current value again does no work.
				if (m_bVisible != value)
				{
					m_bVisible = value;

					vdFigure.VisibilityEnum visib;
					if (m_bVisible)
						visib = vdFigure.VisibilityEnum.Visible;
					else
						visib = vdFigure.VisibilityEnum.Invisible;

					// Scans every entity in the control's active layout, not just those tied to
					// this sheet's ID.
					for (int i = 0; i < m_cad.ActiveDocument.ActiveLayOut.Entities.Count; i++)
					{
						vdFigure FIG = m_cad.ActiveDocument.ActiveLayOut.Entities[i];

						// Entities whose _TypeName is one of the listed text or dimension types
						// keep their current visibility. Everything else follows the flag.
						if (FIG._TypeName != "vdText"
							&& FIG._TypeName != "vdSingleLine"
							&& FIG._TypeName != "vdMText"
							&& FIG._TypeName != "vdDBText"
							&& FIG._TypeName != "vdMText"
							&& FIG._TypeName != "vdMultyLine"
							&& FIG._TypeName != "vdDimension"
							)
						{
							FIG.visibility = visib;
						}
					}
				}
			}
		}
	}
}
