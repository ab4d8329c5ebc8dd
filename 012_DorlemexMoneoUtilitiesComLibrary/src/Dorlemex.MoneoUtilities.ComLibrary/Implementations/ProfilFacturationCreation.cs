/*
 * Describes a billing profile to create for a professional. Only the account type is required.
 * StrNumeroCompteAdministratif is a string view over the nullable administrative account number;
 * it carries no DataMember, so only the int? form goes on the wire.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("E4671249-52C8-43A0-BE19-B13441DF7B05")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfilFacturationCreation")]
    public class ProfilFacturationCreation : IProfilFacturationCreation
    {
        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        public string TypeCompteProfessionnel { get; set; }
        [DataMember(Name = "codeLieuDispensation", IsRequired = false)]
        public string CodeLieuDispensation { get; set; }
        [DataMember(Name = "typeInscriptionPriseCharge", IsRequired = false)]
        public string TypeInscriptionPriseCharge { get; set; }
        [DataMember(Name = "numeroGmf", IsRequired = false)]
        public string NumeroGmf { get; set; }
        [DataMember(Name = "isPrincipal", IsRequired = false)]
        public bool IsPrincipal { get; set; }
        public string StrNumeroCompteAdministratif
        {
            get
            {
                // Converts null to an empty string, so a COM caller always gets a string.
                if (NumeroCompteAdministratif.HasValue)
                    return NumeroCompteAdministratif.Value.ToString();
                return string.Empty;
            }
            set
            {
                int val;
                // int.TryParse accepts surrounding spaces, so " 42 " stores 42, while "abc", "",
                // null or "2147483648" (too large for int) clear the value to null instead of
                // throwing.
                if (int.TryParse(value, out val))
                {
                    NumeroCompteAdministratif = val;
                }
                else
                {
                    NumeroCompteAdministratif = null;
                }
            }
        }
        [DataMember(Name = "nomCompte", IsRequired = false)]
        public string NomCompte { get; set; }
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }
    }
}
