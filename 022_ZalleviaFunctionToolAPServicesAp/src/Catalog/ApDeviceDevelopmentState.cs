using System;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    /// <summary>
    /// Represents the development state of an AP device.
    /// </summary>
    [Serializable]
    internal enum ApDeviceDevelopmentState : ushort
    {
        /// <summary>
        /// New state for the AP device. 
        /// </summary>
        New,

        /// <summary>
        /// The AP device is an internal product.
        /// </summary>
        InternalProduct = 10,

        /// <summary>
        /// The AP device is in the alpha state.
        /// </summary>
        Alpha = 20,

        /// <summary>
        /// The AP device is in the beta state.
        /// </summary>
        Beta = 30,

        /// <summary>
        /// The AP device is in the technical release state.
        /// </summary>
        TechnicalRelease = 40,

        /// <summary>
        /// The AP device is in the sales release state.
        /// </summary>
        SalesRelease = 50,

        /// <summary>
        /// The AP device is deprecated.
        /// </summary>
        Deprecated = 60
    }
}
