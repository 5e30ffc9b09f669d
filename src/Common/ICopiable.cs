namespace PrireNor.PM.Common {
    /// <summary>
    /// An element whose values can be copied from another instance of its kind.
    /// </summary>
    public interface ICopiable {
        void CopyFrom(object obj);
    }
}
