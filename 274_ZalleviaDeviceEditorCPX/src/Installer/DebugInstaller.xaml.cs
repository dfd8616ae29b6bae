/*
 * Shows a debug panel that lets the user choose which modules of a CPX system's INI data to
 * install, optionally under another version, and lists the device descriptions found in the local
 * device repository. The constructor wraps each eligible INI module in an InstallerModule and
 * binds the panel to its own properties. The buttons then change the passed CPXSystem's module
 * list and version in place and raise CloseEvent, so the choices end up in that same object.
 */
using Zallevia.CPX.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Zallevia.DeviceEditorCPX.Installer
{
    /// <summary>
    /// Interaction logic for DebugInstaller.xaml
    /// </summary>
    public partial class DebugInstaller : UserControl
    {
        /// <summary>
        /// The CPXSystem passed in; the button handlers change its IniParser in place.
        /// </summary>
        private CPXSystem system;

        public DebugInstaller( CPXSystem system )
        {
            InitializeComponent();
            this.system = system;
            this.Modules = new List<InstallerModule>();
            foreach ( var module in system.IniParser.Modules )
            {
                // Modules with codes 202 to 245 inclusive, and modules whose ExcludeFrom contains
                // "codesys3", are never listed. Button_Click walks only this list, so it leaves
                // them in the INI data.
                if ( module.Code >= 202 && module.Code <= 245 )
                    continue;
                if ( module.ExcludeFrom.Contains( "codesys3" ) )
                    continue;
                this.Modules.Add( new InstallerModule( module ) );
            }
            this.Version = system.IniParser.Version;
            // An empty InstallAs means the INI version is kept.
            this.InstallAs = "";
            this.InstalledPLCs = this.GetInstalledPLCs();

            // Bindings resolve against this control's own properties.
            this.DataContext = this;
        }

        #region INotify

        public List<InstallerModule> Modules
        { get; set; }

        public string Version
        { get; set; }

        public string InstallAs
        { get; set; }

        public string InstalledPLCs
        { get; set; }

        #endregion INotify

        /// <summary>
        /// Removes every listed module whose Install is false from the INI module list, replaces
        /// the INI version only when InstallAs is not empty, then raises CloseEvent with a null
        /// sender and null arguments.
        /// </summary>
        private void Button_Click( object sender, RoutedEventArgs e )
        {
            foreach ( var module in this.Modules )
            {
                if ( !module.Install )
                    this.system.IniParser.Modules.Remove( module.Module );
            }
            if ( this.InstallAs != "" )
                this.system.IniParser.Version = this.InstallAs;
            if ( this.CloseEvent != null )
                this.CloseEvent( null, null );
        }

        /// <summary>
        /// Removes all INI modules, unlisted ones included, before closing.
        /// </summary>
        private void Button_Click_1( object sender, RoutedEventArgs e )
        {
            this.system.IniParser.Modules.Clear();
            if ( this.CloseEvent != null )
                this.CloseEvent( null, null );
        }

        private void Button_Click_2( object sender, RoutedEventArgs e )
        {
            // Marks every listed module for install, disabled ones included.
            foreach ( var module in this.Modules )
                module.Install = true;
        }

        private void Button_Click_3( object sender, RoutedEventArgs e )
        {
            foreach ( var module in this.Modules )
            {
                // Clears Install only on enabled modules, so disabled modules keep their current
                // choice.
                if ( module.Enabled )
                    module.Install = false;
            }
        }

        public event EventHandler CloseEvent;

        /// <summary>
        /// Adds one text line per device.xml found under two fixed repository subfolders. It looks
        /// only in folders whose name starts with the given prefix, compared without case, and in
        /// the version folders one level below them. It returns an empty string when the repository
        /// exists but nothing matches, and a fixed message when the repository is missing.
        /// </summary>
        private string GetInstalledPLCs()
        {
            if ( System.IO.Directory.Exists( @"C:\ProgramData\CODESYS\Devices" ) )
            {
                string ResultText = "";
                var info31 = new System.IO.DirectoryInfo( @"C:\ProgramData\CODESYS\Devices\4096" );
                var info32 = new System.IO.DirectoryInfo( @"C:\ProgramData\CODESYS\Devices\4102" );
                System.IO.DirectoryInfo[] infoArray = new System.IO.DirectoryInfo[] { info31, info32 };
                foreach ( var info in infoArray )
                {
                    if ( !info.Exists )
                        continue;
                    foreach ( var dir in info.GetDirectories() )
                        if ( dir.Name.ToLower().StartsWith( "103d".ToLower() ) )
                        {
                            foreach ( var subdir in dir.GetDirectories() )
                        {
                            foreach ( var file in subdir.GetFiles() )
                                if ( file.Name.ToLower() == "device.xml".ToLower() )
                                {
                                    string deviceVersion = "???";
                                    string deviceName = "???";
                                    var sr = new System.IO.StreamReader( file.FullName );
                                    string temp;
                                    while ( ( temp = sr.ReadLine() ) != null )
                                    {
                                        if ( temp.ToLower().Contains( "deviceType=\"33201\"".ToLower() ) )
                                        {
                                            var splitter = temp.Split( " ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
                                            foreach ( var word in splitter )
                                                if ( word.ToLower().Contains( "version=".ToLower() ) )
                                                    deviceVersion = word.Substring( "version=".Length ).Trim( ">\"".ToCharArray() );
                                        }

                                        if ( temp.ToLower().Contains( "<Name name=".ToLower() ) )
                                        {
                                            // The name is the text between angle brackets that
                                            // starts with "CPX-", matched case-sensitively; if
                                            // several segments match, the last one on the line
                                            // wins.
                                            var splitter = temp.Split( "<>".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
                                            foreach ( var word in splitter )
                                                if ( word.StartsWith( "CPX-" ) )
                                                    deviceName = word;
                                        }
                                        if ( deviceVersion != "???" && deviceName != "???" )
                                            break;
                                    }
                                    sr.Close();
                                    // A file adds a line, in the form name (folder) -> version,
                                    // only when a version was found; the name may still be "???".
                                    if ( deviceVersion != "???" )
                                        ResultText += ( deviceName + " (" + subdir.Name + ") -> " + deviceVersion + "\n" );
                                }
                        }
                        }
                }
                return ResultText;
            }
            return "Could not find device repository.";
        }
    }
}
