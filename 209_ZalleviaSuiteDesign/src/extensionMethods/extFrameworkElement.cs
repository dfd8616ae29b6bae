using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Suite.Design.extensionMethods
{
    public static class extFrameworkElement
    {
         /// <summary>
        /// Ersetzt das aktuelle FrameworkElement Objekt durch das als Parameter übergebene.
        /// </summary>
        /// <param name="elementToReplace">Zu ersetzendes Element</param>
        /// <param name="newControl">Neues Element</param>
        public static void ReplaceWith(this FrameworkElement elementToReplace, FrameworkElement newControl)
        {
            //Suche die Stelle wo der Inhalt des Elementes eingebunden ist und ersetze es gegen das Neue:
            var parent = elementToReplace.Parent;

            //Element wird in einem Panel eingebunden --> an gleicher Position ersetzen:
            if (parent is Panel)
            {
                // Only the logical parent is checked, so an element produced by a template or
                // items host has no Panel parent here and falls through to the exception.
                var parentPanel = (Panel)parent;
                for (int i = 0; i < parentPanel.Children.Count; i++)
                    if (parentPanel.Children[i] == elementToReplace)
                    {
                        // Remove before insert keeps the index: the new control takes slot i, and
                        // the old one is detached before it could be shown twice.
                        parentPanel.Children.RemoveAt(i);
                        parentPanel.Children.Insert(i, newControl);
                        return;
                    }
                // If the element is not found among the children, nothing is replaced and no error
                // is raised.
                return;
            }

            //Element wird in einer Decorator eingebunden --> neuen Inhalt setzen:
            if (parent is Decorator)
            {
                var parentDecorator = (Decorator)parent;
                parentDecorator.Child = newControl;
                return;
            }

            //Element wird in einem ContentControl eingebunden --> neuen Inhalt setzen:
            if (parent is ContentControl)
            {
                var parrentContentContol = (ContentControl)parent;
                parrentContentContol.Content = newControl;
                return;
            }

            // Any parent other than Panel, Decorator or ContentControl, including null for a
            // detached element, ends here.
            throw new NotImplementedException("Unknown UI-Type");
        }
    }
}
