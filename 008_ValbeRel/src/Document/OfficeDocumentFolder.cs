namespace ValbeRel.Document
{
    /// <summary>
    /// Selects which document folder a path refers to.
    /// </summary>
    public enum OfficeDocumentFolder 
    {
        /// <summary>
	    /// Folder di lavoro
	    /// </summary>
	    folderRoot, 
	    /// <summary>
	    /// Folder di import
	    /// </summary>
	    folderImport, 
	    /// <summary>
	    /// Folder di export
	    /// </summary>
	    folderExport
    }
}
