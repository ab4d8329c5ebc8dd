using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class PeriodeAgeParCode:PeriodeAge
    {        

        #region Constructeurs

        public PeriodeAgeParCode()
        {
            // The nested objects are created here so EstIdentique can read their codes on this
            // instance without null checks.
            CodeFacturation = new CodeFacturationValidation();
            CodeFacturation.SpecialiteMedicale = new SpecialiteMedicale();
        }

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "codeFacturation")]
        public CodeFacturationValidation CodeFacturation { get; set; }
        #endregion

        /// <summary>
        /// Permet de vérifier si une période d'âge par code est identique à une autre.
        /// </summary>
        /// <param name="periodeAgeParCode">Période d'âge par code à vérifier.</param>
        /// <returns>Vrai si identique, faux si non.</returns>
        public bool EstIdentique(PeriodeAgeParCode periodeAgeParCode)
        {
            // DateEffective is not part of the comparison. The argument and its nested
            // CodeFacturation and SpecialiteMedicale must not be null. The &= chain always runs
            // every comparison.
            bool r = CodeFacturation.Code == periodeAgeParCode.CodeFacturation.Code;
            r &= CodeFacturation.SpecialiteMedicale.Code == periodeAgeParCode.CodeFacturation.SpecialiteMedicale.Code;
            r &= CodeFacturation.SpecialiteMedicale.NumeroEntente == periodeAgeParCode.CodeFacturation.SpecialiteMedicale.NumeroEntente;
            r &= AgeLimiteInferieure == periodeAgeParCode.AgeLimiteInferieure;
            r &= AgeLimiteSuperieure == periodeAgeParCode.AgeLimiteSuperieure;
            r &= Unite == periodeAgeParCode.Unite;

            return r;
        }
    }
}
