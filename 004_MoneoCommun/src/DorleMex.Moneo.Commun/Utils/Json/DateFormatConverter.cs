using Newtonsoft.Json.Converters;
using System.Globalization;

namespace DorleMex.Moneo.Commun.Utils.Json
{
    /// <summary>
    /// Convertisseur JSON des dates selon le format donné (ex. "yyyy-MM-dd" ou "o").
    /// </summary>
    public class DateFormatConverter : IsoDateTimeConverter
    {
        #region Constructeur

        public DateFormatConverter(string format)
        {
            DateTimeFormat = format;
            // The invariant culture keeps the output independent of the machine's culture,
            // including separators and month names.
            Culture = CultureInfo.InvariantCulture;
        }

        #endregion Constructeur
    }
}
