// Stand-in for the maker's update manager program: it runs no update, it reports the request it is given.
using System;

namespace Sage.Central.AutoUpdateManager
{
    public enum Command
    {
        CheckForUpdates
    }

    public interface IEntity
    {
        Command Command { get; set; }
        string ProductId { get; set; }
        string Version { get; set; }
        string Culture { get; set; }
    }

    public class Entity : IEntity
    {
        public Command Command { get; set; }
        public string ProductId { get; set; }
        public string Version { get; set; }
        public string Culture { get; set; }
    }

    public class AutoUpdateManager
    {
        public static AutoUpdateManager Instance { get; } = new AutoUpdateManager();

        public void RunAutoUpdate(IEntity entity)
        {
            Console.WriteLine("AutoUpdateManager: {0} product={1} version={2} culture={3}",
                entity.Command, entity.ProductId, entity.Version, entity.Culture);
        }
    }
}
