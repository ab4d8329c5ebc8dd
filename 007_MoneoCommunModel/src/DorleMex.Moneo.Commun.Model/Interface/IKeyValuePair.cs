/*
 * Read-only key and value contract; implementers expose only getters through it.
 */
namespace DorleMex.Moneo.Commun.Model.Interface
{
    public interface IKeyValuePair<TKey, TValue>
    {
        TKey Key
        {
            get;
        }
        TValue Value
        {
            get;
        }
    }
}
