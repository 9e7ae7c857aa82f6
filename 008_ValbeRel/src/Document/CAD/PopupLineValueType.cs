namespace ValbeRel.Document.CAD
{
    /// <summary>
    /// Specifica il tipo di controllo del layout da realizzare per accedere alle varie proprietà dell'entità
    /// </summary>
    public enum PopupLineValueType
    {
        /// <summary>
        /// Each value picks the control used to edit one entity property in the popup.
        /// </summary>
        String,     // Stringa
        Number,     // Numero (es. per visualizzare l'altezza myStruct.Height)
        Color,      // Colore (es. myStruct.PenColor)
        Button      // Comando (es. myStruct.ImportPoint)
    }
}
