/*
 * Holds one page of professional search results together with ResultatMoneo's shared members. The
 * flag reports whether the server has more results, and the count and accessor let COM clients
 * walk the array.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("C0C78AE3-35DC-48E0-B276-AE67EED617E7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelResultatRecherche")]
    public class ProfessionnelResultatRecherche : ResultatMoneo, IProfessionnelResultatRecherche
    {
        [DataMember(Name = "autresResultatsDisponibles", IsRequired = true)]
        public bool autresResultatsDisponibles { get; set; }
        [DataMember(Name = "professionnels", IsRequired = true)]
        public ProfessionnelDetail[] Professionnels { get; set; }
        /// <summary>
        /// Throws ArgumentNullException if Professionnels was never set.
        /// </summary>
        public int ProfessionnelsCount { get { return Professionnels.Count(); } }

        public ProfessionnelDetail GetProfessionnel(int index)
        {
            // Plain array access; an out-of-range index throws IndexOutOfRangeException.
            return Professionnels[index];
        }
    }
}
