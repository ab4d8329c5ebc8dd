/*
 * Maps a root info_etab XML element and its nested lists onto classes that XmlSerializer fills and
 * writes through their attributes; the classes hold data only. The root carries header values and
 * a flat run of val_etab entries. Each entry holds plain string values plus two container objects.
 * The first, liste_no_etab, reads its no_etab, dd_no_etab and df_no_etab children into three
 * separate arrays. The second, liste_calen_jour_ferie, nests calen_jour_ferie records, each with a
 * liste_jour_ferie of jr_ferie items. Every container also gathers loose text into a Text array,
 * and any pairing between no_etab items and the two date arrays can come only from array position.
 */
namespace DorleMex.Commun.Ramq.Referentiel.Etablissement
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public partial class info_etab {
        
        /// <summary>
        /// Integer-typed in the schema but kept as a string, so its digits pass through unparsed.
        /// </summary>
        private string cod_fich_ext_aide_saisField;
        
        private string no_versi_fichField;
        
        /// <summary>
        /// Date-only: written as yyyy-MM-dd, so any time of day is dropped.
        /// </summary>
        private System.DateTime dat_extrField;
        
        /// <summary>
        /// Flattened array: each val_etab child of the root is one item in document order, with no
        /// wrapper element; unlike the elm_contx and msg_expl roots, this header has no no_enten
        /// value.
        /// </summary>
        private info_etabVal_etab[] val_etabField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cod_fich_ext_aide_sais {
            get {
                return this.cod_fich_ext_aide_saisField;
            }
            set {
                this.cod_fich_ext_aide_saisField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string no_versi_fich {
            get {
                return this.no_versi_fichField;
            }
            set {
                this.no_versi_fichField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dat_extr {
            get {
                return this.dat_extrField;
            }
            set {
                this.dat_extrField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("val_etab")]
        public info_etabVal_etab[] val_etab {
            get {
                return this.val_etabField;
            }
            set {
                this.val_etabField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etab {
        
        /// <summary>
        /// A single container object; a null omits the liste_no_etab element on write, and a
        /// missing element leaves it null on read.
        /// </summary>
        private info_etabVal_etabListe_no_etab liste_no_etabField;
        
        /// <summary>
        /// The string members from here on have no DataType, so their text is taken as is with no
        /// format check, and any that is null is left out of the output.
        /// </summary>
        private string nom_etabField;
        
        private string catg_etabField;
        
        private string typ_etabField;
        
        private string cod_rssField;
        
        private string nom_rssField;
        
        private string adresseField;
        
        private string municipaliteField;
        
        private string cod_posField;
        
        /// <summary>
        /// Second container, for the calen_jour_ferie records; same null rule as liste_no_etab.
        /// </summary>
        private info_etabVal_etabListe_calen_jour_ferie liste_calen_jour_ferieField;
        
        /// <remarks/>
        public info_etabVal_etabListe_no_etab liste_no_etab {
            get {
                return this.liste_no_etabField;
            }
            set {
                this.liste_no_etabField = value;
            }
        }
        
        /// <remarks/>
        public string nom_etab {
            get {
                return this.nom_etabField;
            }
            set {
                this.nom_etabField = value;
            }
        }
        
        /// <remarks/>
        public string catg_etab {
            get {
                return this.catg_etabField;
            }
            set {
                this.catg_etabField = value;
            }
        }
        
        /// <remarks/>
        public string typ_etab {
            get {
                return this.typ_etabField;
            }
            set {
                this.typ_etabField = value;
            }
        }
        
        /// <remarks/>
        public string cod_rss {
            get {
                return this.cod_rssField;
            }
            set {
                this.cod_rssField = value;
            }
        }
        
        /// <remarks/>
        public string nom_rss {
            get {
                return this.nom_rssField;
            }
            set {
                this.nom_rssField = value;
            }
        }
        
        /// <remarks/>
        public string adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        /// <remarks/>
        public string municipalite {
            get {
                return this.municipaliteField;
            }
            set {
                this.municipaliteField = value;
            }
        }
        
        /// <remarks/>
        public string cod_pos {
            get {
                return this.cod_posField;
            }
            set {
                this.cod_posField = value;
            }
        }
        
        /// <remarks/>
        public info_etabVal_etabListe_calen_jour_ferie liste_calen_jour_ferie {
            get {
                return this.liste_calen_jour_ferieField;
            }
            set {
                this.liste_calen_jour_ferieField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etabListe_no_etab {
        
        /// <summary>
        /// Each no_etab item is an object wrapping an id_lieu_phys child rather than a bare string.
        /// </summary>
        private info_etabVal_etabListe_no_etabNo_etab[] no_etabField;
        
        /// <summary>
        /// no_etab, dd_no_etab and df_no_etab are three separate flattened arrays, so the
        /// serializer sorts the children by element name, and any link between them exists only by
        /// index. Reading no_etab A, dd_no_etab d1, no_etab B, dd_no_etab d2, df_no_etab f2 gives
        /// no_etab {A,B}, dd_no_etab {d1,d2} and df_no_etab {f2}, so df_no_etab[0] lines up with A
        /// although it followed B.
        /// </summary>
        private System.DateTime[] dd_no_etabField;
        
        /// <summary>
        /// On write the arrays go out in member order: all no_etab elements first, then every
        /// dd_no_etab, then every df_no_etab, so the original interleaving is not rebuilt.
        /// </summary>
        private System.DateTime[] df_no_etabField;
        
        /// <summary>
        /// Mixed content: loose text between the child elements collects here in order, apart from
        /// the three element arrays.
        /// </summary>
        private string[] textField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("no_etab")]
        public info_etabVal_etabListe_no_etabNo_etab[] no_etab {
            get {
                return this.no_etabField;
            }
            set {
                this.no_etabField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("dd_no_etab", DataType="date")]
        public System.DateTime[] dd_no_etab {
            get {
                return this.dd_no_etabField;
            }
            set {
                this.dd_no_etabField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("df_no_etab", DataType="date")]
        public System.DateTime[] df_no_etab {
            get {
                return this.df_no_etabField;
            }
            set {
                this.df_no_etabField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etabListe_no_etabNo_etab {
        
        /// <summary>
        /// The only member of a no_etab item; a no_etab element without it reads back with this
        /// null, and a null omits it on write.
        /// </summary>
        private string id_lieu_physField;
        
        /// <remarks/>
        public string id_lieu_phys {
            get {
                return this.id_lieu_physField;
            }
            set {
                this.id_lieu_physField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etabListe_calen_jour_ferie {
        
        /// <summary>
        /// Flattened: each calen_jour_ferie child of liste_calen_jour_ferie becomes one item.
        /// </summary>
        private info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferie[] calen_jour_ferieField;
        
        /// <summary>
        /// Gathers any loose text inside liste_calen_jour_ferie, apart from the calen_jour_ferie
        /// items, so the text's position among them is not kept.
        /// </summary>
        private string[] textField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("calen_jour_ferie")]
        public info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferie[] calen_jour_ferie {
            get {
                return this.calen_jour_ferieField;
            }
            set {
                this.calen_jour_ferieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferie {
        
        /// <summary>
        /// A single liste_jour_ferie container per calen_jour_ferie record; a null omits it.
        /// </summary>
        private info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferieListe_jour_ferie liste_jour_ferieField;
        
        /// <summary>
        /// Required date with no Specified flag: always written as yyyy-MM-dd, and
        /// DateTime.MinValue when missing on read.
        /// </summary>
        private System.DateTime dat_creat_calenField;
        
        /// <remarks/>
        public info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferieListe_jour_ferie liste_jour_ferie {
            get {
                return this.liste_jour_ferieField;
            }
            set {
                this.liste_jour_ferieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dat_creat_calen {
            get {
                return this.dat_creat_calenField;
            }
            set {
                this.dat_creat_calenField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferieListe_jour_ferie {
        
        /// <summary>
        /// Flattened: each jr_ferie child is one item, in document order.
        /// </summary>
        private info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferieListe_jour_ferieJr_ferie[] jr_ferieField;
        
        /// <summary>
        /// Loose text inside liste_jour_ferie, held apart from the jr_ferie items.
        /// </summary>
        private string[] textField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("jr_ferie")]
        public info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferieListe_jour_ferieJr_ferie[] jr_ferie {
            get {
                return this.jr_ferieField;
            }
            set {
                this.jr_ferieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class info_etabVal_etabListe_calen_jour_ferieCalen_jour_ferieListe_jour_ferieJr_ferie {
        
        /// <summary>
        /// Required date, always written; a jr_ferie element without it reads back as
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime dt_jr_ferieField;
        
        /// <summary>
        /// Integer-typed but held as a string, so its value is kept as text; parse it before
        /// comparing numerically, since as text "10" orders before "9".
        /// </summary>
        private string typ_jr_ferieField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dt_jr_ferie {
            get {
                return this.dt_jr_ferieField;
            }
            set {
                this.dt_jr_ferieField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string typ_jr_ferie {
            get {
                return this.typ_jr_ferieField;
            }
            set {
                this.typ_jr_ferieField = value;
            }
        }
    }
}
