using System;
using System.Globalization;

namespace DorleMex.Moneo.Commun.Utils
{
    /// <summary>
    /// Outputs formatted with InvariantCulture are stable across machines; fr-CA outputs follow
    /// that culture's data.
    /// </summary>
    public static class DateUtils
    {
        #region Methods

        /// <summary>
        /// Retourne l'interpretation de la date passé en paramettre avec le format "yyyy-MM-dd" (ISO)
        /// </summary>
        /// <param name="text">Valeur representant une date</param>
        /// <param name="format">Format de la date à intercéptée</param>
        /// <returns>retour la Date sinon NULL si le format est mauvais</returns>
        public static DateTime? ParseExact(string text, string format = "yyyy-MM-dd")
        {
            DateTime result;
            // Exact match only: with the default format, "2017-8-4" fails and null text returns
            // null instead of throwing.
            if (DateTime.TryParseExact(text, format, new CultureInfo("fr-CA"), DateTimeStyles.None, out result))
                return result;
            return null;
        }

        /// <summary>
        /// Méthode pour vérifier si la string est une Date au format " yyyy-mm-dd". (Format ISO)
        /// </summary>
        /// <param name="text">Valeur representant une date</param>
        /// <param name="format">Format de la date à intercéptée</param>
        /// <returns>false si la date n'a pas le bon format</returns>
        public static bool IsValidDateTime(string text, string format = "yyyy-MM-dd")
        {
            return ParseExact(text, format).HasValue;
        }

