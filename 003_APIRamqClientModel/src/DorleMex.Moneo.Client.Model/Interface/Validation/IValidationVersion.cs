using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// Plain ints; nothing requires ProchaineVersion to exceed VersionCourante.
    /// </summary>
    [ComVisible(true)]
    [Guid("8E62E460-2A3A-432A-B1B7-771D369F9D99")]
    public interface IValidationVersion
    {
        /// <summary>
        /// Version courante de la validation
        /// </summary>
        int VersionCourante { get; set; }

        /// <summary>
        /// Prochaine version de la validation.
        /// </summary>
        int ProchaineVersion { get; set; }
        bool IsValidationMoneoActive { get; set; }
    }
}
