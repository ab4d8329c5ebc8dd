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
        public string StrNumeroReference
        {
            get
            {
                if (NumeroReference != null)
                    return NumeroReference.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    NumeroReference = d;
                }
                else
                {
                    NumeroReference = null;
                }
            }
        }

        [DataMember(Name = "nombreMinuteTravaillee", IsRequired = false)]
        public int? NombreMinuteTravaillee { get; set; }
        public string StrNombreMinuteTravaillee
        {
            get
            {
                if (NombreMinuteTravaillee != null)
                    return NombreMinuteTravaillee.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    NombreMinuteTravaillee = d;
                }
                else
                {
                    NombreMinuteTravaillee = null;
                }
            }
        }

        [DataMember(Name = "activite", IsRequired = false)]
        public ActiviteVacationClient Activite { get; set; }

        [DataMember(Name = "secteurDispensation", IsRequired = false)]
        public SecteurDispensationVacationClient SecteurDispensation { get; set; }
    }
}
