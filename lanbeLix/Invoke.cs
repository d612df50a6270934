namespace lanbeLix
{
    /// <summary>
    /// Client Handler for Invoke handling menu items.
    /// Usage: <br/>
    /// var invoker = {}; <br/>
    /// invoker.__proto__  = lanbeLix.Invoke.prototype; <br/>
    /// sendToCSharp(JSON.stringify(invoker), function () { }); <br/>
    /// </summary>
    public class Invoke: IClientHandler
    {
        public string GetName() => GetType().Name;
        public string GetValue() => "";
        public object Handle(string value)
        {
            int id = 0;
            bool hideAfterInvoke = false;

            // A non-numeric value skips RunMenuItem and returns false, so the pad stays visible.
            // Only a parsed id can hide it.
            if(int.TryParse(value, out id))
            {
                hideAfterInvoke = RunMenuItem(id);
            }

            // By default the launchpad is hidden after the user clicks on a link
            return hideAfterInvoke;
        }

        /// <summary>
        /// Override to run the menu item. The return value decides whether the launchpad is hidden
        /// afterwards.
        /// </summary>
        public virtual bool RunMenuItem(int menuId)
        {
            // By default close the pad
            return true;
        }
    }
}
