using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Core.Workflows
{
   public static class SerializationDescriptorExtensions
   {
      /// <summary>
      /// Convert SerializationDescriptor to a Tuple containing a file extension and its display name.
      /// It returns ('', '') if descriptor.Format is either null or WhiteSpace.
      /// It returns (descriptor.Format, descriptor.Format) if descriptor.Format doesn't contain a comma.
      /// Otherwise it returns the part before the first comma and the part between the first and second comma, with leading blanks trimmed.
      /// </summary>
      /// <param name="descriptor">SerializationDescriptor which is to be convert</param>
      public static (string extension, string description) GetExtensionAndDescription(this SerializationDescriptor descriptor)
      {
         // A null descriptor is treated like an empty format.
         if (string.IsNullOrWhiteSpace(descriptor?.Format))
         {
            return (string.Empty, string.Empty);
         }

         var split = descriptor.Format.Split(',');
         // Parts after the second comma are dropped; only spaces are trimmed from the description
         // and the extension is left untrimmed, so "txt, Text file" gives ("txt", "Text file").
         return (split[0], split.Length > 1 ? split[1].TrimStart(' ') : split[0]);
      }
   }
}
