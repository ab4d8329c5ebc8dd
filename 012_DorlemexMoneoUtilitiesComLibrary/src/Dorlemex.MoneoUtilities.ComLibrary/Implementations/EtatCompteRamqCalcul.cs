/*
 * Holds a calculated account statement with its ExplicationCalcul entries, and gives COM callers a
 * count and an indexed getter to walk those entries one at a time.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("1EFEAEA2-812F-47F8-8ED9-18CA8FCB1586")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "EtatCompteRamqCalcul")]
    public class EtatCompteRamqCalcul : ComLibrary.Interfaces.IEtatCompteRamqCalcul
    {
        [DataMember(Name = "dateReception", IsRequired = false)]
        public string DateReception { get; set; }
        [DataMember(Name = "nomFichier", IsRequired = false)]
        public string NomFichier { get; set; }
        [DataMember(Name = "numeroSequence", IsRequired = false)]
        public int NumeroSequence { get; set; }
        [DataMember(Name = "explicationCalculs", IsRequired = false)]
        public ExplicationCalcul[] ExplicationCalculs { get; set; }

        /// <summary>
        /// A null array counts as 0, so callers can loop from 0 to this count without a null check.
        /// </summary>
        public int ExplicationCalculsCount { get { return ExplicationCalculs == null ? 0 : ExplicationCalculs.Count(); } }

        /// <summary>
        /// The index is not checked: a null array throws NullReferenceException, an index outside
        /// 0..count-1 throws IndexOutOfRangeException.
        /// </summary>
        public ExplicationCalcul GetExplicationCalcul(int index)
        {
            return ExplicationCalculs[index];
        }
    }
}
