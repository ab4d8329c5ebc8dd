/*
 * Holds a registration as two Patient records, current and before, plus questions. The questions
 * are added one at a time and read back as an array, as a count, or by index through GetQuestion.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("73C3B099-A2F5-4419-B96E-6E1B64CF837B")]
    public interface IInscription
    {
        Patient Patient { get; set; }
        Patient PatientAvant { get; set; }
        QuestionInscription[] Questions { get; }
        int QuestionsCount { get; }
        void AddQuestion(QuestionInscription item);
        QuestionInscription GetQuestion(int index);
    }
}
