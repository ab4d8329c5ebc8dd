using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DorleMex.Commun.Ramq.Referentiel.CodeFacturation.Omni {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_factVal_cod_factListe_attriListe_roleRole {
        
        private string cod_roleField;
        
        private string nom_roleField;
        
        private System.DateTime dd_effec_roleField;
        
        private System.DateTime df_effec_roleField;
        
        private bool df_effec_roleFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cod_role {
            get {
                return this.cod_roleField;
            }
            set {
                this.cod_roleField = value;
            }
        }
        
        public string nom_role {
            get {
                return this.nom_roleField;
            }
            set {
                this.nom_roleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_role {
            get {
                return this.dd_effec_roleField;
            }
            set {
                this.dd_effec_roleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_role {
            get {
                return this.df_effec_roleField;
            }
            set {
                this.df_effec_roleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_roleSpecified {
            get {
                return this.df_effec_roleFieldSpecified;
            }
            set {
                this.df_effec_roleFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_factVal_cod_factListe_attriListe_per_agePer_age {
        
        private string typ_unit_mes_ageField;
        
        private short age_limit_infeField;
        
        private short age_limit_supField;
        
        private bool age_limit_supFieldSpecified;
        
        private System.DateTime dd_effec_per_ageField;
        
        private System.DateTime df_effec_per_ageField;
        
        private bool df_effec_per_ageFieldSpecified;
        
        public string typ_unit_mes_age {
            get {
                return this.typ_unit_mes_ageField;
            }
            set {
                this.typ_unit_mes_ageField = value;
            }
        }
        
        public short age_limit_infe {
            get {
                return this.age_limit_infeField;
            }
            set {
                this.age_limit_infeField = value;
            }
        }
        
        public short age_limit_sup {
            get {
                return this.age_limit_supField;
            }
            set {
                this.age_limit_supField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool age_limit_supSpecified {
            get {
                return this.age_limit_supFieldSpecified;
            }
            set {
                this.age_limit_supFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_per_age {
            get {
                return this.dd_effec_per_ageField;
            }
            set {
                this.dd_effec_per_ageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_per_age {
            get {
                return this.df_effec_per_ageField;
            }
            set {
                this.df_effec_per_ageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_per_ageSpecified {
            get {
                return this.df_effec_per_ageFieldSpecified;
            }
            set {
                this.df_effec_per_ageFieldSpecified = value;
            }
        }
    }
}
