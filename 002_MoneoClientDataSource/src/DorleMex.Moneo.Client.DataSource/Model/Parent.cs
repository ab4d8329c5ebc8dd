/*
 * Data holder for one parent's NAM, names and birth date; NaissanceParent stays null when unknown.
 */
using System;

namespace DorleMex.Moneo.Client.DataSource.Model
{
    public class Parent
    {
        public string NamParent { get; set; }

        public string NomParent { get; set; }

        public string PrenomParent { get; set; }

        public DateTime? NaissanceParent { get; set; }
    }
}
