/*
 * Holds one mixed-remuneration period as optional start and end dates. Each date has a Str twin
 * whose setter converts through DateUtils and whose getter formats through ParseUtils, and both
 * sides act on the same stored value. Nothing here checks that the end comes after the start.
 */
using DorleMex.Moneo.Client.Model.Interface.Validation;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E82A7313-226F-442B-8F9B-324E4E679703")]
    [ComVisible(true)]
    public class PeriodeMixte : IPeriodeMixte
    {
        public DateTime? DateDebut { get; set; }
        public string StrDateDebut { get { return ParseUtils.ToString(DateDebut); } set { DateDebut = DateUtils.ToNullableDateTime(value); } }
        public DateTime? DateFin { get; set; }
        public string StrDateFin { get { return ParseUtils.ToString(DateFin); } set { DateFin = DateUtils.ToNullableDateTime(value); } }
    }
}
