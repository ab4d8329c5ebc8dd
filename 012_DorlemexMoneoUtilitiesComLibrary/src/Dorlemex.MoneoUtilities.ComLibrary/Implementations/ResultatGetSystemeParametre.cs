/*
 * Result of the agency system-parameter call. Besides the error and HTTP status inherited from
 * ResultatMoneo, it carries the validation versions, the allowed application versions and the
 * allowed functions. Both arrays have a Count property and an index getter, so a COM caller can
 * loop from 0 to Count − 1.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Paramètres système de l'agence : versions permises et fonctions permises.
    /// </summary>
    [Guid("DFD19A7D-DA20-4396-8706-1CD34C73797A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatGetSystemeParametre")]
    public class ResultatGetSystemeParametre : ResultatMoneo, IResultatGetSystemeParametre
    {
        /// <summary>
        /// Filled from the JSON member "validations", not "validationVersion", and stays null when
        /// that member is absent.
        /// </summary>
        [DataMember(Name = "validations", IsRequired = false)]
        public ValidationVersion ValidationVersion { get; set; }

        [DataMember(Name = "versions", IsRequired = false)]
        public VersionApplication[] Versions { get; set; }

        [DataMember(Name = "fonctionsPermise", IsRequired = false)]
        public FonctionPermise[] FonctionsPermise { get; set; }

        public int VersionsCount
        {
            // Returns 0 when no "versions" member was read, so a caller's loop never touches a
            // null array.
            get { return Versions != null ? Versions.Count() : 0; }
        }

        public VersionApplication GetVersionByIndex(int index)
        {
            return Versions[index];
        }

        public int FonctionsPermiseCount
        {
            get { return FonctionsPermise != null ? FonctionsPermise.Count() : 0; }
        }

        public FonctionPermise GetFonctionPermiseByIndex(int index)
        {
            return FonctionsPermise[index];
        }
    }
}
