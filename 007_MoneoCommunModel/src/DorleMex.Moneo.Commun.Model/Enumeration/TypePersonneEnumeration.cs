/*
 * Person types numbered 0 to 10 in declaration order.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypePersonneEnumeration
    {
        conseillereouconseillerengenetique = 0,
        dentisteresidentenchirurgiebuccaleetmaxillofaciale,
        etudianteenpratiquedesagefemme,
        externe,
        infirmierouinfirmierepraticiennespécialisee,
        moniteurclinique,
        resident,
        /// <summary>
        /// E is 7 and L is 8; InfirmierePraticienne (9) and Moniteur (10) are members apart from
        /// the similar lowercase names above.
        /// </summary>
        E,
        L,
        InfirmierePraticienne,
        Moniteur
    }
}
