namespace DorleMex.Commun.Ramq.Referentiel.ElementContexte.ChirurgienDentiste
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public class elm_contx {
    
        private string cod_fich_ext_aide_saisField;
        
        private string no_versi_fichField;
        
        private System.DateTime dat_extrField;
        
        private sbyte no_entenField;
        
        private elm_contxVal_elm_contx[] val_elm_contxField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cod_fich_ext_aide_sais {
            get {
                return this.cod_fich_ext_aide_saisField;
            }
            set {
                this.cod_fich_ext_aide_saisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string no_versi_fich {
            get {
                return this.no_versi_fichField;
            }
            set {
                this.no_versi_fichField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dat_extr {
            get {
                return this.dat_extrField;
            }
            set {
                this.dat_extrField = value;
            }
        }
        
        public sbyte no_enten {
            get {
                return this.no_entenField;
            }
            set {
                this.no_entenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("val_elm_contx")]
        public elm_contxVal_elm_contx[] val_elm_contx {
            get {
                return this.val_elm_contxField;
            }
            set {
                this.val_elm_contxField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class elm_contxVal_elm_contx {
    
        private short cod_elm_contxField;
        
        private string txt_elm_contxField;
        
        private string cod_nivField;
        
        private System.DateTime dd_effec_elm_contxField;
        
        private System.DateTime df_effec_elm_contxField;
        
        private bool df_effec_elm_contxFieldSpecified;
        
        private elm_contxVal_elm_contxUtil_elm_contx[] liste_util_elm_contxField;
        
        public short cod_elm_contx {
            get {
                return this.cod_elm_contxField;
            }
            set {
                this.cod_elm_contxField = value;
            }
        }
        
        public string txt_elm_contx {
            get {
                return this.txt_elm_contxField;
            }
            set {
                this.txt_elm_contxField = value;
            }
        }
        
        public string cod_niv {
            get {
                return this.cod_nivField;
            }
            set {
                this.cod_nivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_elm_contx {
            get {
                return this.dd_effec_elm_contxField;
            }
            set {
                this.dd_effec_elm_contxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_elm_contx {
            get {
                return this.df_effec_elm_contxField;
            }
            set {
                this.df_effec_elm_contxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_elm_contxSpecified {
            get {
                return this.df_effec_elm_contxFieldSpecified;
            }
            set {
                this.df_effec_elm_contxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("util_elm_contx", IsNullable=false)]
        public elm_contxVal_elm_contxUtil_elm_contx[] liste_util_elm_contx {
            get {
                return this.liste_util_elm_contxField;
            }
            set {
                this.liste_util_elm_contxField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class elm_contxVal_elm_contxUtil_elm_contx {
    
        private sbyte typ_factField;
        
        private System.DateTime dd_util_elm_contxField;
        
        private System.DateTime df_util_elm_contxField;
        
        private bool df_util_elm_contxFieldSpecified;
        
        private elm_contxVal_elm_contxUtil_elm_contxListe_cod_fact liste_cod_factField;
        
        public sbyte typ_fact {
            get {
                return this.typ_factField;
            }
            set {
                this.typ_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_util_elm_contx {
            get {
                return this.dd_util_elm_contxField;
            }
            set {
                this.dd_util_elm_contxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_util_elm_contx {
            get {
                return this.df_util_elm_contxField;
            }
            set {
                this.df_util_elm_contxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_util_elm_contxSpecified {
            get {
                return this.df_util_elm_contxFieldSpecified;
            }
            set {
                this.df_util_elm_contxFieldSpecified = value;
            }
        }
        
        public elm_contxVal_elm_contxUtil_elm_contxListe_cod_fact liste_cod_fact {
            get {
                return this.liste_cod_factField;
            }
            set {
                this.liste_cod_factField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class elm_contxVal_elm_contxUtil_elm_contxListe_cod_factVal_cod_fact {
        
        private long cod_factField;
        
        private System.DateTime dd_effec_cod_factField;
        
        private System.DateTime df_effec_cod_factField;
        
        private bool df_effec_cod_factFieldSpecified;
        
        public long cod_fact {
            get {
                return this.cod_factField;
            }
            set {
                this.cod_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_cod_fact {
            get {
                return this.dd_effec_cod_factField;
            }
            set {
                this.dd_effec_cod_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_cod_fact {
            get {
                return this.df_effec_cod_factField;
            }
            set {
                this.df_effec_cod_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_cod_factSpecified {
            get {
                return this.df_effec_cod_factFieldSpecified;
            }
            set {
                this.df_effec_cod_factFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class elm_contxVal_elm_contxUtil_elm_contxListe_cod_fact : ListeRfp {

        [System.Xml.Serialization.XmlElementAttribute("val_cod_fact")]
        public elm_contxVal_elm_contxUtil_elm_contxListe_cod_factVal_cod_fact[] val_cod_fact { get; set; }
    }
}
