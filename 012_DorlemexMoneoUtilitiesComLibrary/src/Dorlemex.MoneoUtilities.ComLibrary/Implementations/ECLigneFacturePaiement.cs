/*
 * One paid line of an invoice in the account statement, exposed to COM through
 * IECLigneFacturePaiement. It holds the line number, the service and payment dates, the amount
 * paid and the formula, and it is the element type of ECPaiement.Lignes.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Paiement d'une ligne de facture dans l'état de compte.
    /// </summary>
    [Guid("315CFD4A-D0E7-4FEF-B9AF-5263661B07C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ECLigneFacturePaiement")]
    public class ECLigneFacturePaiement : IECLigneFacturePaiement
    {
        [DataMember(Name = "numeroLigne", IsRequired = false)]
        public int NumeroLigne { get; set; }

        /// <summary>
        /// DateTime is not nullable, so when dateService or datePaiement is missing the value is
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember(Name = "dateService", IsRequired = false)]
        public DateTime DateService { get; set; }

        [DataMember(Name = "datePaiement", IsRequired = false)]
        public DateTime DatePaiement { get; set; }

        [DataMember(Name = "montantPaye", IsRequired = false)]
        public int MontantPaye { get; set; }

        [DataMember(Name = "formule", IsRequired = false)]
        public string Formule { get; set; }
    }
}
