/*
 * COM-visible system-parameter result holding application versions, permitted functions and
 * version validations, with each array reachable by index and count.
 */
using DorleMex.Moneo.Client.DataSource.Reponse.Interface;using DorleMex.Moneo.Client.Model;using DorleMex.Moneo.Client.Model.Validation;using System.Collections.Generic;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client.DataSource.Reponse{[Guid("0FBDAE85-A589-43C1-B47A-A17FE6323B94")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GetSystemeParametreReponse : IGetSystemeParametreReponse
    {
        public VersionApplication[] Versions { get; set; }

        public VersionApplication GetVersionByIndex(int index)
        {
            // The index must lie in 0 to VersionsCount - 1.
            return Versions[index];
        }

        /// <summary>
        /// Evaluated on each read; throws NullReferenceException if Versions is null, and
        /// FonctionsPermiseCount does the same for FonctionsPermise.
        /// </summary>
        public int VersionsCount => Versions.Length;

        public FonctionPermise[] FonctionsPermise { get; set; }

        public FonctionPermise GetFonctionPermiseByIndex(int index)
        {
            return FonctionsPermise[index];
        }

        public int FonctionsPermiseCount => FonctionsPermise.Length;

        public ValidationVersion Validations { get; set; }
    }
}
