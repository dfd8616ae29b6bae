/*
 * Kinds of item list change: add, remove, move, clear and replace.
 */
namespace Zallevia.ComponentData.Contract;

public enum ItemListChangeAction
{
	Add = 0,

	Remove = 1,

	Move = 2,

	Clear = 3,

	Replace = 4
}
