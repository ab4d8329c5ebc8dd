/*
 * Holds the result of a query for RAMQ account states: ResultatMoneo's shared members, one
 * EtatCompteRamq and a flag for further results. Both are optional, so they default to null and
 * false.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("A3AC5531-7C2E-48CC-9077-A2E675237E14")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatGetEtatsCompteRamq")]
    public class ResultatGetEtatsCompteRamq : ResultatMoneo, IResultatGetEtatsCompteRamq
    {
        [DataMember(Name = "autresResultatsDisponibles", IsRequired = false)]
        public bool AutresResultatsDisponibles { get; set; }
        [DataMember(Name = "etatCompteRamq", IsRequired = false)]
        public EtatCompteRamq EtatCompteRamq { get; set; }
    }
}
