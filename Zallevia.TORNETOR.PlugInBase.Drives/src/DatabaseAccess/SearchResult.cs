// The configuration wizard's panels search the database for a device by the user's input and take the first hit.
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain
{
    /// <summary>A device of the drives database (controller, motor, axis, ...).</summary>
    public interface IDevice
    {
        int Id { get; }
    }

    /// <summary>A device found for a search text.</summary>
    public interface ISearchResult<out T>
    {
        T Device { get; }

        /// <summary>The search text the device was found for.</summary>
        string SearchText { get; }
    }

    /// <summary>A device found for a search text.</summary>
    public class SearchResult<T> : ISearchResult<T>
    {
        public SearchResult(T device, string searchText)
        {
            Device = device;
            SearchText = searchText;
        }

        public T Device { get; private set; }

        public string SearchText { get; private set; }
    }

    /// <summary>Finds the controllers of a repository factory whose type code or name begins with the user's input.</summary>
    public class ControllerDeviceBroker : System.IDisposable
    {
        private readonly RepositoryFactory repositoryFactory;

        public ControllerDeviceBroker(RepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        public IList<ISearchResult<Controller>> GetDevice(string userInput)
        {
            var results = new List<ISearchResult<Controller>>();
            string searchText = (userInput ?? string.Empty).Trim();
            if (searchText.Length == 0) return results;
            foreach (Controller controller in repositoryFactory.GetControllerRepository().GetRelatedControllers())
            {
                if (StartsWith(controller.TypeCode, searchText) || StartsWith(controller.Name, searchText))
                {
                    results.Add(new SearchResult<Controller>(controller, searchText));
                }
            }
            return results;
        }

        private static bool StartsWith(string value, string prefix)
        {
            return value != null && value.StartsWith(prefix, System.StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
        }
    }
}
