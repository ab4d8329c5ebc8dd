/*
 * Context-element search criteria with inherited paging. Niveau and TypeFacture are non-nullable
 * enums, so when unset they hold the enum's zero value rather than null. NumeroEntente and
 * DateService, by contrast, stay null when unset.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;
using System;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetElementsContexteRequete : PagingRequete
    {
        public GetElementsContexteRequete() { }
        public string TexteRecherche { get; set; }
        public bool RechercheAvancee { get; set; }
        public string CodeSpecialiteMedicale { get; set; }
        public NiveauElementContexteEnumeration Niveau { get; set; }
        public TypeFactureEnumeration TypeFacture { get; set; }
        public int? NumeroEntente { get; set; }
        public DateTime? DateService { get; set; }
    }
}
