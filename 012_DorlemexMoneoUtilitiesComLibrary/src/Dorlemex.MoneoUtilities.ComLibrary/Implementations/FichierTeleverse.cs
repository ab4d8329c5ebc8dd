using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Web;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Fichier téléversé vers Moneo : nom, contenu (en base64 dans le JSON) et type MIME.
    /// </summary>
    [Guid("9E642E3C-3C34-4D4F-9710-B6DC608D36BE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "FichierTeleverse")]
    public class FichierTeleverse : IFichierTeleverse, IFileData
    {
        [DataMember(Name = "name", IsRequired = false)]
        public string Name { get; set; }

        [DataMember(Name = "data", IsRequired = false)]
        public byte[] Data { get; set; }

        [DataMember(Name = "encoding", IsRequired = false)]
        public string Encoding { get; set; }

        [DataMember(Name = "mimetype", IsRequired = false)]
        public string Mimetype { get; set; }

        /// <summary>
        /// Lit le fichier indiqué pour le téléverser.
        /// </summary>
        /// <param name="path">Chemin du fichier</param>
        public static FichierTeleverse Ouvrir(string path)
        {
            return new FichierTeleverse
            {
                Name = Path.GetFileName(path),
                Data = File.ReadAllBytes(path),
                Encoding = "base64",
                Mimetype = MimeMapping.GetMimeMapping(path)
            };
        }
    }
}
