/*
 * Describes an invoice search for COM callers: string filters on licence, account, entry-date
 * range, cutoff date, receivability status and message code, a sort field and order, and an int
 * start index and maximum result count.
 */
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Requete.Interface
{
    [Guid("3182F159-759A-4301-B19C-BAFF69BC1F11")]
    [ComVisible(true)]
    public interface IGetFacturesRequete
    {
        string LicenceProfessionnel { get; set; }
        string NumeroCompteAdministratif { get; set; }
        /// <summary>
        /// Dates travel as strings, so callers must match whatever format the implementation
        /// parses.
        /// </summary>
        string StrDateSaisieDebutPeriode { get; set; }
        string StrDateSaisieFinPeriode { get; set; }
        string StrDateCoupure { get; set; }
        string StatutRecevabilite { get; set; }
        string CodeMessageExplicatif { get; set; }
        string TrierPar { get; set; }
        string Ordre { get; set; }
        int IndiceDepart { get; set; }
        int MaxResultats { get; set; }

        string _TrierParDateSaisie { get;}
        string _TrierParLicenceProfessionnelDateSaisie { get; }
        string _TrierParNumeroRAMQ { get; }
        string _OrdreAscendant { get; }
        string _OrdreDescendant { get; }
    }
}
