namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    /// <summary>
    /// Type de lieu de dispensation
    /// </summary>
    public enum TypeLieuDispensationEnumeration
    {
        /// <summary>
        /// Etablissement is 0 and Cabinet 1, by declaration order.
        /// </summary>
        Etablissement,
        Cabinet
    }
}
