/*
 * Shows a text and an optional icon in a block diagram and turns a click into a command call.
 * Icon, Text and ClickedCommand are dependency properties, so each can be bound or styled from
 * XAML. The constructor calls ApplicationResourceManager.LoadApplicationResources before
 * InitializeComponent. The click handler passes the control itself to the bound command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BlockDiagramBase;

/// <summary>
///     Interaction logic for BlockDiagramTextBlockControl.xaml
/// </summary>
public partial class BlockDiagramTextBlockControl : UserControl
{
    #region Ctor

    public BlockDiagramTextBlockControl()
    {
        // This runs before InitializeComponent, so anything it adds to this control is already in
        // place when the XAML is loaded.
        ApplicationResourceManager.LoadApplicationResources(this);

        InitializeComponent();
    }

    #endregion

    #region Public properties

    /// <summary>Dependency property for <see cref="Icon" />.</summary>
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon),
        typeof(object),
        typeof(BlockDiagramTextBlockControl),
        new PropertyMetadata(null));

    /// <summary>Dependency property for <see cref="ClickedCommand" />.</summary>
    public static readonly DependencyProperty ClickedCommandProperty = DependencyProperty.Register(
        nameof(ClickedCommand),
        typeof(ICommand),
        typeof(BlockDiagramTextBlockControl),
        new PropertyMetadata(null));

    /// <summary>Dependency property for <see cref="Text" />.</summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text), typeof(string), typeof(BlockDiagramTextBlockControl), new PropertyMetadata(string.Empty));

    /// <summary>
    /// Defaults to null, in which case a click has no effect.
    /// </summary>
    public ICommand ClickedCommand
    {
        get => (ICommand)GetValue(ClickedCommandProperty);
        set => SetValue(ClickedCommandProperty, value);
    }

    public object Icon
    {
        get => GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }


    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    #endregion

    #region Event handler

    /// <summary>
    ///     Gets called when the user click here.
    /// </summary>
    private void HighlightBorder_OnClick(object sender, RoutedEventArgs e)
    {
        // The control itself is the command parameter, so the command receives the clicked
        // instance and can read its Text or Icon.
        ClickedCommand?.Execute(this);
    }

    #endregion
}
