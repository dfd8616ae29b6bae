/*
 * Notify arguments: the passed parameters, and results that handlers add.
 */
namespace Zallevia.ComponentData.Contract;

public interface INotifyEventArgs
{
	string[] Parameters { get; }

	string[] Results { get; }

	void AddResult(string result);
}
