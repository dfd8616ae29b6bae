/*
 * A feature a scan handler offers, identified by a Guid with a description and a 16x16 image.
 * Switchable features list their switches as Guid and text pairs. Enabled is settable and has an
 * EnabledChanged event beside it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace Zallevia.Scan
{
    /// <summary>
    /// Definition for feature.
    /// </summary>
    public interface IFeature
    {
        Guid Id { get; }
        string Description { get; }

        bool Switchable { get; }
        /// <summary>
        /// Switches maps a Guid to text; GetSwitchText and OnSwitched also take a Guid, the key
        /// type of this map.
        /// </summary>
        Dictionary<Guid, string> Switches { get; }

        string GetSwitchText(Guid switchGuid);
        void OnSwitched(Guid guid);

        Image Image16x16 { get; }
        IScanHandler ScanHandler { get; }

        /// <summary>
        /// Switched uses the delegate type declared on Feature, not EventHandler, so handlers must
        /// match that signature.
        /// </summary>
        event Feature.SwitchedEventHandler Switched ;

        bool Enabled { get; set; }
        event EventHandler EnabledChanged;
    }
}
