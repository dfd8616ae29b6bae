/*
 * Keeps an AvalonEdit TextEditor and the two-way Content property in step in both directions.
 * Edits in the editor raise TextChanged, which reapplies syntax highlighting from the data
 * context, copies the document text into Content and rebuilds XML folding. A new Content value
 * from a binding reaches the document through the property callback, which keeps the caret inside
 * the new text. The handler exists only between OnAttached and OnDetaching.
 */
using System;
using System.Windows;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Indentation;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDescriptionViewerControl.ViewModels;
using ICSharpCode.AvalonEdit.Highlighting;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.ProductDefinition.UI.WPF.Behaviors
{
	public sealed class AvalonEditBehaviour : Behavior<TextEditor>
	{
		/// <summary>
		/// Two-way by default, so editor text copied into Content flows back to the bound source
		/// without Mode=TwoWay in XAML.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content",
			typeof(string),
			typeof(AvalonEditBehaviour),
			new FrameworkPropertyMetadata(
				null,
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				PropertyChangedCallback));

		public string Content
		{
			get => (string)GetValue(ContentProperty);
			set => SetValue(ContentProperty, value);
		}

		/// <summary>
		/// Created lazily on the first text change and reused afterwards, while the manager below
		/// is replaced on every change.
		/// </summary>
		private XmlFoldingStrategy _foldingStrategy;
		private FoldingManager _foldingManager;

		protected override void OnAttached()
		{
			base.OnAttached();

			if (AssociatedObject != null)
			{
				AssociatedObject.TextChanged += AssociatedObjectOnTextChanged;
			}
		}

		protected override void OnDetaching()
		{
			base.OnDetaching();

			if (AssociatedObject != null)
			{
				AssociatedObject.TextChanged -= AssociatedObjectOnTextChanged;
			}
		}

		private void AssociatedObjectOnTextChanged(object sender, EventArgs eventArgs)
		{
			var textEditor = sender as TextEditor;

			if (textEditor is { Document: not null })
			{
				SetSyntaxHighlighting(textEditor);
				Content = textEditor.Document.Text;

				// Initially create the folding gurus at first execution if it's not done already.
				if (_foldingStrategy == null)
				{

					_foldingStrategy = new XmlFoldingStrategy();
					textEditor.TextArea.IndentationStrategy = new DefaultIndentationStrategy();
				}

				if (_foldingManager != null)
				{
					FoldingManager.Uninstall(_foldingManager);
				}

				// Each change uninstalls the old manager and installs a fresh one before
				// recomputing folds over the whole document, so only one manager is attached at a
				// time.
				_foldingManager = FoldingManager.Install(textEditor.TextArea);
				_foldingStrategy.UpdateFoldings(_foldingManager, textEditor.Document);
			}
		}

		private void SetSyntaxHighlighting(TextEditor textEditor)
		{
			string contentFileType =
				(textEditor.DataContext as ProductDescriptionViewerControlViewModel)?.ContentFileType;

			if (contentFileType != null)
			{
				this.AssociatedObject.SyntaxHighlighting = HighlightingManager.Instance.GetDefinition(contentFileType);
			}
		}

		private static void PropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			// Negative effect: Caret position changed is not detected!
			// Problem: Caret position lost after mode switch to XML > Mouse position is counted as caret position
			if (dependencyObject is AvalonEditBehaviour avalonEditBehaviour)
			{
				if (avalonEditBehaviour.AssociatedObject != null)
				{
					var textEditor = avalonEditBehaviour.AssociatedObject;
					if (textEditor.Document != null)
					{
						// Setting Document.Text also raises TextChanged, which writes the same
						// text back into Content; the caret is saved first and clamped afterwards,
						// so a caret at 120 with new text 80 long ends at 80.
						int caretPosition = textEditor.CaretOffset;

						if (dependencyPropertyChangedEventArgs.NewValue != null)
						{
							textEditor.Document.Text = dependencyPropertyChangedEventArgs.NewValue.ToString();
						}

						textEditor.CaretOffset = Math.Min(caretPosition, textEditor.Document.TextLength);
					}
				}
			}
		}
	}
}
