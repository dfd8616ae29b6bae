/*
 * Describes a container type: its name, status, storage identifier and path, and the ids of its
 * containers, each id of size 512 like Container.ContainerId.
 */
namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;


    [WbmAttribute]
    public struct ContainerType
    {
        [File(512)]
        public string Name;
        public ContainerTypeStatus Status;
        [File(512)]
        public string StorageIdentifierName;
        [File(512)]
        public string StorageIdentifierValue;
        [File(512)]
        public string StoragePath;
        [File(512)]
        public string[] ContainerIds;
    }

    /// <summary>
    /// Unknown is 0, so a default ContainerType has status Unknown.
    /// </summary>
    public enum ContainerTypeStatus : int
    {
        Unknown = 0,
        StorageNotAvailable = 1,
        Active = 2
    }
}
