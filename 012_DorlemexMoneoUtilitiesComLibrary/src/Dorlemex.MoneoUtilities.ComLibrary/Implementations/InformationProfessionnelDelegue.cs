/*
 * Holds a name, a first name, two optional numbers and a start date as an optional-member data
 * contract exposed to COM. Classe and Numero are nullable, so an absent key leaves them null
 * rather than 0. Each of them has a string companion property that is excluded from serialization
 * and shares its value.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("CCC6DA45-62F0-4733-8AC2-5F1777EB209D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "InformationProfessionnelDelegue")]
    public class InformationProfessionnelDelegue : Interfaces.IInformationProfessionnelDelegue
    {

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }


        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [DataMember(Name = "classe", IsRequired = false)]
        public int? Classe { get; set; }

        /// <summary>
        /// Reads as the number's text, or an empty string when Classe is null. Writing text that
        /// int.TryParse accepts, such as "7", sets Classe to 7; anything else, including null or
        /// "", sets Classe to null.
        /// </summary>
        public string StrClasse
        {
            get
            {
                if (Classe != null)
                    return Classe.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    Classe = d;
                }
                else
                {
                    Classe = null;
                }
            }
        }

        [DataMember(Name = "numero", IsRequired = false)]
        public int? Numero { get; set; }

        /// <summary>
        /// Same conversion as StrClasse, applied to Numero.
        /// </summary>
        public string StrNumero
        {
            get
            {
                if (Numero != null)
                    return Numero.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    Numero = d;
                }
                else
                {
                    Numero = null;
                }
            }
        }

        [DataMember(Name = "dateDebutAssociation", IsRequired = false)]
        public string DateDebutAssociation { get; set; }

    }
}