        /// <summary>
        /// Permet de convertir une Date selon le format.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="format">utilise le format "yyyy-MM-dd" (ISO)</param>
        /// <returns>Valeur convertie</returns>
        public static string Format(this DateTime value, string format = "yyyy-MM-dd")
        {
            // InvariantCulture fixes separators such as '/' and ':' in custom formats, whatever
            // the machine's culture.
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Permet de convertir une Date selon le format. 
        /// </summary>
        /// <param name="value">Valeur à converti</param>
        /// <param name="format">utilise le format "yyyy-MM-dd" (ISO)</param>
        /// <param name="defaultValue">null ou string.Empty</param>
        /// <returns> Valeur convertie, vide si la date passé en paramettre est null</returns>
        public static string Format(DateTime? value, string format = "yyyy-MM-dd", string defaultValue = "")
        {
            // DateTime.MinValue counts as missing and yields defaultValue, like null.
            return value.HasValue && value != default(DateTime) ? Format(value.Value, format) : defaultValue;
        }

        /// <summary>
        /// Convertie une date au format court "15/08/2015"
        /// </summary>
        /// <param name="date">Date à convertir</param>
        /// <returns>   cette méthode est le cas contraire de l'opérateur   .NET  public   static  System.DateTime? ParseExact(string text)
        /// </returns>
        public static string ToShortDateString(this DateTime? date)
        {
            // A null or DateTime.MinValue gives an empty string; the output follows the fr-CA
            // short date pattern.
            return date == null || date == new DateTime() ? string.Empty : date.Value.ToString("d", new CultureInfo("fr-CA"));
        }

        /// <summary>
        /// Convertie une date longue comme "lundi le 4 août 2017".
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToLongDateStr(this DateTime? date)
        {
            return date == null || date == new DateTime() ? string.Empty : date.Value.ToString("D", new CultureInfo("fr-CA"));
        }

        /// <summary>
        /// Convertie une date longue comme "lundi le 4 août 2017".
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToLongDateStr(this DateTimeOffset? date)
        {
            // new DateTime() is converted implicitly to a DateTimeOffset before the comparison.
            return date == null || date == new DateTime() ? string.Empty : date.Value.ToString("D", new CultureInfo("fr-CA"));
        }

        /// <summary>
        /// Converti la Date en String ISO "2017-08-04T04:00:00.000Z".
        /// </summary>
        /// <param name="date">Date à converti</param>
        /// <returns>retourne la date au format iso si la date n'est pas null</returns>
        public static string ToIsoDate(this DateTime? date)
        {
            // The "o" pattern keeps the Kind: UTC ends in Z, local carries its offset, unspecified
            // has neither. MinValue and null give an empty string.
            return Format(date, "o");
        }

        /// <summary>
        /// Converti la Date en String ISO "2017-08-04T04:00:00.000Z".
        /// </summary>
        /// <param name="date">Date à converti</param>
        /// <returns>retourne la date au format iso</returns>
        public static string ToIsoDate(this DateTime date)
        {
            // Unlike the nullable overload, DateTime.MinValue is formatted rather than blanked.
            return Format(date, "o");
        }

        /// <summary>
        /// Convertie la date en une date long comme "2014-03-03 20h03:008".
        /// </summary>
        /// <param name="date">Date à Convertie à l'heure Local</param>
        /// <returns>Si date null retourne string.Empty</returns>
        public static string ToLongLocalTime(this DateTime? date)
        {
            // ToLocalTime treats an unspecified Kind as UTC and shifts it; "f" gives the full date
            // with a short time.
            return date == null ? string.Empty : date.Value.ToLocalTime().ToString("f", new CultureInfo("fr-CA"));
        }

        /// <summary>
        /// Conversion de la date en char ISO "2017-08-04 04:00:00Z".
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToUniversalDateString(this DateTime? date)
        {
            // The conversion must come before "u", which appends Z without converting; an
            // unspecified Kind is treated as local.
            return date == null ? string.Empty : date.Value.ToUniversalTime().ToString("u");
        }

        /// <summary>
        /// Conversion de la date en char ISO "2017-08-04 04:00:00Z".
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToUniversalDateString(this DateTime date)
        {
            return date.ToUniversalTime().ToString("u");
        }

        /// <summary>
        /// Convertie la date ISO "2017-08-04" ou retourne null si la date est null
        /// </summary>
        /// <param name="date">Date à convertir</param>
        /// <returns>retourne null si la date est null</returns>
        public static string ToDateString(this DateTime? date)
        {
            // Null default: a missing date stays null instead of becoming an empty string.
            return Format(date, "yyyy-MM-dd", null);
        }

        /// <summary>
        /// Convertie la date ISO "2017-08-04"
        /// </summary>
        /// <param name="date">Date à convertir</param>
        /// <returns>la date au format "yyyy-MM-dd"</returns>
        public static string ToDateString(this DateTime date)
        {
            return Format(date, "yyyy-MM-dd");
        }

        /// <summary>
        /// Conversion de la date en string ISO "22:00"
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToTimeString(this DateTime? date)
        {
            // 24-hour clock, e.g. 22:00; null and DateTime.MinValue give null.
            return Format(date, "HH:mm", null);
        }

        /// <summary>
        /// Convertie une data string iso, au format par défaut, de type: "2017-08-04T04:00:00Z" en DateTimeOffset
        /// </summary>
        /// <param name="str">Date représenté ISO (valeur par défaut) sous forme de string</param>
        /// <returns>Interprétation</returns>
        public static DateTimeOffset ToDateTimeOffset(this string str)
        {
            // Patterns go from most to least specific. Z is matched as a literal letter, so the
            // result takes the machine's local offset, and "HH:mm" alone takes today's date.
            // Anything else, null included, throws ArgumentException.
            if (DateTimeOffset.TryParseExact(str, "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset res))
                return res;
            else if (DateTimeOffset.TryParseExact(str, "yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res;
            else if (DateTimeOffset.TryParseExact(str, "yyyy-MM-ddTHH:mm:ss.fffffffZ", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res;
            else if (DateTimeOffset.TryParseExact(str, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res;
            else if (DateTimeOffset.TryParseExact(str, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res;
            else
                throw new ArgumentException($"Unable to parse \"{str}\" to DateTimeOffset.");
        }

        /// <summary>
        /// Convertie une data string iso, au format par défaut, de type: "2017-08-04T04:00:00.000Z" en DateTime
        /// </summary>
        /// <param name="str">Date représenté ISO (valeur par défaut) sous forme de string</param>
        /// <returns>Interprétation</returns>
        public static DateTime ToDateTime(this string str)
        {
            // Keeps only the date part, so "HH:mm" input gives today at midnight. The seconds-only
            // pattern is not tried here, so "2017-08-04T04:00:00Z" throws while ToDateTimeOffset
            // accepts it.
            if (DateTimeOffset.TryParseExact(str, "yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset res))
                return res.Date;
            else if (DateTimeOffset.TryParseExact(str, "yyyy-MM-ddTHH:mm:ss.fffffffZ", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res.Date;
            else if (DateTimeOffset.TryParseExact(str, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res.Date;
            else if (DateTimeOffset.TryParseExact(str, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res.Date;
            else
                throw new ArgumentException($"Unable to parse \"{str}\" to DateTime.");
        }

        /// <summary>
        /// Converti la string par la valeur DateTime null dans le cas ou la string est mauvaise
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static DateTime? ToNullableDateTime(this string s)
        {
            // Lenient parse with the current culture, so results vary by machine; null or any
            // failure gives null.
            if (DateTime.TryParse(s, out DateTime res))
            {
                return res;
            }
            return null;
        }

        /// <summary>
        /// Convertie en une date avec les heures valides "22:00" ou "11:44:11"
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DateTime ToTime(string str)
        {
            // The seconds pattern is tried first; either way the date part is today, e.g.
            // "11:44:11" becomes today at 11:44:11.
            if (DateTimeOffset.TryParseExact(str, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset res))
                return res.DateTime;
            else if (DateTimeOffset.TryParseExact(str, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                return res.DateTime;
            else
                throw new ArgumentException($"Unable to parse \"{str}\" to Time.");
        }

        /// <summary>
        /// Converti l'heure d'une date en nombre décimal d'heures
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static decimal ConvertTimeToDecimal(DateTime time)
        {
            // Seconds are ignored and minutes become hours rounded to 2 decimals: 14:20 gives
            // 14.33, and 9:45 gives 9.75.
            decimal percentOfHour = (time.Minute > 0) ? ((decimal)time.Minute / 60) : decimal.Zero;
            decimal result = (decimal)time.Hour + decimal.Round(percentOfHour, 2);
            return result;
        }

        /// <summary>
        /// Retourne la date trouvée de la périodes avec une date de référence
        /// </summary>
        /// <param name="dateCourante">Date courante</param>
        /// <param name="dateReference">Date de référence</param>
        /// <param name="nbrJourPeriode">Nb de jour dans la période</param>
        /// <returns>La date correspond au début de la période</returns>
        public static DateTime GetDernierDateDebutPeriode(DateTime dateCourante, DateTime dateReference, int nbrJourPeriode)
        {
            //On trouve le nombre de jour depuis/avant la date de reference
            int nbrJour = (dateCourante - dateReference).Days;
            //On trouve le nombre de jour avant le prochain début de  période
            int nbrJourAvantDebutPeriode = ((nbrJour % nbrJourPeriode) + nbrJourPeriode) % nbrJourPeriode;
            //Si dateCourante est au début de la période, alors on ne recule pas la date
            return (nbrJourAvantDebutPeriode > 0) ? dateCourante.Subtract(TimeSpan.FromDays(nbrJourAvantDebutPeriode)) : dateCourante;
        }

        #endregion Methods
    }
}
