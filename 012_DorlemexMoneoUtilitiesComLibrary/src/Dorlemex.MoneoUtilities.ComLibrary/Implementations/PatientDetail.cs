/*
 * Extends PatientInscrit with Nas and with the deletion and registration-update timestamps, all
 * stored as strings. It is exposed to COM through IPatientDetail.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Patient détaillé, avec les dates de mise à jour et de suppression de son inscription
    /// </summary>
    [Guid("76502AAC-3DC1-4E8F-B39F-86E4E6983FB9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PatientDetail")]
    public class PatientDetail : PatientInscrit, IPatientDetail
    {
        /// <summary>
        /// Nas is kept as a string here, whereas PatientEdition carries the same JSON name nas as a
        /// nullable int.
        /// </summary>
        [DataMember(Name = "nas", IsRequired = false)]
        public string Nas { get; set; }

        [DataMember(Name = "supprimeLe", IsRequired = false)]
        public string SupprimeLe { get; set; }

        [DataMember(Name = "dateHeureMajInscription", IsRequired = false)]
        public string DateHeureMajInscription { get; set; }

        [DataMember(Name = "dateHeureSuppressionInscription", IsRequired = false)]
        public string DateHeureSuppressionInscription { get; set; }
    }
}
