/*
 * An explanatory message about an invoice's admissibility, with a code, a text and an optional
 * invoice line number, exposed both as a nullable int and as a string for COM callers.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Message explicatif de la recevabilité d'une facture.
    /// </summary>
    [Guid("9E93B193-37A6-4F82-A5A6-933E3FD905CE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "MessageExplicatif")]
    public class MessageExplicatif : IMessageExplicatif
    {
        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        [DataMember(Name = "texte", IsRequired = false)]
        public string Texte { get; set; }

        /// <summary>
        /// Nullable, so a message that refers to no line keeps null. StrNumeroLigne converts to and
        /// from this value through ParseUtils.
        /// </summary>
        [DataMember(Name = "numeroLigne", IsRequired = false)]
        public int? NumeroLigne { get; set; }

        /// <summary>
        ///     Numéro de la ligne de facture à corriger
        /// </summary>
        public string StrNumeroLigne { get { return ParseUtils.ToString(NumeroLigne); } set { NumeroLigne = ParseUtils.ToNullableInt(value); } }
    }
}
