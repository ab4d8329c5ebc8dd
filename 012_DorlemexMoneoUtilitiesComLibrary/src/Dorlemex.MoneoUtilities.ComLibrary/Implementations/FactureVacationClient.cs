/*
 * Gathers the fields shared by mixed-remuneration and hourly-rate invoices: client and external
 * ids, the professional, the place of dispensing, the billing period, the user, request and
 * approval data, and categories. The class is abstract and hidden from COM, so these members reach
 * COM clients only through FactureMixteClient and FactureTarifHoraireClient, which add their own
 * lines. Dates and times are plain strings that this class neither parses nor compares.
 */
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Facture de vacation, commune aux factures de rémunération mixte et de tarif horaire.
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "FactureVacationClient")]
    public abstract class FactureVacationClient
    {
        /// <summary>
        /// IdClient and IdExterne are separate optional strings. Setting one does not fill the
        /// other.
        /// </summary>
        [DataMember(Name = "idClient", IsRequired = false)]
        public string IdClient { get; set; }

        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        [DataMember(Name = "professionnel", IsRequired = false)]
        public ProfessionnelVacation Professionnel { get; set; }

        [DataMember(Name = "lieuDispensation", IsRequired = false)]
        public LieuDispensationVacationClient LieuDispensation { get; set; }

        [DataMember(Name = "dateDebutPeriode", IsRequired = false)]
        public string DateDebutPeriode { get; set; }

        [DataMember(Name = "dateFinPeriode", IsRequired = false)]
        public string DateFinPeriode { get; set; }

        [DataMember(Name = "utilisateur", IsRequired = false)]
        public string Utilisateur { get; set; }

        [DataMember(Name = "renseignementComplementaire", IsRequired = false)]
        public string RenseignementComplementaire { get; set; }

        /// <summary>
        /// This is the only numeric member here. It is nullable, so a missing total stays null
        /// rather than 0.
        /// </summary>
        [DataMember(Name = "totalMinuteTravaillee", IsRequired = false)]
        public int? TotalMinuteTravaillee { get; set; }
        /// <summary>
        /// Reads and writes go through ParseUtils to TotalMinuteTravaillee. There is one stored
        /// value whichever of the two properties a caller uses.
        /// </summary>
        public string StrTotalMinuteTravaillee { get { return ParseUtils.ToString(TotalMinuteTravaillee); } set { TotalMinuteTravaillee = ParseUtils.ToNullableInt(value); } }

        [DataMember(Name = "considerationSpeciale", IsRequired = false)]
        public string ConsiderationSpeciale { get; set; }

        /// <summary>
        /// Mandataire and Responsable both use the Personnne type. Each is null when its JSON
        /// member is missing.
        /// </summary>
        [DataMember(Name = "mandataire", IsRequired = false)]
        public Personnne Mandataire { get; set; }

        [DataMember(Name = "dateDemande", IsRequired = false)]
        public string DateDemande { get; set; }

        [DataMember(Name = "responsable", IsRequired = false)]
        public Personnne Responsable { get; set; }

        [DataMember(Name = "dateApprobation", IsRequired = false)]
        public string DateApprobation { get; set; }

        [DataMember(Name = "categorie", IsRequired = false)]
        public string Categorie { get; set; }

        [DataMember(Name = "sousCategorie", IsRequired = false)]
        public string SousCategorie { get; set; }

        [DataMember(Name = "dateHeureCreation", IsRequired = false)]
        public string DateHeureCreation { get; set; }
    }
}
