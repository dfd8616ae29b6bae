using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Resources;

namespace Zallevia.Icons
{
	public class SmartInversion : Control
	{
		static SmartInversion()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SmartInversion), new FrameworkPropertyMetadata(typeof(SmartInversion)));
		}

		#region Private Members
		private const int KeyFrameTime = 36;
		private Storyboard _greyColorStoryBoard;
		private Storyboard _blueColorStoryBoard;
		#endregion

		public static Brush GetBrushFromHexString(string aarrggbb)
		{
			var brushConverter = new BrushConverter();
			var brush = (Brush)brushConverter.ConvertFrom(aarrggbb);
			return brush;
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The elements of the template are only available once the template has been applied
			if (Template != null)
			{
				var greyPath = Template.FindName("PART_GreyPath", this) as Path;
				var bluePath = Template.FindName("PART_BluePath", this) as Path;

				if (greyPath != null && bluePath != null)
				{
					// Create both of the storyboards
					_greyColorStoryBoard = this.CreateStoryboard(greyPath, "#FFC8C8CB", "GreyStoryboard");
					_blueColorStoryBoard = this.CreateStoryboard(bluePath, "#FF0091DC", "BlueStoryboard");
				}
			}
		}

		private Storyboard CreateStoryboard(Path path, string color, string storyboardName)
		{
			// create a new storyboard. Repeat forever to iterate through the animation frames
			var storyboard = new Storyboard { RepeatBehavior = RepeatBehavior.Forever };

			// animate the PathGeometry with an ObjectAnimationUsingKeyFrames
			var objectAnimation = new ObjectAnimationUsingKeyFrames();
			Storyboard.SetTarget(objectAnimation, path);
			Storyboard.SetTargetProperty(objectAnimation, new PropertyPath(Path.DataProperty));
			storyboard.Children.Add(objectAnimation);

			// create discrete key frames for each of the frames in the animation
			var frames = this.GetPathsByColor(color);
			for (var iFrames = 0; iFrames < frames.Count; iFrames++)
			{
				var frame = new DiscreteObjectKeyFrame
				{
					KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(KeyFrameTime * iFrames)),
					Value = frames[iFrames]
				};
				
				// add each key frame to the objectAnimation key frame collection
				objectAnimation.KeyFrames.Add(frame);
			}
			
			// stop any storyboard previously stored under the supplied name
			var previousStoryboard = this.Resources[storyboardName] as Storyboard;
			if (previousStoryboard != null)
			{
				previousStoryboard.Stop();
			}

			// add the storyboard to resources with the supplied name
			this.Resources[storyboardName] = storyboard;

			// begin the animation immediately
			storyboard.Begin();

			return storyboard;
		}

		private IList<PathGeometry> GetPathsByColor(string color)
		{
			var result = new SortedList<int, PathGeometry>();

			// load the prerendered animation frames from a resource dictionary
			var framesResource = new ResourceDictionary();
			framesResource.Source = new Uri("/Zallevia.Icons;component/controls/SmartInversionFrames.xaml", UriKind.RelativeOrAbsolute);

			foreach (var key in framesResource.Keys)
			{
				// each key/value pair is one animation frame
				var canvas = (framesResource[key] as Canvas);
				
				// there are can be more than one Path per animation frame. search them all in order to determine geometry colour
				foreach (Canvas child in canvas.Children)
				{
					var path = child.Children[0] as System.Windows.Shapes.Path;

					// if the path colour matches the requested colour, add the geometry data to the list
					if (path.Fill.ToString().Equals(color))
					{
						result.Add(int.Parse((key as string).Replace("Frame", string.Empty)), path.Data as PathGeometry);
						break;
					}
				}
			}

			return result.Values;
		}
	}
}
