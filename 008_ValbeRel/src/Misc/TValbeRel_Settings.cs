namespace ValbeRel.Misc {
	/// <summary>
	/// Carica e salva le impostazioni di Office: impostazioni del programma e degli strumenti
	/// </summary>
	public class TValbeRel_Settings {
		private TAppSettings m_AppSettings;
		private TInstrumentSettings m_InstrumentSettings;

		public const string DATA_FOLDER = "\\Data";
		public const string MAPPING_FOLDER = "\\Mapping";
		
		// -----
		public TValbeRel_Settings() {
			// Constructing TAppSettings reads the settings file and may create the settings and
			// document folders.
			m_AppSettings=new TAppSettings();
			m_InstrumentSettings=new TInstrumentSettings();
		}

		public void SaveSettings() {
			m_AppSettings.SaveSettings();

			// Application settings are always rewritten. Instrument profiles are saved only when
			// Modified reports changes.
			if (m_InstrumentSettings.Modified) {
				// Se le impostazioni degli strumenti sono state modificate
				m_InstrumentSettings.SaveInstrumentProfiles();
			}
		}

		public TAppSettings AppSettings {
			get { return m_AppSettings; }
			set { m_AppSettings = value; }
		}

		public TInstrumentSettings InstrumentSettings {
			get { return m_InstrumentSettings; }
		}

	}
}
