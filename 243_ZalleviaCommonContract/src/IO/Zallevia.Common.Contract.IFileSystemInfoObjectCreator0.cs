/*
 * Chooses the wrapper for an object that crosses the add-in boundary. CreateGeneratedRemoteObject
 * takes a real implementation and wraps it in a remote object for sending. CreateGeneratedAdapter
 * takes a received remote object and wraps it in an adapter for the receiving side. Each method
 * returns null for null input, for objects of no matching type, and when the new wrapper reports
 * itself invalid. The IFileSystemInfo creators test the directory type, then the file type, then
 * the general type, so the most specific wrapper wins.
 */
namespace Zallevia.Common.Contract.IO
{
    /// <summary>
    /// The remote objects and the file adapter shown here use these creators for results typed as
    /// IDirectoryInfo.
    /// </summary>
    public static class IDirectoryInfoObjectCreator0
    {
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
                // Null passes through as null, so a missing root or parent stays missing on the
                // far side.
                if (originalObject == null)
                {
                    return null;
                }

                // An object that is not an IDirectoryInfo, such as a plain IFileInfo, falls
                // through to the final null instead of throwing.
                var originalTypeIDirectoryInfo = originalObject as Zallevia.Common.Contract.IO.IDirectoryInfo;
                if (originalTypeIDirectoryInfo != null)
                {
                    var generatedRemoteObject = new IDirectoryInfoGeneratedRemoteObject(originalTypeIDirectoryInfo, serviceTypeLibrary);
                    // A wrapper that reports itself invalid is dropped, and null is returned in
                    // its place.
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedRemoteObject;
                }

            return null;

        }

