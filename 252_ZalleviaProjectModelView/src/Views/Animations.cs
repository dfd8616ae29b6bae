/*
 * Slides a WPF element in from the left or out to the left while fading its opacity, both over 400
 * ms with a quintic ease. Each call replaces the element's RenderTransform with a new
 * TranslateTransform and runs the X offset and opacity animations side by side. FadeOutAnimation
 * collapses the element at the end, but only if its opacity is then zero.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Zallevia.ProjectModelView.Views
{
    public static class Animations
    {
        #region Methods
        public static void FadeInAnimation(UIElement element, double indentation)
        {
            // Made visible first, so an element collapsed by an earlier fade-out can be seen while
            // it animates.
            element.Visibility = Visibility.Visible;
            var translate = new TranslateTransform();
            element.RenderTransform = translate;
            // X runs from -indentation to 0. For example, an indentation of 30 starts the element
            // 30 units left of its place.
            var transAnimation = new DoubleAnimation(-indentation, 0, new Duration(TimeSpan.FromMilliseconds(400)));
            transAnimation.EasingFunction = new QuinticEase();
            translate.BeginAnimation(TranslateTransform.XProperty, transAnimation);
            var opAnimation = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(400)));
            opAnimation.EasingFunction = new QuinticEase();
            element.BeginAnimation(UIElement.OpacityProperty, opAnimation);
        }

        public static void FadeOutAnimation(UIElement element, double indentation)
        {
            var translate = new TranslateTransform();
            element.RenderTransform = translate;
            var transAnimation = new DoubleAnimation(0, -indentation, new Duration(TimeSpan.FromMilliseconds(400)));
            transAnimation.EasingFunction = new QuinticEase();
            translate.BeginAnimation(TranslateTransform.XProperty, transAnimation);
            var opAnimation = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(400)));
            opAnimation.EasingFunction = new QuinticEase();
            // The element is collapsed only if its opacity is actually 0 when the fade ends;
            // otherwise it stays visible.
            opAnimation.Completed += (s, a) => { if (element.Opacity == 0) element.Visibility = Visibility.Collapsed; };
            element.BeginAnimation(UIElement.OpacityProperty, opAnimation);
        }
        #endregion
    }
}
