/*
 * Holds the fields shared by a vacation line's activity for the data-contract JSON: a reference
 * number, the minutes worked, the activity and the dispensing sector. The class is abstract and
 * hidden from COM, so COM clients reach these members only through derived classes. Each nullable
 * number also has a string view for callers that pass text.
 */
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Activité d'une ligne de vacation, commune aux lignes de rémunération mixte et de tarif horaire.
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "ActiviteLigneVacationClient")]
    public abstract class ActiviteLigneVacationClient
    {
        [DataMember(Name = "numeroReference", IsRequired = false)]
        public int? NumeroReference { get; set; }
        /// <summary>
        /// This property has no storage of its own. Reads and writes go through ParseUtils to
        /// NumeroReference, so setting this string replaces the number.
        /// </summary>
        public string StrNumeroReference { get { return ParseUtils.ToString(NumeroReference); } set { NumeroReference = ParseUtils.ToNullableInt(value); } }

        [DataMember(Name = "nombreMinuteTravaillee", IsRequired = false)]
        public int? NombreMinuteTravaillee { get; set; }
        public string StrNombreMinuteTravaillee { get { return ParseUtils.ToString(NombreMinuteTravaillee); } set { NombreMinuteTravaillee = ParseUtils.ToNullableInt(value); } }

        /// <summary>
        /// Activite and SecteurDispensation are nested objects. Each one is null when its JSON
        /// member is missing.
        /// </summary>
        [DataMember(Name = "activite", IsRequired = false)]
        public ActiviteVacationClient Activite { get; set; }

        [DataMember(Name = "secteurDispensation", IsRequired = false)]
        public SecteurDispensationVacationClient SecteurDispensation { get; set; }
    }
}
