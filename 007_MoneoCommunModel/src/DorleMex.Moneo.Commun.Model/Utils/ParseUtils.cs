/*
 * Converts text and numbers received from outside into the model's enumerations, each with its own
 * fallback: unknown sex text becomes inconnu, while unknown age-unit codes throw
 * ArgumentOutOfRangeException.
 */
using System;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model.Utils
{
    public static class ParseUtils
    {
        #region Sexe
        public static SexeEnumeration ParseSexeToSexeEnumeration(string value)
        {
            // Matching is exact and case-sensitive; null or any other text gives inconnu rather
            // than an error.
            switch (value)
            {
                case "feminin": return SexeEnumeration.feminin;
                case "masculin": return SexeEnumeration.masculin;
                default: return SexeEnumeration.inconnu;
            }
        }
        #endregion

        #region AgeUnite
        public static AgeUniteEnumeration ParseAgeUniteToAgeUniteEnumeration(string value)
        {
            // Enum names are tried first, then the one-letter codes below; null matches neither
            // and ends in the exception.
            AgeUniteEnumeration result;
            // xsd:AgeUnite
            if (Enum.TryParse(value, out result))
            {
                return result;
            }

            // SP3
            switch (value)
            {
                case "A": return AgeUniteEnumeration.Annee;
                case "M": return AgeUniteEnumeration.Mois;
                case "S": return AgeUniteEnumeration.Semaine;
                case "J": return AgeUniteEnumeration.Jour;
            }

            // The method name is passed as the parameter name and value as the message.
            throw new ArgumentOutOfRangeException("ParseAgeUniteToAgeUniteEnumeration", value);
        }
        #endregion

        #region TypeFacture
        public static TypeFactureEnumeration ParseTypeFactureToTypeFactureEnumeration(int value)
        {
            TypeFactureEnumeration result;
            // The integer is parsed through its decimal text.
            if (Enum.TryParse(value.ToString(), out result))
            {
                return result;
            }
            
            throw new ArgumentOutOfRangeException("ParseTypeFactureToTypeFactureEnumeration", value.ToString());
        }
        #endregion
    }
}
