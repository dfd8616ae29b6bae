/*
 * Holds a catalog location as an ordered array of localized segments and renders it as
 * slash-joined text, optionally URI-escaped or cut down to a trailing slice. Append and
 * PreviousPath build new paths over new arrays instead of altering the current one. Equality and
 * hashing look only at each segment's DefaultValue, so paths whose default texts match are equal
 * whatever their translations.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using Zallevia.Common.Contract;

namespace Zallevia.ToolManagement
{
   public class CatalogPath
   {
      public CatalogPath() : this(Array.Empty<LocalizedString>())
      {
      }

      public CatalogPath(LocalizedString[] elements)
      {
         Elements = elements;
      }

      public LocalizedString[] Elements { get; }

      public override string ToString()
      {
         return ToString(ls => ls.DefaultValue);
      }

      /// <summary>
      /// A null selector falls back to DefaultValue, the same as the parameterless overload.
      /// </summary>
      public string ToString(Func<LocalizedString, string> selector)
      {
         selector = selector ?? (s => s.DefaultValue);
         return string.Join("/", Elements.Select(selector));
      }

      /// <summary>
      /// Each segment is escaped before joining, so a slash inside a segment is encoded and cannot
      /// be read as a separator.
      /// </summary>
      public string ToEscapedString(Func<LocalizedString, string> selector = null)
      {
         selector = selector ?? (s => s.DefaultValue);
         return string.Join("/", Elements.Select(ls => Uri.EscapeDataString(selector(ls))));
      }

      /// <summary>
      /// Takes the last lastElements segments and keeps the first count of them; a count of zero, a
      /// negative count or one above lastElements keeps them all. Example: five segments,
      /// lastElements 3, count 2 gives the segments at index 2 and 3; a lastElements at or past the
      /// length returns the whole path.
      /// </summary>
      public string ToString(int lastElements, int count = 0, Func<LocalizedString, string> selector = null)
      {
         if (lastElements >= Elements.Length)
         {
            return ToString(selector);
         }

         if (count <= 0 || count > lastElements)
         {
            count = lastElements;
         }

         selector = selector ?? (s => s.DefaultValue);
         var arr = Elements.Select(selector).ToArray();
         var subSet = new string[count];
         Array.Copy(arr, Elements.Length - lastElements, subSet, 0, count);
         return string.Join("/", subSet);
      }

      public override bool Equals(object obj)
      {
         var item = obj as CatalogPath;

         if (item == null)
         {
            // A non-CatalogPath argument falls back to object equality.
            return base.Equals(obj);
         }

         if (item.Elements.Length != Elements.Length)
         {
            return false;
         }

         return !item.Elements.Where((t, i) => t.DefaultValue != Elements[i].DefaultValue).Any();
      }

      /// <summary>
      /// XOR ignores order, so reordered paths share a hash; this still agrees with Equals because
      /// both use only DefaultValue.
      /// </summary>
      public override int GetHashCode()
      {
         return Elements.Aggregate(Elements.Length.GetHashCode(),
                                   (current, element) => current ^ element.DefaultValue.GetHashCode());
      }

      [JsonIgnore]
      public LocalizedString LastElement => Elements.Length >= 1 ? Elements[Elements.Length - 1] : null;

      [JsonIgnore]
      public LocalizedString PreviousElement => Elements.Length >= 2 ? Elements[Elements.Length - 2] : null;

      [JsonIgnore]
      public CatalogPath PreviousPath
      {
         get
         {
            // Clamping to zero makes an empty path yield another empty path instead of failing.
            var newLength = Elements.Length - 1;
            if (newLength < 0)
            {
               newLength = 0;
            }

            var parent = new LocalizedString[newLength];
            for (var i = 0; i < newLength; i++)
            {
               parent[i] = Elements[i];
            }

            return new CatalogPath(parent);
         }
      }

      public CatalogPath Append(LocalizedString path)
      {
         var newPath = new LocalizedString[Elements.Length + 1];
         Elements.CopyTo(newPath, 0);
         newPath[Elements.Length] = path;
         return new CatalogPath(newPath);
      }
   }
}
