namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    /// <summary>
    /// Codes d'éléments de contexte (RAMQ) nommés par le code.
    /// </summary>
    public enum ElementContexteEnumeration
    {
        /// <summary>
        /// Suppléments. Le code RAMQ de cet élément de contexte ne figure nulle part dans les sources.
        /// </summary>
        Supplements
    }
}
