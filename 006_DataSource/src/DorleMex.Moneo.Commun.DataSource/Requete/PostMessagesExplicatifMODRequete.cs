/*
 * Wraps an array of MessageExplicatifMOD records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostMessagesExplicatifMODRequete
    {
        public MessageExplicatifMOD[] messagesExplicatifMod { get; set; }
    }
}
