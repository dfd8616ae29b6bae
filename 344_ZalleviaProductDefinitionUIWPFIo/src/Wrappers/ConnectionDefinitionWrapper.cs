/*
 * Wraps an IODD connection definition for display, exposing its type, description, wires and a
 * picture. The constructor stores the definition and then decodes its PNG bytes once into a frozen
 * BitmapImage held as ConnectionImage. The other properties read straight through to the
 * definition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.WireDefinition;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers
{
    public class ConnectionDefinitionWrapper : PropertyDefinitionWrapper
    {
        private BitmapImage _connectionImage;

        public ConnectionDefinitionWrapper(Guid? highestPriorityId, ConnectionDefinition connectionDefinition) : base(
            highestPriorityId, connectionDefinition)
        {
            // Must be set before SetImages, which reads it.
            ConnectionDefinition = connectionDefinition;
            SetImages();
        }

        public ConnectionDefinition ConnectionDefinition { get; }

        /// <summary>
        /// ConnectionType and Wires tolerate a null definition and return null.
        /// </summary>
        public string ConnectionType
        {
            get { return ConnectionDefinition?.ConnectionType; }
        }

        public LocalizedString Description
        {
            get { return ConnectionDefinition.Description; }
        }

        public IReadOnlyCollection<WireDefinition> Wires
        {
            get { return ConnectionDefinition?.Wires; }
        }

        /// <summary>
        /// Stays null when the definition has no PNG data.
        /// </summary>
        public BitmapImage ConnectionImage
        {
            get { return _connectionImage; }
            private set
            {
                if (Equals(value, _connectionImage))
                    return;
                _connectionImage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Runs only from the constructor, so the image is decoded once per wrapper.
        /// </summary>
        private void SetImages()
        {
            var connectionPngImage = ConnectionDefinition?.ConnectionPngImage;
            if (connectionPngImage != null)
            {
                var connectionPngIcon = new BitmapImage();
                using (var stream = new MemoryStream(connectionPngImage))
                {
                    stream.Position = 0;
                    connectionPngIcon.BeginInit();
                    connectionPngIcon.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                    // OnLoad decodes all bytes during EndInit, so disposing the stream at the end
                    // of the using block is allowed.
                    connectionPngIcon.CacheOption = BitmapCacheOption.OnLoad;
                    connectionPngIcon.UriSource = null;
                    connectionPngIcon.StreamSource = stream;
                    connectionPngIcon.EndInit();
                }

                // Frozen so the image cannot change and can be used from other threads.
                connectionPngIcon.Freeze();
                ConnectionImage = connectionPngIcon;
            }
        }
    }
}
