/*
 * Invoice search criteria built on PagingRequete. The filters are a professional licence,
 * NumeroCompteAdministratif, an entry-date window from DateSaisieDebutPeriode to
 * DateSaisieFinPeriode, DateCoupure, and status and message-code filters. The sort field, the sort
 * order and versionApi are carried as plain strings.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    using System;

    public class GetFacturesRequete : PagingRequete
    {
        public string LicenceProfessionnel { get; set; }
        public string NumeroCompteAdministratif { get; set; }
        public DateTime? DateSaisieDebutPeriode { get; set; }
        public DateTime? DateSaisieFinPeriode { get; set; }
        public DateTime? DateCoupure { get; set; }
        public string StatutRecevabilite { get; set; }
        public string CodeMessageExplicatif { get; set; }
		public string TrierPar { get; set; }
		public string Ordre { get; set; }
		public string versionApi { get; set; }
    }
}
