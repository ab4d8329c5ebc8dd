/*
 * Describes an existing billing profile as the server returns it under the contract name
 * "ProfilFacturation", not the class name. Compared with ProfilFacturationCreation, it adds an id,
 * a used flag and a full name, types the account type as a TypeCompteProfessionnel object and
 * keeps the administrative account number as a string.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("DDA37C28-AA67-4B1E-931C-38618256168C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfilFacturation")]
    public class ProfilFacturationDetail : IProfilFacturationDetail
    {
        [DataMember(Name = "id", IsRequired = true)]
        public int Id { get; set; }
        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        public TypeCompteProfessionnel TypeCompteProfessionnel { get; set; }
        [DataMember(Name = "estUtilise", IsRequired = true)]
        public bool EstUtilise { get; set; }
        [DataMember(Name = "codeLieuDispensation", IsRequired = false)]
        public string CodeLieuDispensation { get; set; }
        [DataMember(Name = "typeInscriptionPriseCharge", IsRequired = false)]
        public string TypeInscriptionPriseCharge { get; set; }
        [DataMember(Name = "numeroGmf", IsRequired = false)]
        public string NumeroGmf { get; set; }
        [DataMember(Name = "isPrincipal", IsRequired = false)]
        public bool IsPrincipal { get; set; }
        /// <summary>
        /// A string here, while ProfilFacturationCreation holds the same wire field as int?.
        /// </summary>
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public string NumeroCompteAdministratif { get; set; }
        [DataMember(Name = "nomCompte", IsRequired = false)]
        public string NomCompte { get; set; }
        [DataMember(Name = "nomComplet", IsRequired = false)]
        public string NomComplet { get; set; }
    }
}
