using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DorleMex.Commun.Ramq.Referentiel.CodeFacturation.ChirurgienBuccal {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public class cod_fact {
        
        private string cod_fich_ext_aide_saisField;
        
        private string no_versi_fichField;
        
        private System.DateTime dat_extrField;
        
        private sbyte no_entenField;
        
        private cod_factVal_cod_fact[] val_cod_factField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("val_cod_fact")]
        public cod_factVal_cod_fact[] val_cod_fact {
            get {
                return this.val_cod_factField;
            }
            set {
                this.val_cod_factField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_factVal_cod_fact {
        
        private long cod_factField;
        
        private string des_cod_factField;
        
        private string typ_cod_factField;
        
        private System.DateTime dd_effec_cod_factField;
        
        private System.DateTime df_effec_cod_factField;
        
        private bool df_effec_cod_factFieldSpecified;
        
        private cod_factVal_cod_factListe_attri liste_attriField;
        
        public long cod_fact {
            get {
                return this.cod_factField;
            }
            set {
                this.cod_factField = value;
            }
        }
        
        public string des_cod_fact {
            get {
                return this.des_cod_factField;
            }
            set {
                this.des_cod_factField = value;
            }
        }
        
        public string typ_cod_fact {
            get {
                return this.typ_cod_factField;
            }
            set {
                this.typ_cod_factField = value;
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
        
        public cod_factVal_cod_factListe_attri liste_attri {
            get {
                return this.liste_attriField;
            }
            set {
                this.liste_attriField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_factVal_cod_factListe_attri {
        
        private cod_factVal_cod_factListe_attriListe_elm_mesur liste_elm_mesurField;
        
        private cod_factVal_cod_factListe_attriListe_role liste_roleField;

        private cod_factVal_cod_factListe_attriListe_per_age liste_per_ageField;

        private string[] textField;

        public cod_factVal_cod_factListe_attriListe_elm_mesur liste_elm_mesur {
            get {
                return this.liste_elm_mesurField;
            }
            set {
                this.liste_elm_mesurField = value;
            }
        }
        
        public cod_factVal_cod_factListe_attriListe_role liste_role {
            get {
                return this.liste_roleField;
            }
            set {
                this.liste_roleField = value;
            }
        }
        
        public cod_factVal_cod_factListe_attriListe_per_age liste_per_age {
            get {
                return this.liste_per_ageField;
            }
            set {
                this.liste_per_ageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_factVal_cod_factListe_attriListe_elm_mesurElm_mesur {
        
        private int cod_elm_mesurField;
        
        private string nom_elm_mesurField;
        
        private string typ_unit_mesField;
        
        private System.DateTime dd_effec_elm_mesurField;
        
        private System.DateTime df_effec_elm_mesurField;
        
        private bool df_effec_elm_mesurFieldSpecified;
        
        public int cod_elm_mesur {
            get {
                return this.cod_elm_mesurField;
            }
            set {
                this.cod_elm_mesurField = value;
            }
        }
        
        public string nom_elm_mesur {
            get {
                return this.nom_elm_mesurField;
            }
            set {
                this.nom_elm_mesurField = value;
            }
        }
        
        public string typ_unit_mes {
            get {
                return this.typ_unit_mesField;
            }
            set {
                this.typ_unit_mesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_elm_mesur {
            get {
                return this.dd_effec_elm_mesurField;
            }
            set {
                this.dd_effec_elm_mesurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_elm_mesur {
            get {
                return this.df_effec_elm_mesurField;
            }
            set {
                this.df_effec_elm_mesurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_elm_mesurSpecified {
            get {
                return this.df_effec_elm_mesurFieldSpecified;
            }
            set {
                this.df_effec_elm_mesurFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_factVal_cod_factListe_attriListe_elm_mesur : ListeRfp {

        [System.Xml.Serialization.XmlElementAttribute("elm_mesur")]
        public cod_factVal_cod_factListe_attriListe_elm_mesurElm_mesur[] elm_mesur { get; set; }
    }
}
