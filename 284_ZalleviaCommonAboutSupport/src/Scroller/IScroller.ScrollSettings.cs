/*
 * Declares the scroll settings of the partial IScroller interface as read-write properties,
 * leaving storage and meaning to implementers.
 */
namespace Zallevia.Common.AboutSupport.Scroller
{
	public partial interface IScroller
	{
		int LineSpacing
		{
			get;
			set;
		}

		int ScrollingTime
		{
			get;
			set;
		}

		int TopPartSizePercent
		{
			get;
			set;
		}

        bool Warp
        {
            get;
            set;
        }

        int ScrollingStep
        {
            get;
            set;
        }
	}
}
