using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;

namespace DorleMex.Moneo.Commun.Utils
{
    /// <summary>
    /// Fonctions utilitaires de conversion (texte, nombres, JSON).
    /// </summary>
    public static class ParseUtils
    {
        #region Json

        /// <summary>
        /// Désérialise un texte JSON.
        /// </summary>
        public static T ToDeserializeObject<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Sérialise un objet en texte JSON.
        /// </summary>
        public static string ToSerializeObject(this object value, Formatting formatting = Formatting.None, JsonSerializerSettings settings = null)
        {
            return JsonConvert.SerializeObject(value, formatting, settings);
        }

        #endregion Json

        #region Texte

        /// <summary>
        /// Convertit la valeur en texte, vide si null.
        /// </summary>
        public static string ToString(int? value)
        {
            return value.HasValue ? value.Value.ToString() : string.Empty;
        }

        /// <summary>
        /// Convertit la valeur en texte, vide si null.
        /// </summary>
        public static string ToString(long? value)
        {
            return value.HasValue ? value.Value.ToString() : string.Empty;
        }

        /// <summary>
        /// Convertit le montant en texte, point décimal, vide si null.
        /// </summary>
        public static string ToString(decimal? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// Convertit la valeur en texte, vide si null.
        /// </summary>
        public static string ToString(bool? value)
        {
            return value.HasValue ? value.Value.ToString() : string.Empty;
        }

        /// <summary>
        /// Convertit la date en texte "yyyy-MM-dd", vide si null.
        /// </summary>
        public static string ToString(DateTime? value)
        {
            return DateUtils.Format(value);
        }

        #endregion Texte

        #region Nombres

        /// <summary>
        /// Indique si le texte ne contient que des chiffres.
        /// </summary>
        public static bool IsNumerique(this string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }

        /// <summary>
        /// Convertit le texte en entier, 0 s'il n'est pas un entier.
        /// </summary>
        public static int ToInt(this string value)
        {
            return ToNullableInt(value) ?? 0;
        }

        /// <summary>
        /// Convertit le texte en entier, null s'il n'est pas un entier.
        /// </summary>
        public static int? ToNullableInt(this string value)
        {
            return int.TryParse(value, out int resultat) ? resultat : (int?)null;
        }

        /// <summary>
        /// Convertit le texte en entier long, null s'il n'est pas un entier.
        /// </summary>
        public static long? ToNullableLong(this string value)
        {
            return long.TryParse(value, out long resultat) ? resultat : (long?)null;
        }

        /// <summary>
        /// Convertit le texte (point décimal) en montant, null s'il n'est pas un nombre.
        /// </summary>
        public static decimal? ToNullableDecimal(this string value)
        {
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal resultat) ? resultat : (decimal?)null;
        }

        /// <summary>
        /// Convertit le texte en booléen, null s'il n'est pas un booléen.
        /// </summary>
        public static bool? ToNullableBool(this string value)
        {
            return bool.TryParse(value, out bool resultat) ? resultat : (bool?)null;
        }

        #endregion Nombres
    }
}
