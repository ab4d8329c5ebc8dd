/*
 * Outcome of a patient clean request, given as four independent flags. Each flag is false when the
 * response doesn't set it.
 */
namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class PostCleanPatientReponse
    {
        public bool Success { get; set; }
        public bool IsPatientNotFound { get; set; }
        public bool HasIdlePresence { get; set; }
        public bool HasActiveFacture { get; set; }
    }
}
