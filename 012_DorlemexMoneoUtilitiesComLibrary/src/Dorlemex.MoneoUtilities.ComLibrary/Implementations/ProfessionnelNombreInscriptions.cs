/*
 * Pairs a licence with a growing list of NombreInscriptions. The constructor creates the list, Add
 * appends to it, and the serialized property hands back a copy.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("5B678A22-66A9-4AD6-B742-BC6EDF6406D7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelNombreInscriptions")]
    public class ProfessionnelNombreInscriptions : IProfessionnelNombreInscriptions
    {
        public ProfessionnelNombreInscriptions()
        {
            // Add depends on this list existing.
            _listeNombreInscriptions = new List<NombreInscriptions>();
        }

        [DataMember(Name = "licence", IsRequired = true)]
        public string Licence { get; set; }

        [DataMember(Name = "listeNombreInscriptions", IsRequired = true)]
        public NombreInscriptions[] ListeNombreInscriptions { get { return _listeNombreInscriptions.ToArray(); } }

        private List<NombreInscriptions> _listeNombreInscriptions;

        public void Add(NombreInscriptions item)
        {
            _listeNombreInscriptions.Add(item);
        }
    }

}
