namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Modo di localizzazione del sistema di coordinate
    /// </summary>
    public enum TLocalizationHorizMode : int
    {
        /// <summary>
        /// Nessuna localizzazione
        /// </summary>
        None = 0,
        /// <summary>
        /// Localizzazione su di un punto (Traslazione)
        /// </summary>
        SinglePoint = 1,
        /// <summary>
        /// Localizzazione mediante due punti (Rotazione, Traslazione e Scala)
        /// </summary>
        MultiPoints = 2,
        /// <summary>
        /// Localizzazione mediante trasformazione affine (Me=l1*E+l4*N+c5, Mn=l2*E+l5*N+c6)
        /// </summary>
        CoordinateSystem = 3,
        /// <summary>
        /// Localizzazione a riferimento libero (non riconosciuto a livello legale)
        /// </summary>
        ReferenceAxisFree = 4,
        /// <summary>
        /// Localizzazione a riferimento preciso del territorio (necessario ai fini legali)
        /// </summary>
        ReferenceAxisJob = 5,
        /// <summary>
        /// Localizzazione Catastale Italiana
        /// </summary>
        CadastralITA = 6
    }
}
