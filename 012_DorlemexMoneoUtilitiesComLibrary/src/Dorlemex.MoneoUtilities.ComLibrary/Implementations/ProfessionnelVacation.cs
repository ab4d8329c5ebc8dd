/*
 * Identifies a professional for a vacation by licence, account type and an optional administrative
 * account number. StrNumeroCompteAdministratif converts that number to and from a string for COM
 * callers.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("6A66165F-5CE5-4EA4-968B-700B5658DDB9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelVacation")]
    public class ProfessionnelVacation : Interfaces.IProfessionnelVacation
    {
        /// <summary>
        /// Licence and account type are the only required members here, so serialized data must
        /// contain both.
        /// </summary>
        [DataMember(Name = "licence", IsRequired = true)]
        public string Licence { get; set; }

        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        public string TypeCompteProfessionnel { get; set; }


        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }

        /// <summary>
        /// Not serialized. For example, "1234" stores 1234, while "" or non-numeric text clears the
        /// value to null. The getter returns "" when no number is set.
        /// </summary>
        public string StrNumeroCompteAdministratif
        {
            get
            {
                if (NumeroCompteAdministratif != null)
                    return NumeroCompteAdministratif.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    NumeroCompteAdministratif = d;
                }
                else
                {
                    NumeroCompteAdministratif = null;
                }
            }
        }


        
    }
}
