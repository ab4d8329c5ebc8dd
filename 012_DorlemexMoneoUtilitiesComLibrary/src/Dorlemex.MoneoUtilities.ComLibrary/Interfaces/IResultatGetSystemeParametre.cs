/*
 * Returns a read-only ValidationVersion and two lists, versions and permitted functions, each read
 * by index with its own count. It also carries an HTTP status code beside the ResultatErreur.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("AA2962B5-A803-4412-BBBC-52E97924300D")]
    [ComVisible(true)]
    public interface IResultatGetSystemeParametre
    {
        ValidationVersion ValidationVersion { get; }

        /// <summary>
        /// Pairs with VersionsCount, just as GetFonctionPermiseByIndex pairs with
        /// FonctionsPermiseCount.
        /// </summary>
        VersionApplication GetVersionByIndex(int index);
        int VersionsCount { get; }
        FonctionPermise GetFonctionPermiseByIndex(int index);
        int FonctionsPermiseCount { get; }
        ResultatErreur ResultatErreur { get; set; }
        int HttpStatusCode { get; set; }
    }
}
