namespace ValbeRel.Misc
{
    /// <summary>
    /// Brand and format last used in the instrument format import/export dialog (JaltaLin.InstrumentsFormat
    /// BRAND_* and FORMAT_* ids).
    /// </summary>
    public struct LastInstrumentFormat
    {
        public int ID_Marca;
        public int ID_Modello;
    }
}
