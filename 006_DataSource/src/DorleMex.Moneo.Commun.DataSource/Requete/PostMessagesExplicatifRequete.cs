/*
 * Wraps an array of MessageExplicatif records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostMessagesExplicatifRequete
    {
        public MessageExplicatif[] messagesExplicatif { get; set; }
    }
}
