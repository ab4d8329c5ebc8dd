/*
 * Holds one received account-statement file as a COM-visible data contract: its raw bytes,
 * reception date, file name and sequence number.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("969CAEDE-F436-412D-B967-27DFA6134F7F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "EtatCompteRamq")]
    public class EtatCompteRamq : ComLibrary.Interfaces.IEtatCompteRamq
    {
        [DataMember(Name = "data", IsRequired = false)]
        public Byte[] Data { get; set; }
        /// <summary>
        /// DateReception is kept as text, so nothing here parses or checks its format.
        /// </summary>
        [DataMember(Name = "dateReception", IsRequired = false)]
        public string DateReception { get; set; }
        [DataMember(Name = "nomFichier", IsRequired = false)]
        public string NomFichier { get; set; }
        /// <summary>
        /// No member is required, so a missing numeroSequence leaves 0.
        /// </summary>
        [DataMember(Name = "numeroSequence", IsRequired = false)]
        public int NumeroSequence { get; set; }
    }
}
