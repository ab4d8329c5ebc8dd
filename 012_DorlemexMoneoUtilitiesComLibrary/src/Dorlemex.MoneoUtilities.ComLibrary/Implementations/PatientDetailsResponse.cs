using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Inscriptions de patients mises à jour depuis la dernière synchronisation.
    /// </summary>
    [Guid("ABAC927C-C169-4598-998B-04AC3BE0F087")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PatientDetailsResponse")]
    public class PatientDetailsResponse : ResultatMoneo, IPatientDetails
    {
        /// <summary>
        /// Required member, so a response without patientDetails fails deserialization.
        /// </summary>
        [DataMember(Name = "patientDetails", IsRequired = true)]
        public PatientDetail[] PatientDetails { get; set; }

        [DataMember(Name = "autresResultatsDisponibles", IsRequired = false)]
        public bool AutresResultatsDisponibles { get; set; }

        /// <summary>
        /// Requires PatientDetails to be set; there is no null check here.
        /// </summary>
        public int Count
        {
            get
            {
                return PatientDetails.Count();
            }
        }

        public PatientDetail this[int index]
        {
            get
            {
                return PatientDetails[index];
            }
            set
            {
                // Writes into the same array that is serialized.
                PatientDetails[index] = value;
            }
        }

        /// <summary>
        /// La plus récente DateHeureMajInscription des patients retournés (vide s'il n'y en a aucune),
        /// à donner comme date de dernière synchronisation à l'appel suivant.
        /// </summary>
        public string MaxMoneoDateHeureMajInscription
        {
            get
            {
                // Orders by the parsed instant, not the text, so UTC offsets count. Returns the
                // original string. Null or empty values are skipped, and a value that does not
                // parse throws FormatException.
                return PatientDetails
                    .Select(p => p.DateHeureMajInscription)
                    .Where(d => !string.IsNullOrEmpty(d))
                    .OrderByDescending(d => DateTimeOffset.Parse(d, CultureInfo.InvariantCulture))
                    .FirstOrDefault() ?? string.Empty;
            }
        }
    }
}
