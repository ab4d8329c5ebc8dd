namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    /// <summary>
    /// Niveau de validation de la couverture
    /// </summary>
    public enum ValidationCouvertureEnumeration
    {
        /// <summary>
        /// Valide au complet
        /// </summary>
        complete,

        /// <summary>
        /// Valide au niveau de la ligne de facture
        /// </summary>
        ligneFacture,

        /// <summary>
        /// Valide au niveau d'un patient
        /// </summary>
        patientNam
    }
}
