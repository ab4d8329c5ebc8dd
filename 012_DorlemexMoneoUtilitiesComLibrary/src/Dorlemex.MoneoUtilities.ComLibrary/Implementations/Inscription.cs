/*
 * Bundles a patient registration: the patient, the patient before the change, and the answers to
 * the registration questions. Questions are added with AddQuestion. They are read back either as a
 * whole array or one at a time through QuestionsCount and GetQuestion.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Inscription d'un patient : le patient, le patient avant modification et les réponses aux questions.
    /// </summary>
    [Guid("AE980C5C-D04E-47B1-A645-B38EA59BEC7B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Inscription")]
    public class Inscription : IInscription
    {
        private ListeTableau<QuestionInscription> _questions = new ListeTableau<QuestionInscription>();

        [DataMember(Name = "patient", IsRequired = false)]
        public Patient Patient { get; set; }

        [DataMember(Name = "patientAvant", IsRequired = false)]
        public Patient PatientAvant { get; set; }

        [DataMember(Name = "questions", IsRequired = false)]
        public QuestionInscription[] Questions
        {
            // Returns a new array on each read, and null while no question has been added.
            get { return _questions.Tableau; }
        }

        public int QuestionsCount
        {
            get { return _questions.Count; }
        }

        public void AddQuestion(QuestionInscription item)
        {
            _questions.Add(item);
        }

        public QuestionInscription GetQuestion(int index)
        {
            // The index must be between 0 and QuestionsCount - 1. Otherwise the underlying list
            // throws ArgumentOutOfRangeException.
            return _questions[index];
        }
    }
}
