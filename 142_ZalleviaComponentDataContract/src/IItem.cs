namespace Zallevia.ComponentData.Contract;

/// <summary>
/// An item of the component data model whose state is its data object: exported and imported as
/// <typeparamref name="TData"/>, with switchable change notifications.
/// </summary>
public interface IItem<TData> : IItemBase, IExportData<TData>, IImportData<TData>, INotificationControl<IItemBase>
{
}
