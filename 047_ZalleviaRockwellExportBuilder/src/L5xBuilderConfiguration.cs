using System;
using System.Text.RegularExpressions;


namespace Zallevia.Rockwell.Export.Builder
{
    public class L5xBuilderConfiguration
    {
        /// <summary>
        /// The Device IP
        /// </summary>
        public string DeviceIP { get; set; }
        /// <summary>
        /// The device name will be the name of the first module (controller is excluded)
        /// Has been changed to deivce alias
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Get valid Device name from user input based on Rockwell's syntax
        /// e.g.
        /// S!!/...01? -> S_01
        /// $0.35_Profinet -> _0_35_Profinet
        /// $% -> DEFAULT
        /// 1_MODULE -> _1_MODULE
        /// akAK_______1_1001001091023022:____ -> akAK_1_1001001091023022
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        internal static string GetValidDeviceName(string deviceName)
        {
            // The method only ever inserts this underscore; it is never removed from the front, so
            // leading underscores survive.
            var underlineString = "_";
            var defaultName = "DEFAULT";

            // replace all characters except letters, digits and underscore
            var nameWithValidCharacters = Regex.Replace(deviceName, @"[^\w\d]+", underlineString);

            // if starts with number -> add an underscore as prefix
            if (Regex.IsMatch(nameWithValidCharacters, @"^[\d]"))
                nameWithValidCharacters = nameWithValidCharacters.Insert(0, underlineString);

            // trim recurring underscore
            nameWithValidCharacters = Regex.Replace(nameWithValidCharacters, @"([_])\1+", underlineString);

            // trim ending underscore
            nameWithValidCharacters = nameWithValidCharacters.TrimEnd(underlineString.ToCharArray());

            // limit name length up to 40
            if (nameWithValidCharacters.Length > 40)
                nameWithValidCharacters = nameWithValidCharacters.Substring(0, 40).TrimEnd(underlineString.ToCharArray());

            // all characters have been reelected -> set to "DEFAULT"
            if (String.IsNullOrEmpty(nameWithValidCharacters))
                nameWithValidCharacters = defaultName;

            return nameWithValidCharacters;
        }
    }
}
