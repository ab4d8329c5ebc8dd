/*
 * Abstract base for reference deltas: Statement picks the subclass's insert, update or delete SQL
 * according to Operation, which ReferenceFactory sets together with Version.
 */
using Dorlemex.Commun.DataSource.Enumeration;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Client.DataSource.Model.Reference
{
    public abstract class Reference
    {
        public int Version { get; set; }

        public string Statement()
        {
            switch (this.Operation)
            {
                case DeltaOperationEnumeration.add:
                    return this.InsertStatement();

                case DeltaOperationEnumeration.update:
                    return this.UpdateStatement();

                case DeltaOperationEnumeration.delete:
                    return this.DeleteStatement();

                // An Operation other than add, update or delete yields null, so callers must
                // handle a null statement.
                default: return null;
            }
        }

        protected abstract string DeleteStatement();

        protected abstract string InsertStatement();

        protected abstract string UpdateStatement();

        public DeltaOperationEnumeration Operation { get; set; }
    }
}
