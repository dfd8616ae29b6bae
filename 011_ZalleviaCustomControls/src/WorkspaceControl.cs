/*
 * Lays out headered content between left and right sidebars held in columns of a templated grid,
 * where each sidebar can be hidden and, separately, expanded or collapsed. A sidebar's content
 * being null or not sets its hidden flag, and hiding zeroes the column's width and minimum while
 * showing puts saved sizes back. Expanding or collapsing, by template buttons or properties,
 * animates a margin property that slides the content grid sideways by the column's width.
 * OnApplyTemplate finds the parts, OnLoaded seeds saved widths, and the first render-size change
 * turns on width saving and places sidebars that start collapsed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zallevia.CustomControls
{
    public class WorkspaceControl : HeaderedContentControl
    {
        /// <summary>
        /// Template grid holding the content and sidebar columns; its left and right margins follow
        /// the LeftMargin and RightMargin properties, and it stays null when the template lacks the
        /// part.
        /// </summary>
        private Grid            _contentGrid;
        private ColumnDefinition _leftSidebarColumn;
        private ColumnDefinition _rightSidebarColumn;

        /// <summary>
        /// Set on the first render-size change; until then hiding or showing a sidebar changes its
        /// column without saving or restoring sizes.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// True only while an expanded-state change is being reverted, so the property callback
        /// ignores the set it triggers itself.
        /// </summary>
        private bool _preventLeftSidebarExpandedStateChange;
        private bool _preventRightSidebarExpandedStateChange;

        /// <summary>
        /// Width and minimum width put back when the right sidebar is shown again; seeded in
        /// OnLoaded from RightSidebarInitialWidth and SidebarMinWidth, then overwritten each time
        /// the sidebar is hidden after initialization.
        /// </summary>
        private GridLength _rightSidebarPreviousWidth;
        private double _rightSidebarPrevMinWidth;

        /// <summary>
        /// Same pair as the right-hand one, for the left sidebar.
        /// </summary>
        private GridLength _leftSidebarPreviousWidth;
        private double _leftSidebarPrevMinWidth;

        /// <summary>
        /// Loaded can be raised more than once, for instance when the control is removed from the
        /// tree and added back; this flag limits OnLoaded's setup to the first time.
        /// </summary>
        private bool _isLoaded;

        static WorkspaceControl()
        {
            // Makes WPF look up a default style keyed by WorkspaceControl instead of inheriting
            // HeaderedContentControl's style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WorkspaceControl), new FrameworkPropertyMetadata(typeof(WorkspaceControl))); 
        }

        public WorkspaceControl()
        {
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if(_isLoaded)
            {
                return;
            }

            _rightSidebarPreviousWidth = RightSidebarInitialWidth;
            _rightSidebarPrevMinWidth = SidebarMinWidth;

            _leftSidebarPreviousWidth = LeftSidebarInitialWidth;
            _leftSidebarPrevMinWidth = SidebarMinWidth;

            // LeftSidebarIsHidden defaults to true, so assigning true again would raise no change
            // callback; when there is no content the column update is called directly instead, and
            // otherwise the flag is set from whether content exists.
            if(LeftSidebarIsHidden)
            {
                if(LeftSidebarContent == null)
                {
                    UpdateLeftSidebarIsHiddenState();
                }
            }
            else
            {
                LeftSidebarIsHidden = LeftSidebarContent == null;
            }

            if(RightSidebarIsHidden) 
            {
                if(RightSidebarContent == null)
                {
                    UpdateRightSidebarIsHiddenState();
                }
            }
            else
            {
                RightSidebarIsHidden = RightSidebarContent == null;
            }

            _isLoaded = true;
        }  
            

        /// <summary>
        /// Looks up the template's named parts by string; a part missing from a custom template
        /// stays null and its feature is skipped. The buttons only set the expanded properties, so
        /// the animation and event logic all runs in the property callbacks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if(Template != null)
            {
                _contentGrid = Template.FindName ("PART_ContentGrid", this) as Grid;

                var leftCollapse = Template.FindName("PART_LeftCollapseButton", this) as Button;
                var leftExpand   = Template.FindName("PART_LeftExpanderButton", this)   as Button;
                var rightCollapse = Template.FindName("PART_RightCollapseButton", this) as Button;
                var rightExpand   = Template.FindName("PART_RightExpanderButton", this)   as Button;

                _leftSidebarColumn = Template.FindName("PART_LeftSidebarColumn", this) as ColumnDefinition;
                _rightSidebarColumn = Template.FindName("PART_RightSidebarColumn", this) as ColumnDefinition;

                if(leftCollapse != null)
                {
                    leftCollapse.Click += (sender, args) =>
                    {
                        this.LeftSidebarIsExpanded = false; 
                    };
                }

                if(leftExpand != null)
                {
                    leftExpand.Click += (sender, args) =>
                    {
                        this.LeftSidebarIsExpanded = true;
                    };
                }

                if(rightCollapse != null)
                {
                    rightCollapse.Click += (sender, args) =>
                    {
                        this.RightSidebarIsExpanded = false;
                    };
                }

                if(rightExpand != null)
                {
                    rightExpand.Click += (sender, args) =>
                    {
                        this.RightSidebarIsExpanded = true;
                    };
                }

            }
        }
            

       
        public object HeaderToolbar 
        {
            get{ return GetValue(HeaderToolbarProperty); }
            set{ SetValue(HeaderToolbarProperty, value); }
        }
        public static readonly DependencyProperty HeaderToolbarProperty = DependencyProperty.Register(
            "HeaderToolbar", typeof(Object), typeof(WorkspaceControl), new PropertyMetadata(default(object)));

        
        /// <summary>
        /// Upper bound for both sidebar columns' MaxWidth; recomputed in OnRenderSizeChanged and 0
        /// until the first width change.
        /// </summary>
        private double SidebarMaxWidth { get; set; }
        public double SidebarMinWidth 
        {
            get{ return (double)GetValue(SidebarMinWidthProperty); }
            set{ SetValue(SidebarMinWidthProperty, value); }
        }
        /// <summary>
        /// Defaults to 200; read only in OnLoaded, where it seeds the saved minimum width that
        /// showing a sidebar again restores.
        /// </summary>
        public static readonly DependencyProperty SidebarMinWidthProperty = DependencyProperty.Register(
            "SidebarMinWidth", typeof(double), typeof(WorkspaceControl), new PropertyMetadata(200d));

        public GridLength LeftSidebarInitialWidth
        {
            get { return (GridLength)GetValue(LeftSidebarInitialWidthProperty); }
            set { SetValue(LeftSidebarInitialWidthProperty, value); }
        }
        /// <summary>
        /// Defaults to Auto; read only in OnLoaded, where it seeds the saved width that showing the
        /// left sidebar again restores.
        /// </summary>
        public static readonly DependencyProperty LeftSidebarInitialWidthProperty = DependencyProperty.Register(
            "LeftSidebarInitialWidth", typeof(GridLength), typeof(WorkspaceControl), new PropertyMetadata(GridLength.Auto));

        public GridLength RightSidebarInitialWidth
        {
            get { return (GridLength)GetValue(RightSidebarInitialWidthProperty); }
            set { SetValue(RightSidebarInitialWidthProperty, value); }
        }
        public static readonly DependencyProperty RightSidebarInitialWidthProperty = DependencyProperty.Register(
            "RightSidebarInitialWidth", typeof(GridLength), typeof(WorkspaceControl), new PropertyMetadata(GridLength.Auto));

       
        public FrameworkElement LeftSidebar
        {
            get{ return (FrameworkElement)GetValue(LeftSidebarProperty);}
            set{ SetValue(LeftSidebarProperty, value);         }
        }
        public static readonly DependencyProperty LeftSidebarProperty = DependencyProperty.Register(
            "LeftSidebar", typeof(FrameworkElement), typeof(WorkspaceControl), new PropertyMetadata(default(object)));

        public FrameworkElement RightSidebar
        {
            get{ return (FrameworkElement)GetValue(RightSidebarProperty);}
            set{ SetValue(RightSidebarProperty, value);         }
        }
        public static readonly DependencyProperty RightSidebarProperty = DependencyProperty.Register(
            "RightSidebar", typeof(FrameworkElement), typeof(WorkspaceControl), new PropertyMetadata(default(object)));
        
        /// <summary>
        /// Changing this content re-derives RightSidebarIsHidden, null hiding the sidebar and
        /// anything else showing it, which in turn resizes the column through
        /// RightSidebarIsHiddenChanged.
        /// </summary>
        public object RightSidebarContent 
        {
            get{ return GetValue(RightSidebarContentProperty);}
            set{ SetValue(RightSidebarContentProperty, value); }
        }
        public static readonly DependencyProperty RightSidebarContentProperty = DependencyProperty.Register(
            "RightSidebarContent", typeof(object), typeof(WorkspaceControl), new PropertyMetadata(null, OnRightSidebarContentChanged));

        private static void OnRightSidebarContentChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            ((source as WorkspaceControl)).OnRightSidebarContentChanged();
        }

        private void OnRightSidebarContentChanged()
        {
            RightSidebarIsHidden = RightSidebarContent == null;
        }

        public object LeftSidebarContent 
        {
            get{ return GetValue(LeftSidebarContentProperty);}
            set{ SetValue(LeftSidebarContentProperty, value);         }
        }
        public static readonly DependencyProperty LeftSidebarContentProperty = DependencyProperty.Register(
            "LeftSidebarContent", typeof(object), typeof(WorkspaceControl), new PropertyMetadata(null, OnLeftSidebarContentChanged));
        
        /// <summary>
        /// Does the same as the right-hand path, but inline on the sender rather than through the
        /// instance method.
        /// </summary>
        private static void OnLeftSidebarContentChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            (source as WorkspaceControl).LeftSidebarIsHidden = (source as WorkspaceControl).LeftSidebarContent == null;
        }

        private void OnLeftSidebarContentChanged()
        {
            LeftSidebarIsHidden = LeftSidebarContent == null;
        }


        /// <summary>
        /// Applies RightSidebarIsHidden to the column only while the sidebar is expanded; a
        /// collapsed sidebar is already off screen through its negative margin, and its column is
        /// left as is. Does nothing before the template has supplied the column.
        /// </summary>
        private void UpdateRightSidebarIsHiddenState()
        {
            if(_rightSidebarColumn == null)
            {
                return;
            }

            if(RightSidebarIsExpanded) 
            {
                if(RightSidebarIsHidden)
                {
                    // Before the first render the column still holds template sizes, so nothing is
                    // saved and the OnLoaded seeds are kept for the later restore.
                    if(_isInitialized)
                    {
                        _rightSidebarPreviousWidth = _rightSidebarColumn.Width;
                        _rightSidebarPrevMinWidth  = _rightSidebarColumn.MinWidth;
                    }

                    // Zero pixels with a zero minimum take the column out of the layout; leaving
                    // MinWidth would still hold it at, say, 200 pixels.
                    _rightSidebarColumn.Width    = new GridLength(0, GridUnitType.Pixel);
                    _rightSidebarColumn.MinWidth = 0;
                }
                else
                {
                    // Before initialization the column keeps its template sizes.
                    if(_isInitialized)
                    {
                        _rightSidebarColumn.Width    = _rightSidebarPreviousWidth;
                        _rightSidebarColumn.MinWidth = _rightSidebarPrevMinWidth;
                    }
                }
            }
        }

        public bool RightSidebarIsHidden
        {
            get { return (bool)GetValue(RightSidebarIsHiddenProperty); }
            set { SetValue(RightSidebarIsHiddenProperty, value); }
        }
        /// <summary>
        /// Defaults to true, so a sidebar starts hidden until content arrives; each change re-runs
        /// the column update.
        /// </summary>
        public static readonly DependencyProperty RightSidebarIsHiddenProperty = DependencyProperty.Register(
            "RightSidebarIsHidden", typeof(bool), typeof(WorkspaceControl), new PropertyMetadata(true, RightSidebarIsHiddenChanged));
        
        private static void RightSidebarIsHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as WorkspaceControl).UpdateRightSidebarIsHiddenState();
        }


        public bool LeftSidebarIsHidden
        {
            get { return (bool)GetValue(LeftSidebarIsHiddenProperty); }
            set { SetValue(LeftSidebarIsHiddenProperty, value); }
        }
        public static readonly DependencyProperty LeftSidebarIsHiddenProperty = DependencyProperty.Register(
            "LeftSidebarIsHidden", typeof(bool), typeof(WorkspaceControl), new PropertyMetadata(true, LeftSidebarIsHiddenChanged));
        
        private static void LeftSidebarIsHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as WorkspaceControl).UpdateLeftSidebarIsHiddenState();
        }

        /// <summary>
        /// Mirror of UpdateRightSidebarIsHiddenState for the left column and its saved sizes.
        /// </summary>
        private void UpdateLeftSidebarIsHiddenState()
        {
            if(_leftSidebarColumn == null)
            {
                return;
            }

            if(LeftSidebarIsExpanded) 
            {
                if(LeftSidebarIsHidden)
                {
                    if(_isInitialized)
                    {
                        _leftSidebarPreviousWidth = _leftSidebarColumn.Width;
                        _leftSidebarPrevMinWidth  = _leftSidebarColumn.MinWidth;
                    }

                    _leftSidebarColumn.Width    = new GridLength(0, GridUnitType.Pixel);
                    _leftSidebarColumn.MinWidth = 0;
                }
                else
                {
                    if(_isInitialized)
                    {
                        _leftSidebarColumn.Width    = _leftSidebarPreviousWidth;
                        _leftSidebarColumn.MinWidth = _leftSidebarPrevMinWidth;
                    }
                }
            }
        }

        public object LeftSidebarHeader 
        {
            get{ return GetValue(LeftSidebarHeaderProperty);}
            set{ SetValue(LeftSidebarHeaderProperty, value); }
        }
        public static readonly DependencyProperty LeftSidebarHeaderProperty = DependencyProperty.Register(
            "LeftSidebarHeader", typeof(object), typeof(WorkspaceControl), new PropertyMetadata(null));
       
        public object RightSidebarHeader 
        {
            get{ return GetValue(RightSidebarHeaderProperty);}
            set{ SetValue(RightSidebarHeaderProperty, value); }
        }
        public static readonly DependencyProperty RightSidebarHeaderProperty = DependencyProperty.Register(
            "RightSidebarHeader", typeof(object), typeof(WorkspaceControl), new PropertyMetadata(null));


        /// <summary>
        /// Defaults to true; the template's left buttons set it, and each change runs the slide
        /// logic in LeftSidebarIsExpandedChanged.
        /// </summary>
        public bool LeftSidebarIsExpanded
        {
            get { return (bool)GetValue(LeftSidebarIsExpandedProperty); }
            set { SetValue(LeftSidebarIsExpandedProperty, value); }
        }
        public static readonly DependencyProperty LeftSidebarIsExpandedProperty = DependencyProperty.Register(
            "LeftSidebarIsExpanded", typeof(bool), typeof(WorkspaceControl), new PropertyMetadata(true, LeftSidebarIsExpandedChanged, null));

        private static void LeftSidebarIsExpandedChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var ws = (source as WorkspaceControl);
            // Set only during the revert below, so the nested callback that revert raises returns
            // at once.
            if(ws._preventLeftSidebarExpandedStateChange) 
            {
                return;
            }

            bool value = (bool)args.NewValue;
            // A hidden sidebar keeps its expanded state: the new value is flipped back, which for
            // a bool restores the old one, and no event is raised. Example: hidden with the flag
            // true, a collapse click sets false and this sets it back to true.
            if(ws.LeftSidebarIsHidden) 
            {
                ws._preventLeftSidebarExpandedStateChange = true;
                ws.LeftSidebarIsExpanded = !value;
                ws._preventLeftSidebarExpandedStateChange = false;
                return;
            }
        
            // The event fires before the template check, so listeners hear of changes even when
            // there is no grid to animate.
            ws.LeftSidebarExpandedChanged?.Invoke(ws, value);


            if(ws?._contentGrid == null) 
            {
                return;
            }
            
            // OnRenderSizeChanged only caps columns of expanded sidebars, so the current cap is
            // applied here as the sidebar changes state.
            ws._leftSidebarColumn.MaxWidth = ws.SidebarMaxWidth;
            
            // One pixel past the laid-out column width: a 250-pixel column gives 251, so hiding
            // slides the grid's left margin from 0 to -251. The column keeps its width while
            // collapsed, so the same number serves for showing.
            var panelWidth = ws._leftSidebarColumn.ActualWidth + 1;

            if(ws.LeftSidebarIsHidden) { return; }

            if(value) {
                // Eases the margin from -panelWidth back to 0 over half a second with a quintic
                // curve; since both ends are given, a toggle during a running animation restarts
                // from the far end rather than the current position.
                var animationShow = new DoubleAnimation(-panelWidth, 0, new Duration(TimeSpan.FromSeconds(0.5)));
                animationShow.EasingFunction = new QuinticEase();

                ws.BeginAnimation(LeftMarginProperty, animationShow);
                return;
            }
                
            var animationHide = new DoubleAnimation(0, -panelWidth, new Duration(TimeSpan.FromSeconds(0.5)));
            animationHide.EasingFunction = new QuinticEase();

            ws.BeginAnimation(LeftMarginProperty, animationHide);
        }
        
        /// <summary>
        /// Raised when the right sidebar is expanded (true) or collapsed (false); not while it is hidden.
        /// </summary>
        public event EventHandler<bool> RightSidebarExpandedChanged;

        /// <summary>
        /// Raised when the left sidebar is expanded (true) or collapsed (false); not while it is hidden.
        /// </summary>
        public event EventHandler<bool> LeftSidebarExpandedChanged;

        public bool RightSidebarIsExpanded
        {
            get { return (bool)GetValue(RightSidebarIsExpandedProperty); }
            set { SetValue(RightSidebarIsExpandedProperty, value); }
        }
        /// <summary>
        /// Right-hand counterpart of LeftSidebarIsExpanded, driven by the right buttons.
        /// </summary>
        public static readonly DependencyProperty RightSidebarIsExpandedProperty = DependencyProperty.Register(
            "RightSidebarIsExpanded", typeof(bool), typeof(WorkspaceControl), new PropertyMetadata(true, RightSidebarIsExpandedChanged, null));

        /// <summary>
        /// Same steps as LeftSidebarIsExpandedChanged, applied to the right column and
        /// RightMarginProperty; a negative right margin pushes the grid's right edge past the
        /// control so the right column slides out.
        /// </summary>
        private static void RightSidebarIsExpandedChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var ws = (source as WorkspaceControl);
            if(ws._preventRightSidebarExpandedStateChange) 
            {
                return;
            }

            bool value = (bool)args.NewValue;
            if(ws.RightSidebarIsHidden) 
            {
                ws._preventRightSidebarExpandedStateChange = true;
                ws.RightSidebarIsExpanded = !value;
                ws._preventRightSidebarExpandedStateChange = false;
                return;
            }
        
            ws.RightSidebarExpandedChanged?.Invoke(ws, value);


            if(ws?._contentGrid == null) 
            {
                return;
            }
            

            ws._rightSidebarColumn.MaxWidth = ws.SidebarMaxWidth;
            
            var panelWidth = ws._rightSidebarColumn.ActualWidth + 1;

            if(ws.RightSidebarIsHidden) { return; }

            if(value) {
                var animationShow = new DoubleAnimation(-panelWidth, 0, new Duration(TimeSpan.FromSeconds(0.5)));
                animationShow.EasingFunction = new QuinticEase();

                ws.BeginAnimation(RightMarginProperty, animationShow);
                return;
            }
                
            var animationHide = new DoubleAnimation(0, -panelWidth, new Duration(TimeSpan.FromSeconds(0.5)));
            animationHide.EasingFunction = new QuinticEase();

            ws.BeginAnimation(RightMarginProperty, animationHide);
        }

        /// <summary>
        /// Has no CLR wrapper and is set only by animations and OnRenderSizeChanged; it exists as
        /// an animatable double because a DoubleAnimation cannot target one side of a Thickness
        /// margin.
        /// </summary>
        public static readonly DependencyProperty LeftMarginProperty = DependencyProperty.Register(
            "LeftMargin", typeof(double), typeof(WorkspaceControl), new PropertyMetadata(0d, LeftMarginChanged, null));

        /// <summary>
        /// Copies the new value into the left side of the grid's margin, keeping the other three
        /// sides, so each animation frame shifts the grid; the grid must already have been found by
        /// OnApplyTemplate.
        /// </summary>
        private static void LeftMarginChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ws = d as WorkspaceControl;
            if(ws == null) 
            {
                return;
            }

            var currentMargin = ws._contentGrid.Margin;
            ws._contentGrid.Margin = new Thickness((double)e.NewValue, currentMargin.Top, currentMargin.Right, currentMargin.Bottom);
        }

        public static readonly DependencyProperty RightMarginProperty = DependencyProperty.Register(
            "RightMargin", typeof(double), typeof(WorkspaceControl), new PropertyMetadata(0d, RightMarginChanged, null));

        /// <summary>
        /// Same as LeftMarginChanged, for the right side of the margin.
        /// </summary>
        private static void RightMarginChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ws = d as WorkspaceControl;
            if(ws == null) 
            {
                return;
            }

            var currentMargin = ws._contentGrid.Margin;
            ws._contentGrid.Margin = new Thickness(currentMargin.Left, currentMargin.Top, (double)e.NewValue, currentMargin.Bottom);
        }

        /// <summary>
        /// The first call marks the control initialized and, for a sidebar that starts collapsed,
        /// sets its margin directly to minus the column width plus one so it begins off screen
        /// without animating; a 300-pixel right column gives a right margin of -301.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            if(!_isInitialized)
            {
                _isInitialized = true;
                
                if(!RightSidebarIsExpanded)
                {
                    var margin = -(_rightSidebarColumn.ActualWidth + 1);
                    SetValue(RightMarginProperty, margin);
                }

                if(!LeftSidebarIsExpanded)
                {
                    var margin = -(_leftSidebarColumn.ActualWidth + 1);
                    SetValue(LeftMarginProperty, margin);
                }
            }
                        

            // The cap depends only on width, so height-only changes stop here.
            if(!sizeInfo.WidthChanged)
            {
                return;
            }

            // Each sidebar may take at most half the width less 100 pixels, floored at zero: 1000
            // wide gives 400, while 150 wide gives -25, stored as 0.
            var maxWidth = (sizeInfo.NewSize.Width / 2d) - 100;

            SidebarMaxWidth = maxWidth < 0 ? 0 : maxWidth;

            // Only expanded columns get the new cap now; a collapsed one receives it when next
            // expanded.
            if(LeftSidebarIsExpanded) 
            {
                _leftSidebarColumn.MaxWidth = SidebarMaxWidth;
            }

            if(RightSidebarIsExpanded) 
            {
                _rightSidebarColumn.MaxWidth = SidebarMaxWidth;
            }
        }
    }
}
