/*
 * Mutable, COM-visible suggestion attached to a broken validation rule. It holds the role, a new
 * end-of-service date and hour, billing codes, context elements, supplementary service data and a
 * patient. Each nullable int and DateTime has a Str twin that converts through ParseUtils and
 * DateUtils on every get and set, so COM callers can work with strings while .NET code keeps typed
 * values. The lists are also reached by index and count members that return null or zero instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Interface.Validation;
using DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("555E6B24-5335-4683-8AF4-286A1D060821")]
    public class Suggestion : ISuggestion
    {
        /// <inheritdoc />
        public string TypeSuggestion { get; set; }

        /// <inheritdoc />
        public Nullable<int> Role { get; set; }

        /// <inheritdoc />
        public string StrRole { get => ParseUtils.ToString(Role); set => Role = ParseUtils.ToNullableInt(value); }

        /// <inheritdoc />
        public DateTime? NouvelleDateFinService { get; set; }

        /// <inheritdoc />
        public string StrNouvelleDateFinService { get => DateUtils.ToDateString(NouvelleDateFinService); set => NouvelleDateFinService = DateUtils.ToNullableDateTime(value); }

        /// <inheritdoc />
        public string NouvelleHeureFinService { get; set; }

        /// <inheritdoc />
        public List<CodeFacturation> CodesFacturation { get; set; } = new List<CodeFacturation>();

        /// <inheritdoc />
        public CodeFacturation GetCodeFacturationByIndex(int index)
        {
            // ElementAtOrDefault returns null for a negative or out-of-range index, and the
            // null-conditional yields null if the list was set to null. For example, index 3 on a
            // two-item list gives null.
            return CodesFacturation?.ElementAtOrDefault(index);
        }

        /// <summary>
        /// The count is zero when the list is null, so a COM loop from 0 to the count never runs.
        /// </summary>
        public int CodesFacturationCount => CodesFacturation?.Count ?? 0;

        /// <inheritdoc />
        public List<ElementContexte> ElementsContexte { get; set; } = new List<ElementContexte>();

        /// <inheritdoc />
        public ElementContexte GetElementContexteByIndex(int index)
        {
            return ElementsContexte?.ElementAtOrDefault(index);
        }

        public int ElementsContexteCount => ElementsContexte?.Count ?? 0;

        /// <inheritdoc />
        public string SupplementHeureDebutService { get; set; }

        /// <inheritdoc />
        public DateTime? SupplementDateService { get; set; }

        /// <inheritdoc />
        public string StrSupplementDateService { get => DateUtils.ToDateString(SupplementDateService); set => SupplementDateService = DateUtils.ToNullableDateTime(value); }

        /// <inheritdoc />
        public DateTime? SupplementDateFinService { get; set; }

        /// <inheritdoc />
        public string StrSupplementDateFinService { get => DateUtils.ToDateString(SupplementDateFinService); set => SupplementDateFinService = DateUtils.ToNullableDateTime(value); }

        /// <inheritdoc />
        public string SupplementHeureFinService { get; set; }

        /// <inheritdoc />
        public List<ElementContexte> SupplementElementsContextes { get; set; }

        /// <inheritdoc />
        public ElementContexte GetSupplementElementContexte(int index)
        {
            // Unlike CodesFacturation and ElementsContexte, this list has no initializer, so it
            // stays null until assigned. Both this getter and the count rely on the null checks.
            return SupplementElementsContextes?.ElementAtOrDefault(index);
        }

        public int SupplementElementsContextesCount => SupplementElementsContextes?.Count ?? 0;

        /// <inheritdoc />
        public bool CopieReferenceProfessionnel { get; set; }

        /// <inheritdoc />
        public bool EstForfait { get; set; }

        /// <inheritdoc />
        public Patient Patient { get; set; }
    }
}
