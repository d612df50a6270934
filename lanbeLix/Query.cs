namespace lanbeLix
{
    /// <summary>
    /// Base class handling all requests for information from the browser held under a common name.<br/>
    /// </summary>
    public abstract class Query: IClientHandler
    {
        /// <summary>
        /// Method must be implemented in the inheriting class, this returns the values.<br/>
        /// </summary>
        public abstract string GetValue();

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public string GetName() => GetType().Name;

        /// <summary>
        /// Dummy method, required by the interface.
        /// </summary>
        public object Handle(string value) => false;
    }
}
