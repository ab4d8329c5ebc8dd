/*
 * Describes an hourly-rate line with a day value, a pay mode, flags for night, morning, afternoon
 * and evening, and a list of activities. Activities are added one by one through
 * AddActiviteLigneTarifHoraireClient and are exposed to serialization as an array built on each
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("44E0935A-27C4-4CDB-A91C-3A13A516BD59")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="LigneTarifHoraireClient")]
    public class LigneTarifHoraireClient : Interfaces.ILigneTarifHoraireClient
    {
        [DataMember (Name="quantieme", IsRequired = false)]
        public string Quantieme { get; set; }

        [DataMember(Name = "modeRemuneration", IsRequired = false)]
        public string ModeRemuneration { get; set; }


        [DataMember(Name = "nuit", IsRequired = false)]
        public bool Nuit { get; set; }

        [DataMember(Name = "am", IsRequired = false)]
        public bool AM { get; set; }

        [DataMember(Name = "pm", IsRequired = false)]
        public bool PM { get; set; }


        [DataMember(Name = "soir", IsRequired = false)]
        public bool Soir { get; set; }

        /// <summary>
        /// Starts empty and changes only through AddActiviteLigneTarifHoraireClient and Clear.
        /// </summary>
        private List<ActiviteLigneTarifHoraireClient> _activitesLigneTarifHoraireClient = new List<ActiviteLigneTarifHoraireClient>();

        /// <summary>
        /// Marked as required, yet the getter returns null when the list is empty. An instance with
        /// no added activities therefore serializes this member as null.
        /// </summary>
        [DataMember(Name = "activites", IsRequired = true)]
        public ActiviteLigneTarifHoraireClient[] ActivitesLigneTarifHoraireClient
        {
            get
            {
                if (_activitesLigneTarifHoraireClient.Count > 0)
                    return _activitesLigneTarifHoraireClient.ToArray();
                return null;
            }
        }

        public void AddActiviteLigneTarifHoraireClient(ActiviteLigneTarifHoraireClient item)
        {
            _activitesLigneTarifHoraireClient.Add(item);
        }

        /// <summary>
        /// Empties the activity list, so the array property reads null again until another activity
        /// is added.
        /// </summary>
        public void Clear()
        {
            _activitesLigneTarifHoraireClient.Clear();
        }
    }
}
