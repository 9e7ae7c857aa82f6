/*
 * Holds the settings of one ASCII field: its index, character count, width, header text and
 * alignment. These are plain read-write properties, and the values are not checked.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Professional.Control;

namespace ValbeRel.ImportExport
{
	public class ASCIIField
	{
		int m_Index;
		int m_NChar;
		int m_Width;	
		string m_Header;
		bool m_LeftAlign;
		
		/// <summary>
		/// Defaults: index 0, 10 characters, width 0, empty header, LeftAlign false.
		/// </summary>
		public ASCIIField()
		{
			m_Index = 0;
			m_NChar = 10;
			m_Width = 0;
			m_Header = "";
			m_LeftAlign = false;							
		}
		public int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value ;
			}
		}
		public int CharNumber
		{
			get
			{
				return m_NChar;
			}
			set
			{
				m_NChar = value;
			}
		}
		public int Width
		{
			get
			{
				return m_Width;
			}
			set
			{
				m_Width = value;
			}
		}		
		public string Header
		{
			get
			{
				return m_Header;
			}
			set
			{
				m_Header = value;
			}
		}
		public bool LeftAlign
		{
			get
			{
				return m_LeftAlign;
			}
			set
			{
				m_LeftAlign = value;
			}
		}

		
	}
}
