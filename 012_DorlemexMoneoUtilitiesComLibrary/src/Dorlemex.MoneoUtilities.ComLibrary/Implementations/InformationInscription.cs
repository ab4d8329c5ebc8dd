/*
 * Holds one registration record as a data contract exposed to COM through its interface. The wire
 * keys are the camelCase names given in each DataMember, and every member is optional on input. An
 * absent key leaves a string null and an int at 0. NumeroActuelEtablissement is the only nullable
 * number, and StrNumeroActuelEtablissement reads and writes that same value as text.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("BF03D77D-E148-4CE0-802A-2D852D893458")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "InformationInscription")]
    public class InformationInscription : Interfaces.IInformationInscription
    {
        [DataMember(Name = "nomProfessionnel", IsRequired = false)]
        public string NomProfessionnel { get; set; }

        [DataMember(Name = "prenomProfessionnel", IsRequired = false)]
        public string PrenomProfessionnel { get; set; }

        [DataMember(Name = "classeProfessionnel", IsRequired = false)]
        public int ClasseProfessionnel { get; set; }

        [DataMember(Name = "numeroProfessionnel", IsRequired = false)]
        public int NumeroProfessionnel { get; set; }

        [DataMember(Name = "dateDebutRelationProfessionnel", IsRequired = false)]
        public string DateDebutRelationProfessionnel { get; set; }

        /// <summary>
        /// The wire key differs from the property name, and serialized data must use the key, not
        /// the property name.
        /// </summary>
        [DataMember(Name = "dateFinRelationProfessionnelString", IsRequired = false)]
        public string DateFinRelationProfessionnel { get; set; }

        [DataMember(Name = "numeroActuelEtablissement", IsRequired = false)]
        public int? NumeroActuelEtablissement { get; set; }

        /// <summary>
        /// Not a data member, so it is never serialized; it only converts. Reading gives the number
        /// as text, or an empty string when it is null. Writing "42" stores 42, while "abc", an
        /// empty string or null stores null.
        /// </summary>
        public string StrNumeroActuelEtablissement
        {
            get
            {
                if (NumeroActuelEtablissement != null)
                    return NumeroActuelEtablissement.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    NumeroActuelEtablissement = d;
                }
                else
                {
                    NumeroActuelEtablissement = null;
                }
            }
        }

        [DataMember(Name = "nomActuelEtablissement", IsRequired = false)]
        public string NomActuelEtablissement { get; set; }

        [DataMember(Name = "nomLocalite", IsRequired = false)]
        public string NomLocalite { get; set; }
    }
}