        /// <summary>
        /// Used on the receiving side to turn a remote directory back into an IDirectoryInfo view.
        /// </summary>
        public static System.Object CreateGeneratedAdapter(System.Object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
                if (originalObject == null)
                {
                    return null;
                }

                // Only IDirectoryInfoGeneratedRemoteObject instances or subclasses match. Any
                // other contract yields null.
                var originalTypeIDirectoryInfoGeneratedRemoteObject = originalObject as Zallevia.Common.Contract.IO.IDirectoryInfoGeneratedRemoteObject;
                if (originalTypeIDirectoryInfoGeneratedRemoteObject != null)
                {
                    var generatedAdapter = new IDirectoryInfoGeneratedAdapter(originalTypeIDirectoryInfoGeneratedRemoteObject, serviceTypeLibrary);
                    // The adapter counts as valid when it holds a non-null remote object.
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedAdapter;
                }

            return null;

        }

    }

    /// <summary>
    /// The same pair of creators, for values typed as IFileInfo.
    /// </summary>
    public static class IFileInfoObjectCreator0
    {
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
                if (originalObject == null)
                {
                    return null;
                }

                // An object that is not an IFileInfo returns null rather than the more general
                // IFileSystemInfo wrapper.
                var originalTypeIFileInfo = originalObject as Zallevia.Common.Contract.IO.IFileInfo;
                if (originalTypeIFileInfo != null)
                {
                    var generatedRemoteObject = new IFileInfoGeneratedRemoteObject(originalTypeIFileInfo, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedRemoteObject;
                }

            return null;

        }

        /// <summary>
        /// Converts a received file remote object into an IFileInfo adapter, as the Directory
        /// property does for directories.
        /// </summary>
        public static System.Object CreateGeneratedAdapter(System.Object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
                if (originalObject == null)
                {
                    return null;
                }

                // Only IFileInfoGeneratedRemoteObject instances or subclasses match.
                var originalTypeIFileInfoGeneratedRemoteObject = originalObject as Zallevia.Common.Contract.IO.IFileInfoGeneratedRemoteObject;
                if (originalTypeIFileInfoGeneratedRemoteObject != null)
                {
                    var generatedAdapter = new IFileInfoGeneratedAdapter(originalTypeIFileInfoGeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedAdapter;
                }

            return null;

        }

    }

    /// <summary>
    /// Creators for values typed as IFileSystemInfo, which may be a directory, a file or neither.
    /// </summary>
    public static class IFileSystemInfoObjectCreator0
    {
        /// <summary>
        /// Picks the remote wrapper by testing the object against the most specific interface
        /// first.
        /// </summary>
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
                if (originalObject == null)
                {
                    return null;
                }

                // The directory test comes first. If the IFileSystemInfo test came first, every
                // object would get the general wrapper and lose its file or directory members.
                var originalTypeIDirectoryInfo = originalObject as Zallevia.Common.Contract.IO.IDirectoryInfo;
                if (originalTypeIDirectoryInfo != null)
                {
                    var generatedRemoteObject = new IDirectoryInfoGeneratedRemoteObject(originalTypeIDirectoryInfo, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedRemoteObject;
                }

                // Example: an IFileInfo instance fails the IDirectoryInfo cast, matches here, and
                // is returned as an IFileInfoGeneratedRemoteObject.
                var originalTypeIFileInfo = originalObject as Zallevia.Common.Contract.IO.IFileInfo;
                if (originalTypeIFileInfo != null)
                {
                    var generatedRemoteObject = new IFileInfoGeneratedRemoteObject(originalTypeIFileInfo, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedRemoteObject;
                }

                // Only objects that implement IFileSystemInfo without either derived interface
                // reach this point. They get the wrapper that carries just the shared members.
                var originalTypeIFileSystemInfo = originalObject as Zallevia.Common.Contract.IO.IFileSystemInfo;
                if (originalTypeIFileSystemInfo != null)
                {
                    var generatedRemoteObject = new IFileSystemInfoGeneratedRemoteObject(originalTypeIFileSystemInfo, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedRemoteObject;
                }

            // Any other object, including one that implements none of the three interfaces, gives
            // null.
            return null;

        }

        /// <summary>
        /// Mirrors the order above but matches on remote-object classes, so each received wrapper
        /// gets the adapter of its own kind.
        /// </summary>
        public static System.Object CreateGeneratedAdapter(System.Object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
                if (originalObject == null)
                {
                    return null;
                }

                // A directory remote object becomes an IDirectoryInfoGeneratedAdapter, still
                // usable wherever an IFileSystemInfo is expected.
                var originalTypeIDirectoryInfoGeneratedRemoteObject = originalObject as Zallevia.Common.Contract.IO.IDirectoryInfoGeneratedRemoteObject;
                if (originalTypeIDirectoryInfoGeneratedRemoteObject != null)
                {
                    var generatedAdapter = new IDirectoryInfoGeneratedAdapter(originalTypeIDirectoryInfoGeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedAdapter;
                }

                // A file remote object becomes an IFileInfoGeneratedAdapter, so Directory, Length
                // and the stream methods remain reachable.
                var originalTypeIFileInfoGeneratedRemoteObject = originalObject as Zallevia.Common.Contract.IO.IFileInfoGeneratedRemoteObject;
                if (originalTypeIFileInfoGeneratedRemoteObject != null)
                {
                    var generatedAdapter = new IFileInfoGeneratedAdapter(originalTypeIFileInfoGeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedAdapter;
                }

                // The general adapter handles only remote objects created for plain
                // IFileSystemInfo values.
                var originalTypeIFileSystemInfoGeneratedRemoteObject = originalObject as Zallevia.Common.Contract.IO.IFileSystemInfoGeneratedRemoteObject;
                if (originalTypeIFileSystemInfoGeneratedRemoteObject != null)
                {
                    var generatedAdapter = new IFileSystemInfoGeneratedAdapter(originalTypeIFileSystemInfoGeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }

                    return generatedAdapter;
                }

            // Contracts of any other class, such as unrelated remote objects, come back as null.
            return null;

        }

    }
}
