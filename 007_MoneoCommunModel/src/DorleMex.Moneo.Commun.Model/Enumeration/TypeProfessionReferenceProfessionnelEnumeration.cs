/*
 * Professions of a referring professional, numbered 0 to 23 in declaration order, with medecin at
 * 0 as the default.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeProfessionReferenceProfessionnelEnumeration
    {
        medecin = 0,
        optometriste,
        infirmierepraticiennespecialisee,
        travailleursocial,
        ergotherapeute,
        sagefemme,
        physiotherapeute,
        psychologue,
        audiologiste,
        audioprothesiste,
        coroner,
        medecindelacommission,
        orthophoniste,
        pharmacien,
        medecinomnipraticien,
        medecinspecialiste,
        resident,
        dentiste,
        chirurgiendentiste,
        specialistechirurgiebuccale,
        anesthesiologiste,
        autres,
        /// <summary>
        /// Optometriste (22) and SageFemme (23) are distinct from the lowercase optometriste (1)
        /// and sagefemme (5), so the two spellings never compare equal.
        /// </summary>
        Optometriste,
        SageFemme
    }
}
