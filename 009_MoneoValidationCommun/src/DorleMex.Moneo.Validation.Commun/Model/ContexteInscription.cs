/*
 * Holds the registration flags that a validation reads from its context. Each flag defaults to
 * false, except ProfessionnelPlus500Inscriptions, which stays null until it is set.
 */
namespace DorleMex.Moneo.Validation.Commun.Model
{
    public class ContexteInscription
    {
        public bool EstConsidereInscrit { get; set; }
        public bool EstConsidereVulnerable { get; set; }
        public bool EstMemeGroupeMedecinFamille { get; set; }
        public bool EstProfessionnelGMF { get; set; }
        public bool EstPatientSansMedecinFamille { get; set; }
        public bool EstPatientSansMedecinFamilleAttribue { get; set; }
        public bool? ProfessionnelPlus500Inscriptions { get; set; }
    }
}
