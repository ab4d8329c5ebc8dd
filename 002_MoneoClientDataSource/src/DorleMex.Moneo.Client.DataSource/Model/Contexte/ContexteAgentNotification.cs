/*
 * Holds an identifier and a credential for agent notification; the constructor starts Credential
 * as a new MoneoCredential, so it is not null unless it is later set to null.
 */
using DorleMex.Moneo.Commun.Utils.Securite;

namespace DorleMex.Moneo.Client.DataSource.Model.Contexte
{
    public class ContexteAgentNotification
    {
        public ContexteAgentNotification()
        {
            Credential = new MoneoCredential();
        }

        public string Id { get; set; }
        public MoneoCredential Credential { get; set; }
    }
}
