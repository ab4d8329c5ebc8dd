/*
 * Describes a mixed-remuneration line with a day value, a pay mode, morning and afternoon flags, a
 * per-diem count and a list of activities. Activities are appended one at a time through
 * AddActiviteLigneMixteClient and serialized through a read-only array property. StrNombrePerDiem
 * gives COM callers a string view of the nullable per-diem count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("ED470E1A-945C-4DEB-94B9-8AB703C2C9E6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "LigneMixteClient")]
    public class LigneMixteClient : Interfaces.ILigneMixteClient
    {
        [DataMember(Name = "quantieme", IsRequired = false)]
        public string Quantieme { get; set; }

        [DataMember(Name = "modeRemuneration", IsRequired = false)]
        public string ModeRemuneration { get; set; }

        [DataMember(Name = "am", IsRequired = false)]
        public bool AM { get; set; }

        [DataMember(Name = "pm", IsRequired = false)]
        public bool PM { get; set; }

        /// <summary>
        /// Backing list that the add and clear methods modify; callers outside this class only ever
        /// see a copy of it as an array.
        /// </summary>
        private List<ActiviteLigneMixteClient> _activitesLigneMixteClient = new List<ActiviteLigneMixteClient>();

        /// <summary>
        /// The getter returns null rather than an empty array when nothing has been added, so an
        /// empty line carries a null activities member. Each read produces a new array.
        /// </summary>
        [DataMember(Name = "activites", IsRequired = false)]
        public ActiviteLigneMixteClient[] ActivitesLigneTarifHoraireClient
        {
            get
            {
                if (_activitesLigneMixteClient.Count > 0)
                    return _activitesLigneMixteClient.ToArray();
                return null;
            }
        }

        [DataMember(Name = "nombrePerDiem", IsRequired = false)]
        public int? NombrePerDiem { get; set; }
        /// <summary>
        /// Not a data member. Setting "3" stores 3, while "", "abc" or null stores null; reading an
        /// unset value gives "" instead of null.
        /// </summary>
        public string StrNombrePerDiem
        {
            get
            {
                if (NombrePerDiem != null)
                    return NombrePerDiem.Value.ToString();
                return string.Empty;
            }
            set
            {
                int d;
                if (int.TryParse(value, out d))
                {
                    NombrePerDiem = d;
                }
                else
                {
                    NombrePerDiem = null;
                }
            }
        }
        public void AddActiviteLigneMixteClient(ActiviteLigneMixteClient item)
        {
            _activitesLigneMixteClient.Add(item);
        }

        /// <summary>
        /// Only the activities are removed; the day value, pay mode, flags and per-diem count keep
        /// their values.
        /// </summary>
        public void Clear()
        {
            _activitesLigneMixteClient.Clear();
        }
    }
}
