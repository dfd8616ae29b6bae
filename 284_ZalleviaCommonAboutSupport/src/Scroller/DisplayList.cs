using System.Windows.Forms;

namespace Zallevia.Common.AboutSupport.Scroller
{
    /// <summary>
    /// A list of displayable objects
    /// </summary>
    internal class DisplayList : System.Collections.CollectionBase
    {
        /// <summary>
        /// Adds the specified object to the List.
        /// The object will be added with an offset 'Above' the last object in the list (ie 'off screen')
        /// </summary>
        /// <param name="displayObject">The object to add.</param>
        /// <param name="lineSpacing">The number of pixels to space successive lines by.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        public int Add(DisplayObject displayObject, int lineSpacing)
        {
            if (List.Count > 0) // if we have existing items then initialize the drawing position to be 'off screen'
            {
                DisplayObject obj = (DisplayObject)List[List.Count - 1];
                displayObject.DisplayYOffset = obj.DisplayYOffset + obj.DisplayHeight + lineSpacing;
            }

            // add the item
            return List.Add(displayObject);
        }

        /// <summary>
        /// Gets or sets the <see cref="DisplayObject"/> at the specified index.
        /// </summary>
        public DisplayObject this[int index]
        {
            get
            {
                return (DisplayObject)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Returns the height of the last object in the list.
        /// </summary>
        /// <returns></returns>
        public float FontSizeInPoints()
        {
            return GetReversedFontSizeInPoints(Count - 1);
        }

        /// <summary>
        /// Returns the height of all the items from the end upto and including the specified index
        /// </summary>
        /// <param name="index">The zero based item to return.</param>
        /// <returns>Returns the total height (in points).</returns>
        public float GetReversedFontSizeInPoints(int index)
        {
            if (Count == 0 || index >= Count) // empty list or invalid index
                return 0;

            float size = 0f;
            for (int i = index; i >= 0; i--)
                size += this[i].DisplayHeight;
            return size;
        }
    }
}
