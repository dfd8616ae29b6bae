using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;
using System;
using System.IO;
using System.Text;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Datenträger für die gespeicherten Patchdaten (patch.fcts)
    /// </summary>
    /// <remarks>
    /// Die Datei enthält die Originalkonfiguration und die Patchdaten des Editors, jeweils Base64-kodiert und durch ';' getrennt.
    /// </remarks>
    public class PatchSavedConfig : ConfigFile
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PatchSavedConfig"/>
        /// </summary>
        /// <param name="serviceProvider">Die Serviceschnittstelle des Editors.</param>
        /// <param name="fileAccess">Implementierung des Dateizugriffs auf den Cmxr Controller.</param>
        public PatchSavedConfig(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"application\control\config\patch.fcts")
        {
            // This file is handled only through the explicit read and write below; automatic
            // reading and writing by the base class is switched off.
            this.ReadFileAutomatically = false;
            this.WriteFileAutomatically = false;
            this.IgnorePatch = true;
        }

        /// <summary>
        /// Bereite das Lesen der Konfigurationsdaten vor und lese alle Daten aus der geladenen Datei.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            if (this.FileAccess.IsFileExisting(this.FileName))
            {
                using (Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication.RemoteAccessHelper helper = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication.RemoteAccessHelper(this.FileAccess))
                {
                    string localFile = helper.DownloadFile(this.FileName);
                    using (StreamReader reader = new StreamReader(localFile))
                    {
                        // The file holds exactly two Base64 fields separated by ';'. Base64 never
                        // contains ';', so the split is unambiguous; any other field count leaves
                        // both the patch configuration and the patch data unchanged.
                        string[] data = reader.ReadToEnd().Split(';');
                        if (data.Length == 2)
                        {
                            // The first field is the original configuration, UTF-8 text, which
                            // becomes the patch configuration base.
                            String configData = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(data[0]));
                            this.PatchConfiguration.ReadConfiguration(new StringReader(configData));

                            // The second field is the editor's patch text, stored unchanged in the
                            // parameter model.
                            String patchData = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(data[1]));
                            this.Params.Cmxr.PatchEditor.PatchData.Value = patchData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// WRite configuration data into the remote file.
        /// </summary>
        /// <remarks>
        /// Write the original configuration and the patch data, both Base64 encoded.
        /// </remarks>
        protected override void WriteConfigurationInternal()
        {
            using (Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication.RemoteAccessHelper helper = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication.RemoteAccessHelper(this.FileAccess))
            {
                string localFile = helper.GetTemporaryFile();
                using (StringWriter strConfigWriter = new StringWriter())
                using (StreamWriter fileWriter = new StreamWriter(localFile))
                {
                    // The original configuration is written, not the merged one, so a later read
                    // restores the controller's state before patching.
                    this.OriginalConfiguration.WriteConfiguration(strConfigWriter);
                    strConfigWriter.Close();

                    string strConfigData = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strConfigWriter.ToString()));
                    byte[] bytesPatchData = System.Text.Encoding.UTF8.GetBytes(Params.Cmxr.PatchEditor.PatchData.Value);

                    // Field order must match the read side: configuration first, then patch data.
                    strConfigData = strConfigData + ";" + System.Convert.ToBase64String(bytesPatchData);

                    fileWriter.Write(strConfigData);
                    // The writer is closed before upload so the temporary file is fully flushed.
                    fileWriter.Close();
                }

                this.FileAccess.UploadFile(localFile, this.FileName);
            }
        }
    }
}
