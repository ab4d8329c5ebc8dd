/*
 * Pairs a nullable SexeEnumeration code with a description. The parameterless constructor leaves
 * both null, and the other constructor sets both.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class Sexe
    {
        #region Constructeurs
        public Sexe() { }
        
        public Sexe(SexeEnumeration code, string description)
        {
            Code = code;
            Description = description;
        }

        #endregion

        #region Proprietes

        public SexeEnumeration? Code { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
