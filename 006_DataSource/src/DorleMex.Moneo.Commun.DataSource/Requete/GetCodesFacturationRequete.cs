/*
 * Billing-code search criteria, built on PagingRequete's defaults of start index 0 and 100
 * results. Reference and nullable fields stay null when unset. The two booleans, RechercheAvancee
 * and EstVulnerable, fall back to false, so an unset flag can't be told apart from an explicit
 * false.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    using DorleMex.Moneo.Commun.Model.Enumeration;
    using System;

    public class GetCodesFacturationRequete : PagingRequete
    {
        public GetCodesFacturationRequete()
        {
        }

        public string TexteRecherche { get; set; }
        public bool RechercheAvancee { get; set; }
        public string CodeSpecialiteMedicale { get; set; }
        public int? NumeroEntente { get; set; }
        public string LicenceProfessionnel { get; set; }
        public DateTime? DateService { get; set; }
        public DateTime? DateNaissance { get; set; }
        public string StatutInscription { get; set; }
        public bool EstVulnerable { get; set; }
    }
}
