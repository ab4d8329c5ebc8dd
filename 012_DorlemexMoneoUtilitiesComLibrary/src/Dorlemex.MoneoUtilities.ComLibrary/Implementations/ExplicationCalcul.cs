/*
 * Explains one calculation period of an account statement, with its dates and the professionals
 * involved, exposed to COM through a count and an indexed getter.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
        [Guid("9BBB997F-E0FE-4998-845F-38A75E78E364")]
        [ClassInterface(ClassInterfaceType.None)]
        [ComVisible(true)]
        [DataContract(Name = "ExplicationCalcul")]
        public class ExplicationCalcul : ComLibrary.Interfaces.IExplicationCalcul
        {
        [DataMember(Name = "dateEtatCompte", IsRequired = true)]
        public string DateEtatCompte { get; set; }

        /// <summary>
        /// DateCoupure is an optional DateTime, so when absent it stays DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember(Name = "dateCoupure", IsRequired = false)]
        public DateTime DateCoupure { get; set; }

        [DataMember(Name = "debutPeriode", IsRequired = true)]
        public DateTime DebutPeriode { get; set; }

        [DataMember(Name = "finPeriode", IsRequired = true)]
        public DateTime FinPeriode { get; set; }

        [DataMember(Name = "professionnels", IsRequired = false)]
        public ECProfessionnel[] Professionnels { get; set; }

        /// <summary>
        /// Returns 0 for a null array; GetProfessionnel has no such guard and throws on a null
        /// array or an index outside 0..count-1.
        /// </summary>
        public int ProfessionnelsCount { get { return Professionnels == null ? 0 : Professionnels.Count(); } }

        public ECProfessionnel GetProfessionnel(int index)
        {
            return Professionnels[index];
        }
    }
}
