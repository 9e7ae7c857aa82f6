namespace ValbeRel.FTP
{
    /// <summary>
    /// Notifica il cambio del filtro dei file
    /// </summary>
    public delegate void EventHandler_OnChangeFilterIndex(string extension);
}
