namespace ValbeRel.FTP
{
    /// <summary>
    /// Tells the FTP dialog whether it opens or saves.
    /// </summary>
    public enum FTPDialogType
    {
        /// <summary>
        /// Apertura del dialogo
        /// </summary>
        OpenDialog,

        /// <summary>
        /// Salvataggio del dialogo
        /// </summary>
        SaveDialog
    }

}
