/*
 * Account-state list filters with paging defaults of start index 0 and 100 results. Each filter is
 * nullable and stays null when unset.
 */
using System;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetEtatsCompteRequete : PagingRequete
    {
        public GetEtatsCompteRequete() { }

        public DateTime? DateEtatCompte { get; set; }
        public string LicenceProfessionnel { get; set; }
        public int? NumeroCompteAdministratif { get; set; }
    }
}
