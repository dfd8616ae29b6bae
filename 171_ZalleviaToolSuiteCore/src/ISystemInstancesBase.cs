/*
 * Central registry of the suite's shared managers and services. The main ones are exposed as
 * properties, and everything else goes through a generic register-and-resolve API.
 */
using System;
using Zallevia.Notifications.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;

namespace Zallevia.ToolSuite.Core
{
	public interface ISystemInstancesBase
	{
		INotificationService NotificationService { get; }

		IUpdateManager UpdateManager { get; }
		
		ISettingsManager SettingsManager { get; }

        IToolManager ToolManager { get; }
		
		IMediator Mediator { get; }
		
		ICodesysManager CodesysManager { get; }
		
		ICatalogManager CatalogManager { get; }

		/// <summary>
		/// The overloads register a ready instance, a factory, a keyed factory or an ObjectCreator.
		/// </summary>
		void Register<T>(T obj) where T : class;
		void Register<T>(Func<T> creator);
		void Register<TKey, T>(Func<TKey, T> creator);
		void Register<TKey>(ObjectCreator creatorFunc);

		T Get<T>();
		T GetOrDefault<T>();

		T Create<T>(params object[] args) where T : class;
	}
}
