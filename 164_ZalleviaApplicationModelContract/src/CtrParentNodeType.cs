/*
 * Kind of node a parent object is: an application or a device.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public enum CtrParentNodeType
    {
        Application,
        Device
    }
}
