using System.Net.Http.Headers;

namespace DorleMex.Moneo.Commun.Utils.Http
{
    /// <summary>
    /// Contenu d'un fichier téléchargé : le type de contenu et les octets.
    /// </summary>
    public class FileContent
    {
        #region Constructeur

        /// <summary>
        /// Both values are kept as given. The content type comes straight from the response header,
        /// so it is null when the server sent no Content-Type.
        /// </summary>
        public FileContent(MediaTypeHeaderValue contentType, byte[] content)
        {
            ContentType = contentType;
            Content = content;
        }

        #endregion Constructeur

        #region Proprietes

        /// <summary>
        /// Type de contenu de la réponse.
        /// </summary>
        public MediaTypeHeaderValue ContentType { get; set; }

        /// <summary>
        /// Contenu du fichier.
        /// </summary>
        public byte[] Content { get; set; }

        #endregion Proprietes
    }
}
