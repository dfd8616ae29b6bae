/*
 * Saves and restores the patch editor state as one text file, patch.fcts, in the communication
 * endpoint directory. Writing takes the text from OriginalConfiguration.WriteConfiguration and the
 * PatchData parameter, turns each into UTF-8 and then Base64, and joins them with a semicolon.
 * Reading splits on that semicolon and decodes both halves. It passes the first half to
 * PatchConfiguration.ReadConfiguration and stores the second back into PatchData. The base class
 * is told not to read or write the file by itself, so both directions run only through these two
 * overrides.
 */
using System;
using System.IO;
using Zallevia.EditorSDK;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Variables;
using Zallevia.TORNETOR.PlugInBase.Drives.Signals;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Scope;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.Common.DataStructures;
using Zallevia.TORNETOR.PlugInBase.Drives.Loader;
using Zallevia.TORNETOR.PlugInBase.Drives.ErrorHandling;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationIO;
using Zallevia.TORNETOR.PlugInBase.Drives.Kinematics;
using Zallevia.TORNETOR.PlugInBase.Drives.Utilities;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Drives.Firmware;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Firmware;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Patching;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class PatchSavedConfig : ConfigFile
    {
        public PatchSavedConfig(IEditorServiceProvider serviceProvider)
            : base(serviceProvider, @"application\control\config\patch.fcts")
        {
            ReadFileAutomatically = false;
            WriteFileAutomatically = false;
            // IgnorePatch is set together with turning off the automatic read and write, and the
            // instance keeps these settings for its lifetime.
            IgnorePatch = true;
        }

        protected override void ReadConfigurationInternal()
        {            
            // The relative FileName is joined to the endpoint directory read through the service
            // provider. If no file is there, the current state is left as it is.
            string filePath = Path.Combine(Constants.Params.Directories.CommunicationEndpoint.GetValue(ServiceProvider), FileName);
            if (File.Exists(filePath))
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string bufferInString = reader.ReadToEnd();
                    // Base64 output never contains ';', so a file written by
                    // WriteConfigurationInternal always splits into exactly two parts.
                    string[] saveConfigParts = bufferInString.Split(';');
                    
                    // Any other part count, for example an empty file (one part) or extra
                    // separators, loads nothing and raises no error.
                    if(saveConfigParts.Length == 2)                    
                    {
                        // Convert.FromBase64String throws FormatException on a malformed part, and
                        // this method does not catch it.
                        string originalConfig = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(saveConfigParts[0]));
                        PatchConfiguration.ReadConfiguration(new StringReader(originalConfig));
                        string editedPatchConfig = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(saveConfigParts[1]));
                        Constants.Params.Cmxr.PatchEditor.PatchData.SetValue(ServiceProvider, editedPatchConfig);
                    }
                }
            }
        }

        protected override void WriteConfigurationInternal()
        {
            string filePath = Path.Combine(Constants.Params.Directories.CommunicationEndpoint.GetValue(ServiceProvider), FileName);

            using (StringWriter buffer = new StringWriter())
            {
                // Opening the StreamWriter creates or truncates the file before any content is
                // built.
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    // original configuration
                    OriginalConfiguration.WriteConfiguration(buffer);

                    // Closing a StringWriter keeps its text, so ToString on the next line still
                    // returns everything that was written.
                    buffer.Close();
                    
                    string saveConfiguration = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(buffer.ToString()));
                    
                    // patch editor configuration
                    byte[] patchDataBytes = System.Text.Encoding.UTF8.GetBytes(Constants.Params.Cmxr.PatchEditor.PatchData.GetValue(ServiceProvider));
                    
                    // The separator goes between the two Base64 strings and matches the two-part
                    // split that ReadConfigurationInternal expects.
                    saveConfiguration += ";" + Convert.ToBase64String(patchDataBytes);

                    writer.Write(saveConfiguration);
                    writer.Close();
                }
            }
        }
    }
}
