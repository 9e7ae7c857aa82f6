namespace ValbeRel.Document
{
    /// <summary>
    /// Specifica il tipo di dialogo per l'import/export dei template
    /// </summary>
    public enum TemplateDialogType
    {
        /// <summary>
        /// Dialogo di Apertura
        /// </summary>
        OpenDialog,

        /// <summary>
        /// Dialogo di Salvataggio
        /// </summary>
        SaveDialog
    }

}
