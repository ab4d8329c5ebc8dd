/*
 * Describes an invoice file to import: a medical specialty code and the uploaded file as data
 * members, plus a local file path.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("7C0A8ECE-8019-442A-AFD4-2521E93837E2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ImportationFichierFacture")]
    public class ImportationFichierFacture : Interfaces.IImportationFichierFacture
    {

        [DataMember(Name = "codeSpecialiteMedicale", IsRequired = false)]
        public string CodeSpecialiteMedicale { get; set; }


        [DataMember(Name = "fichier", IsRequired = false)]
        public FichierTeleverse Fichier { get; set; }

        /// <summary>
        /// FilePath has no DataMember attribute, so it is never written to or read from the
        /// serialized form.
        /// </summary>
        public string FilePath { get; set; }
    }
}
