/*
 * COM-visible set of feature flags, credential, station and server validation version;
 * ReferenceControleur.Initialiser takes its Station to key the reference-update lock.
 */
using DorleMex.Moneo.Client.Interface;using DorleMex.Moneo.Client.Model;using System.Runtime.InteropServices;namespace DorleMex.Moneo.Client{[Guid("386B94B7-2134-43E5-92B0-25CAEABDF55E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MoneoClientInitArguments : IMoneoClientInitArguments
    {
        public bool FonctionValidationMoneoEstActive { get; set; }

        public bool FonctionReferentielMoneoEstActive { get; set; }

        public Credential Credential { get; set; }

        public Station Station { get; set; }

        public int ValidationVersionServeur { get; set; }
    }
}
