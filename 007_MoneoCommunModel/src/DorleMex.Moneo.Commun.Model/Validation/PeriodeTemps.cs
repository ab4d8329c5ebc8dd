/*
 * Holds a duration (Valeur units of Unite, plus a Maximum) and turns it into dates.
 * SoustraireTemps returns the first day of a window ending on a given date, and AdditionnerTemps
 * returns the last day of a window starting on it. Both count the given date itself, which is why
 * most cases add or remove one day. The agreement number only changes the Mois and Annee cases:
 * specialists get calendar arithmetic, others get fixed 30-day and 365-day blocks. ToString builds
 * a resource key from the unit and values.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using System;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class PeriodeTemps
    {
        #region Constructeurs

        public PeriodeTemps()
        {
            // A fresh instance means zero days; Maximum stays 0, which ToString words as having no
            // maximum.
            Valeur = 0;
            Unite = DureeUniteEnumeration.Jour;
        }

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "unite")]
        public DureeUniteEnumeration Unite { get; set; }

        [JsonProperty(PropertyName = "valeur")]
        public int Valeur { get; set; }

        [JsonProperty(PropertyName = "maximum")]
        public int Maximum { get; set; }

        #endregion

        #region Méthodes

        public override string ToString()
        {
            // Builds a key such as "DureeUniteEnumerationSemaineMultipleSansMaximum" (Semaine,
            // Valeur 2, Maximum 0). The looked-up format receives Maximum as {0} and Valeur as
            // {1}.
            string r = "DureeUniteEnumeration";

            r += Unite.ToString();

            if (Valeur > 1)
            {
                r += "Multiple";
            }
            else
            {
                r += "Unique";
            }

            if (Maximum == 0)
            {
                r += "SansMaximum";
            }

            return string.Format(Properties.Resource.ResourceManager.GetString(r), Maximum, Valeur);
        }

        /// <summary>
        /// Example with Jour, Valeur 3 and the 10th: 10 − 3 + 1 gives the 8th, so the window covers
        /// the 8th, 9th and 10th. Semaine 1 on the 14th gives the 8th. Units with no case return
        /// the date unchanged.
        /// </summary>
        public DateTime SoustraireTemps(DateTime date, int numeroEntente)
        {
            DateTime d = date;
            switch (Unite)
            {
                case DureeUniteEnumeration.Jour:
                    d = d.AddDays(Valeur * -1);
                    d = d.AddDays(1);
                    break;
                case DureeUniteEnumeration.Semaine:
                    d = d.AddDays(Valeur * -7);
                    d = d.AddDays(1);
                    break;
                case DureeUniteEnumeration.LundiAuDimanche:
                    // Ignores Valeur and goes back to the Monday of the date's week. Sunday
                    // (DayOfWeek 0) is treated as the week's last day, so it moves back 6 days,
                    // and Wednesday (3) moves back 2 days.
                    if (d.DayOfWeek == DayOfWeek.Sunday)
                    {
                        d = d.AddDays(-6);
                    }
                    else
                    {
                        if (d.DayOfWeek != DayOfWeek.Monday)
                        {
                            d = d.AddDays(((int)d.DayOfWeek - 1) * (-1));
                        }
                    }
                    break;
                case DureeUniteEnumeration.DimancheAuSamedi:
                    d = d.AddDays((int)d.DayOfWeek * (-1));
                    break;
                case DureeUniteEnumeration.Mois:
                    // Specialist example: Valeur 1 on March 15 gives February 15 plus one day,
                    // which is February 16. Other agreements subtract 30 days per unit, with no
                    // extra day.
                    if(numeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_SPECIALISTE)
                    {
                        d = d.AddMonths(Valeur * -1);
                        d = d.AddDays(1);
                    }
                    else
                    {
                        d = d.AddDays(Valeur * -30);
                    }
                    break;
                case DureeUniteEnumeration.MoisCalendrier:
                    // The calendar-month and civil-year cases ignore Valeur and build a new
                    // DateTime, so unlike the other cases they drop the time of day.
                    d = new DateTime(d.Year, d.Month, 1);
                    break;
                case DureeUniteEnumeration.Annee:
                    if(numeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_SPECIALISTE)
                    {
                        d = d.AddYears(Valeur * -1);
                        d = d.AddDays(1);
                    }
                    else
                    {
                        d = d.AddDays(Valeur * -365);
                    }
                    break;
                case DureeUniteEnumeration.AnneeCivile:
                    d = new DateTime(d.Year, 1, 1);
                    break;
                case DureeUniteEnumeration.Sejour:
                    d = d.AddDays(Valeur * -2);
                    d = d.AddDays(1);
                    break;
            }

            return d;
        }

        /// <summary>
        /// Mirrors SoustraireTemps: Jour 3 on the 8th gives the 10th. The week cases return the
        /// Sunday (Monday-based week) or the Saturday (Sunday-based week) of the date's week.
        /// MoisCalendrier gives the last day of the month, and AnneeCivile gives December 31.
        /// </summary>
        public DateTime AdditionnerTemps(DateTime date, int numeroEntente)
        {
            DateTime debut = date;
            DateTime d = date;
            switch (Unite)
            {
                case DureeUniteEnumeration.Jour:
                    d = d.AddDays(Valeur);
                    d = d.AddDays(-1);
                    break;
                case DureeUniteEnumeration.Semaine:
                    d = d.AddDays(Valeur * 7);
                    d = d.AddDays(-1);
                    break;
                case DureeUniteEnumeration.LundiAuDimanche:
                    if (debut.DayOfWeek == DayOfWeek.Sunday)
                    {
                        debut = d.AddDays(-6);
                    }
                    else
                    {
                        if (debut.DayOfWeek != DayOfWeek.Monday)
                        {
                            debut = d.AddDays(((int)debut.DayOfWeek - 1) * (-1));
                        }
                    }
                    d = debut.AddDays(6);
                    break;
                case DureeUniteEnumeration.DimancheAuSamedi:
                    debut = debut.AddDays((int)debut.DayOfWeek * (-1));
                    d = debut.AddDays(6);
                    break;
                case DureeUniteEnumeration.Mois:
                    if(numeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_SPECIALISTE)
                    {
                        d = d.AddMonths(Valeur);
                        d = d.AddDays(-1);
                    }
                    else
                    {
                        // Non-specialist months add exactly 30 days per unit, without the minus
                        // one used by the calendar cases.
                        d = d.AddDays(Valeur * 30);
                    }
                    break;
                case DureeUniteEnumeration.MoisCalendrier:
                    d = new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
                    break;
                case DureeUniteEnumeration.Annee:
                    if(numeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_SPECIALISTE)
                    {
                        d = d.AddYears(Valeur);
                        d = d.AddDays(-1);
                    }
                    else
                    {
                        d = d.AddDays(Valeur * 365);
                    }
                    break;
                case DureeUniteEnumeration.AnneeCivile:
                    d = new DateTime(d.Year, 12, 31);
                    break;
                case DureeUniteEnumeration.Sejour:
                    d = d.AddDays(Valeur * 2);
                    d = d.AddDays(-1);
                    break;
            }

            return d;
        }

        #endregion
    }
}
