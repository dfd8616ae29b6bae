/*
 * Decodes an ASCII list of alternating tokens into a dictionary, using the second token of each
 * pair as the key and the first as the value.
 */
namespace Zallevia.Scan.Protocol.Multicast
{
    using System.Collections.Generic;
    using System.Text;

    public class ModuleVersions : Dictionary<string, string>
    {
        public static ModuleVersions CreateFrom(byte[] data, char[] delimiters)
        {
            ModuleVersions moduleVersions = new ModuleVersions();

            string allModules = Encoding.ASCII.GetString(data);
            List<string> list = new List<string>();
            list.AddRange(allModules.Split(delimiters));
            // Walking from the end means a removal never shifts an unchecked item, so every
            // empty token is removed.
            for (int i = list.Count - 1; i >= 0; i--)
                if (string.IsNullOrEmpty(list[i]))
                    list.RemoveAt(i);

            // The first occurrence of a key wins and a trailing odd token is dropped:
            // "1.0;A;2.0;A;x" gives {A: 1.0}.
            for (int i = 0; i < list.Count - 1; i += 2)
                if (!moduleVersions.ContainsKey(list[i + 1]))
                    moduleVersions.Add(list[i + 1], list[i]);
            return moduleVersions;
        }
    }
}
