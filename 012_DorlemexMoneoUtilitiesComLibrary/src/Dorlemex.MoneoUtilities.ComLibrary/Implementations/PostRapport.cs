/*
 * Collects a code, an output format and an ordered list of parameter values, serialized under the
 * keys code, formatSortie and parametres.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("B648A5E2-E883-44C0-B5A0-BDEB70ABFD84")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PostRapport")]
    public class PostRapport : Interfaces.IPostRapport
    {
        /// <summary>
        /// The constructor creates this list empty, and only AddParametre grows it.
        /// </summary>
        private List<PostRapportValeurParametre> _parametres;
        public PostRapport()
        {
            _parametres = new List<PostRapportValeurParametre>();
        }

        [DataMember(Name="code")]
        public string Code { get; set; }


        [DataMember(Name = "formatSortie")]
        public string FormatSortie { get; set; }

        /// <summary>
        /// Each read copies the list into a new array in insertion order, so changing that array
        /// does not change the stored parameters.
        /// </summary>
        [DataMember(Name = "parametres")]
        public PostRapportValeurParametre[] Parametres => _parametres.ToArray();
        
        public void AddParametre(PostRapportValeurParametre item)
        {
            _parametres.Add(item);
        }
    }
}
