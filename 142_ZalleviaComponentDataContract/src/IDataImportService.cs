/*
 * Imports data of any type and lists the data types it supports.
 */
using System.Threading.Tasks;

namespace Zallevia.ComponentData.Contract;

public interface IDataImportService
{
	Task ImportDataAsync<T>(T importData);

	string[] GetSupportedDataTypes();
}
