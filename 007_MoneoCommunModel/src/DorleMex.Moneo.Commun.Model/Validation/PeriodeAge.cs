/*
 * Defines an age bracket with inclusive lower and upper bounds in one unit. AgeEstEligible
 * compares an Age against the bounds using the Age's measure in that same unit. ToString builds a
 * localized label from resource strings: it picks the singular or plural unit word from the upper
 * bound, then a format depending on whether the bracket is open at the bottom (lower bound 0) or
 * the top (upper bound 999). The constructor creates a DateEffective so it is non-null after
 * default construction.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class PeriodeAge
    {
        #region Constantes

        /// <summary>
        /// These string unit codes are not read by AgeEstEligible or ToString, which both switch on
        /// the enumeration property Unite.
        /// </summary>
        public const string CONST_AGE_UNITE_ANNEE = "A";
        public const string CONST_AGE_UNITE_MOIS = "M";
        public const string CONST_AGE_UNITE_JOUR = "J";

        #endregion

        #region Constructeurs

        public PeriodeAge()
        {
            DateEffective = new DateEffective();
        }

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "unite")]
        public AgeUniteEnumeration Unite { get; set; }

        [JsonProperty(PropertyName = "ageLimiteInferieure")]
        public int AgeLimiteInferieure { get; set; }

        [JsonProperty(PropertyName = "ageLimiteSuperieure")]
        public int AgeLimiteSuperieure { get; set; }

        [JsonProperty(PropertyName = "dateEffective")]
        public DateEffective DateEffective { get; set; }

        #endregion

        #region Méthodes

        /// <summary>
        /// Both bounds are inclusive: with Unite Mois and bounds 0 to 24, an age of 24 months is
        /// eligible and 25 months is not. A unit with no case falls to default and is never
        /// eligible, and a null age throws.
        /// </summary>
        public bool AgeEstEligible(Age age)
        {
            switch (Unite)
            {
                case AgeUniteEnumeration.Annee:
                    return age.EnAnnees >= this.AgeLimiteInferieure && age.EnAnnees <= this.AgeLimiteSuperieure;
                case AgeUniteEnumeration.Mois:
                    return age.EnMois >= this.AgeLimiteInferieure && age.EnMois <= this.AgeLimiteSuperieure;
                case AgeUniteEnumeration.Jour:
                    return age.EnJours >= this.AgeLimiteInferieure && age.EnJours <= this.AgeLimiteSuperieure;
                case AgeUniteEnumeration.Semaine:
                    return age.EnSemaines >= this.AgeLimiteInferieure && age.EnSemaines <= this.AgeLimiteSuperieure;
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            string u = string.Empty;

            switch (this.Unite)
            {
                case AgeUniteEnumeration.Jour:
                    // Singular or plural depends only on the upper bound. For example, Jour with
                    // bounds 0 to 1 uses the singular word, while an open-ended bracket with 999
                    // always uses the plural.
                    if (this.AgeLimiteSuperieure > 1)
                    {
                        u = Properties.Resource.AgeUniteEnumerationJour;
                    }
                    else
                    {
                        u = Properties.Resource.AgeUniteEnumerationJourUnique;
                    }
                    break;
                case AgeUniteEnumeration.Semaine:
                    if (this.AgeLimiteSuperieure > 1)
                    {
                        u = Properties.Resource.AgeUniteEnumerationSemaine;
                    }
                    else
                    {
                        u = Properties.Resource.AgeUniteEnumerationSemaineUnique;
                    }
                    break;
                case AgeUniteEnumeration.Mois:
                    if (this.AgeLimiteSuperieure > 1)
                    {
                        u = Properties.Resource.AgeUniteEnumerationMois;
                    }
                    else
                    {
                        u = Properties.Resource.AgeUniteEnumerationMoisUnique;
                    }
                    break;
                case AgeUniteEnumeration.Annee:
                    if (this.AgeLimiteSuperieure > 1)
                    {
                        u = Properties.Resource.AgeUniteEnumerationAnnee;
                    }
                    else
                    {
                        u = Properties.Resource.AgeUniteEnumerationAnneeUnique;
                    }
                    break;
            }

            // The lower bound is checked first, so 0 to 999 is worded as "999 and under", not "and
            // over". Example: Annee 18 to 999 gives the "and over" format with 18, and Annee 2 to
            // 5 gives the range format with 2 and 5.
            if (this.AgeLimiteInferieure == 0)
            {
                // XX et moins
                return string.Format(Properties.Resource.PeriodeAgeEtMoins, this.AgeLimiteSuperieure, u); 
            }
            else
            {
                if (this.AgeLimiteSuperieure == 999)
                {
                    // XX et plus
                    return string.Format(Properties.Resource.PeriodeAgeEtPlus, this.AgeLimiteInferieure, u);
                }
                else
                {
                    // XX à YY ans
                    return string.Format(Properties.Resource.PeriodeAgeEntre, this.AgeLimiteInferieure, this.AgeLimiteSuperieure, u);
                }
            }

        }

        #endregion
    }
}
