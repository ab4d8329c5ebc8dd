/*
 * Vulnerability code with an optional start and end date. Each date also has a text view:
 * DateUtils formats it on read and parses it back into the same nullable field on write, so both
 * views always agree.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("294D4E93-AD8D-4E68-8C3E-70F2FD368A0D")]
    [ComVisible(true)]    
    [ClassInterface(ClassInterfaceType.None)]
    public class CodeVulnerabilite : ICodeVulnerabilite
    {
        public string Code { get; set; }
        public DateTime? DateDebut { get; set; }
        public string StrDateDebut
        {
            get => DateUtils.ToDateString(DateDebut);
            set => DateDebut = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateFin { get; set; }
        public string StrDateFin
        {
            get => DateUtils.ToDateString(DateFin);
            set => DateFin = DateUtils.ToNullableDateTime(value);
        }
    }
    #endregion
}
