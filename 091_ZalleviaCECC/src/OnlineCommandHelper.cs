using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Collections;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Online.Adapter;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.ApplicationObject;
using _3S.CoDeSys.VisualObject;
namespace Zallevia.CECC
{
	/// <summary>
	/// Helper for all OnlineCommands
	/// Provides all functionality needed to access given applications
	/// </summary>
	internal abstract class OnlineCommandHelper
	{
		/// <summary>
		/// Gets the guid of the active application from the active project.
		/// In case there is no such object or application, Guid.Empty
		/// will be returned.
		/// </summary>
		/// <returns>Guid of the active application object, or Guid.Empty</returns>
		public static Guid ActiveAppObjectGuid
		{
			get
			{
				Guid returnGuid;
				try
				{
					IProject project = SystemInstances.Engine.Projects.PrimaryProject;
					returnGuid = project != null ? project.ActiveApplication : Guid.Empty;
				}
				catch
				{
					returnGuid = Guid.Empty;
				}
				return returnGuid;
			}
		}

		/// <summary>
		/// Gets the IOnlineApplication object according to the
		/// specified appObjectGuid.
		/// </summary>
		/// <param name="appObjectGuid">Guid of object to use</param>
		/// <returns>found IOnlineApplication object or null</returns>
		public static IOnlineApplication GetApplication(Guid appObjectGuid)
		{
			return SystemInstances.OnlineMgr.GetApplication(appObjectGuid);
		}

		/// <summary>
		/// Gets the name of the application with the specified guid
		/// This name will be retrieved from the ApplicationName property, if
		/// the object implements IOnlineApplicationObject2, or the Name property if
		/// IOnlineApplicationObject.
		/// </summary>
		/// <param name="guid">Guid of the Application object</param>
		/// <returns>Name of the application or string.empty</returns>
		internal static string GetApplicationNameByGuid(Guid guid)
		{
			string name;
			try
			{
				if (guid != Guid.Empty)
				{
					IProject project = SystemInstances.Engine.Projects.PrimaryProject;
					if (project != null)
					{
						IOnlineApplicationObject ao = SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, guid).Object as IOnlineApplicationObject;
						IOnlineApplicationObject2 oao = ao as IOnlineApplicationObject2;
						if (oao == null)
						{
							name = ao.Name;
						}
						else
						{
							name = oao.ApplicationName;
						}
						return name;
					}
				}
				name = string.Empty;
			}
			catch
			{
				name = string.Empty;
			}
			return name;
		}

		internal static Guid GetVisualManagerObjectFromApplication(int nProjectHandle, Guid appGuid)
		{
			Guid returnGuid;
			try
			{
				if (appGuid != Guid.Empty)
				{
					Guid[] Guids = SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle);
					foreach (Guid guid in Guids)
					{
						IMetaObjectStub metaObj = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
						if (typeof(IVisualManagerObject).IsAssignableFrom(metaObj.ObjectType))
						{
							if (metaObj.ParentObjectGuid == appGuid)
							{
								returnGuid = guid;
								return returnGuid;
							}
						}
					}
				}
				returnGuid = Guid.Empty;
			}
			catch
			{
				returnGuid = Guid.Empty;
			}
			return returnGuid;
		}

		/// <summary>
		/// Determines whether it is possible at the moment to let the application object create
		/// a boot application.
		/// It is possible if there is no online application, it is not logged in, its state is
		/// unknown or its state is not 'Running'.
		/// </summary>
		/// <param name="appObjectGuid">Guid of the App of which the check is done</param>
		/// <returns>true if it is possible or false if not.</returns>
		public static bool CanCreateBootApplication(Guid appObjectGuid)
		{
			if (appObjectGuid != Guid.Empty)
			{
				IOnlineApplication application = OnlineCommandHelper.GetApplication(appObjectGuid);
				return application == null
						|| !application.IsLoggedIn
						|| application.ApplicationState == ApplicationState.Unknown
						|| application.ApplicationState != ApplicationState.Running;
			}
			return false;
		}

		/// <summary>Returns all child online application objects of a given application object</summary>
		/// <param name="appObjectGuid">Guid of parent application object</param>
		/// <returns>All IOnlineApplicationObject objects, which are children of the specified app object.</returns>
		internal static IList<IOnlineApplicationObject> GetChildApplicationObjects(Guid appObjectGuid)
		{
			List<IOnlineApplicationObject> oListChOnlAppOb = new List<IOnlineApplicationObject>();
			try
			{
				Guid[] aoGuidChildIds = SystemInstances.ObjectMgr.GetAllObjects(SystemInstances.Engine.Projects.PrimaryProject.Handle);
				foreach (Guid guidChild in aoGuidChildIds)
				{
					IMetaObjectStub eAOMetaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(SystemInstances.Engine.Projects.PrimaryProject.Handle, guidChild);
					if (typeof(IOnlineApplicationObject).IsAssignableFrom(eAOMetaObjectStub.ObjectType))
					{
						IOnlineApplicationObject appObj = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, guidChild).Object as IOnlineApplicationObject;
						if (appObj.ParentApplicationGuid == appObjectGuid)
						{
							oListChOnlAppOb.Add(appObj);
						}
					}
				}
				return oListChOnlAppOb;
			}
			catch
			{
				return oListChOnlAppOb;
			}
		}

		/// <summary>
		/// Gets an array with all online applications found in the primary project
		/// that are logged in
		/// </summary>
		internal static IOnlineApplication[] GetAllOnlineApplications()
		{
			IProject primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
			ArrayList onlineApplicationsArrayList = new ArrayList();

			if (primaryProject != null)
			{
				foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(primaryProject.Handle))
				{
					try
					{
						IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(primaryProject.Handle, guid);
						if (typeof(IApplicationObject).IsAssignableFrom(stub.ObjectType))
						{
							IOnlineApplication app = OnlineCommandHelper.GetApplication(guid);
							if (app != null && app.IsLoggedIn)
							{
								onlineApplicationsArrayList.Add(app);
							}
						}
					}
					catch
					{
						//none object find means no element added
					}
				}
			}
			//make an array out of the arraylist
			IOnlineApplication[] onlineApplicationsArray = new IOnlineApplication[onlineApplicationsArrayList.Count];
			onlineApplicationsArrayList.CopyTo(onlineApplicationsArray);
			return onlineApplicationsArray;
		}
	}
}
