/*
 * Describes a patient search for COM callers as string criteria for Nam, name, first name, birth
 * date and sex, plus an int start index and maximum result count.
 */
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Requete.Interface
{
    [Guid("508167A3-3E81-4524-85EF-87973E008125")]
    [ComVisible(true)]
    public interface IGetPatientsRequete
    {
        string Nam { get; set; }
        string Nom { get; set; }
        string Prenom { get; set; }
        string StrDateNaissance { get; set; }
        string StrSexe { get; set; }
        int IndiceDepart { get; set; }
        int MaxResultats { get; set; }
    }
}
