/*
 * Extends ResultatMoneo with a more-results flag and one EtatCompteRamqCalcul, under a contract
 * name that omits Ramq. Absent keys leave the flag false and the object null.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("6C1DE43C-8DE7-4520-BDC6-ABF92E27B37E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatGetEtatsCompteCalcul")]
    public class ResultatGetEtatsCompteRamqCalcul : ResultatMoneo, Interfaces.IResultatGetEtatsCompteRamqCalcul
    {

        [DataMember(Name = "autresResultatsDisponibles", IsRequired = false)]
        public bool AutresResultatsDisponibles { get; set; }

        [DataMember(Name = "etatCompteRamqCalcul", IsRequired = false)]
        public EtatCompteRamqCalcul EtatCompteRamqCalcul { get; set; }
    }
}
