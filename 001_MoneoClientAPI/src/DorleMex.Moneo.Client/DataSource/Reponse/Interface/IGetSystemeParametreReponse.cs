/*
 * Presents two indexed lists, application versions and permitted functions, each as a get-by-index
 * method with a read-only count for COM callers.
 */
using DorleMex.Moneo.Client.Model;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Reponse.Interface
{
    [Guid("BAED8ABA-7122-41BA-BD32-5CE54B5FA25E")]
    [ComVisible(true)]
    public interface IGetSystemeParametreReponse
    {
        VersionApplication GetVersionByIndex(int index);
        int VersionsCount { get; }

        FonctionPermise GetFonctionPermiseByIndex(int index);
        int FonctionsPermiseCount { get; }
    }
}
