using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GongSolutions.Wpf.DragDrop;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary>
    /// The terminal: its modules side by side. Modules are dropped in from the catalog (inserted beside a module, after the
    /// last one or in place of one), moved by dragging, cut, copied, pasted, shifted and deleted; every change is checked
    /// through the drop validation before it is handed on.
    /// </summary>
    public partial class TerminalControlView : UserControl
    {
        private Module _clipboardModule;
        private PasteMode _pasteMode;

        public TerminalControlView()
        {
            InitializeComponent();

            ListBoxDropHandler = new ListBoxDropHandler(this);
            GongSolutions.Wpf.DragDrop.DragDrop.SetDropHandler(listbox, ListBoxDropHandler);
            GongSolutions.Wpf.DragDrop.DragDrop.SetDropHandler(rightDropArea, new RightDropHandler(this));
        }

        public ListBoxDropHandler ListBoxDropHandler { get; }

        public static readonly DependencyProperty ModulesProperty = DependencyProperty.Register(
            nameof(Modules), typeof(ObservableCollection<Module>), typeof(TerminalControlView),
            new PropertyMetadata(null, OnModulesChanged));

        public static readonly DependencyProperty SelectedModuleProperty = DependencyProperty.Register(
            nameof(SelectedModule), typeof(Module), typeof(TerminalControlView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty MultiSelectedModulesProperty = DependencyProperty.Register(
            nameof(MultiSelectedModules), typeof(ObservableCollection<Module>), typeof(TerminalControlView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsItemCutOrCopiedProperty = DependencyProperty.Register(
            nameof(IsItemCutOrCopied), typeof(bool), typeof(TerminalControlView),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty DoubleClickCommandProperty = DependencyProperty.Register(
            nameof(DoubleClickCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty DeleteModuleCommandProperty = DependencyProperty.Register(
            nameof(DeleteModuleCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty CutModuleCommandProperty = DependencyProperty.Register(
            nameof(CutModuleCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty CopyModuleCommandProperty = DependencyProperty.Register(
            nameof(CopyModuleCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty PasteModuleCommandProperty = DependencyProperty.Register(
            nameof(PasteModuleCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty ShiftModuleLeftCommandProperty = DependencyProperty.Register(
            nameof(ShiftModuleLeftCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty ShiftModuleRightCommandProperty = DependencyProperty.Register(
            nameof(ShiftModuleRightCommand), typeof(ICommand), typeof(TerminalControlView));

        public static readonly DependencyProperty OnInsertModuleActionProperty = DependencyProperty.Register(
            nameof(OnInsertModuleAction), typeof(Action<int, IModule>), typeof(TerminalControlView));

        public static readonly DependencyProperty OnReplaceModuleActionProperty = DependencyProperty.Register(
            nameof(OnReplaceModuleAction), typeof(Action<int, IModule>), typeof(TerminalControlView));

        public static readonly DependencyProperty ModuleMovedActionProperty = DependencyProperty.Register(
            nameof(ModuleMovedAction), typeof(Action<int, int>), typeof(TerminalControlView));

        public static readonly DependencyProperty PasteModuleActionProperty = DependencyProperty.Register(
            nameof(PasteModuleAction), typeof(Action<int, IModule>), typeof(TerminalControlView));

        public static readonly DependencyProperty OnModuleDropValidationActionProperty = DependencyProperty.Register(
            nameof(OnModuleDropValidationAction), typeof(Action<TerminalConfigurationChangeValidationData>), typeof(TerminalControlView));

        public static readonly DependencyProperty TerminalConfigurationChangedProperty = DependencyProperty.Register(
            nameof(TerminalConfigurationChanged), typeof(Action<IEnumerable<IModule>>), typeof(TerminalControlView));

        public ObservableCollection<Module> Modules
        {
            get => (ObservableCollection<Module>)GetValue(ModulesProperty);
            set => SetValue(ModulesProperty, value);
        }

        public Module SelectedModule
        {
            get => (Module)GetValue(SelectedModuleProperty);
            set => SetValue(SelectedModuleProperty, value);
        }

        public ObservableCollection<Module> MultiSelectedModules
        {
            get => (ObservableCollection<Module>)GetValue(MultiSelectedModulesProperty);
            set => SetValue(MultiSelectedModulesProperty, value);
        }

        public bool IsItemCutOrCopied
        {
            get => (bool)GetValue(IsItemCutOrCopiedProperty);
            set => SetValue(IsItemCutOrCopiedProperty, value);
        }

        public ICommand DoubleClickCommand
        {
            get => (ICommand)GetValue(DoubleClickCommandProperty);
            set => SetValue(DoubleClickCommandProperty, value);
        }

        public ICommand DeleteModuleCommand
        {
            get => (ICommand)GetValue(DeleteModuleCommandProperty);
            set => SetValue(DeleteModuleCommandProperty, value);
        }

        public ICommand CutModuleCommand
        {
            get => (ICommand)GetValue(CutModuleCommandProperty);
            set => SetValue(CutModuleCommandProperty, value);
        }

        public ICommand CopyModuleCommand
        {
            get => (ICommand)GetValue(CopyModuleCommandProperty);
            set => SetValue(CopyModuleCommandProperty, value);
        }

        public ICommand PasteModuleCommand
        {
            get => (ICommand)GetValue(PasteModuleCommandProperty);
            set => SetValue(PasteModuleCommandProperty, value);
        }

        public ICommand ShiftModuleLeftCommand
        {
            get => (ICommand)GetValue(ShiftModuleLeftCommandProperty);
            set => SetValue(ShiftModuleLeftCommandProperty, value);
        }

        public ICommand ShiftModuleRightCommand
        {
            get => (ICommand)GetValue(ShiftModuleRightCommandProperty);
            set => SetValue(ShiftModuleRightCommandProperty, value);
        }

        public Action<int, IModule> OnInsertModuleAction
        {
            get => (Action<int, IModule>)GetValue(OnInsertModuleActionProperty);
            set => SetValue(OnInsertModuleActionProperty, value);
        }

        public Action<int, IModule> OnReplaceModuleAction
        {
            get => (Action<int, IModule>)GetValue(OnReplaceModuleActionProperty);
            set => SetValue(OnReplaceModuleActionProperty, value);
        }

        public Action<int, int> ModuleMovedAction
        {
            get => (Action<int, int>)GetValue(ModuleMovedActionProperty);
            set => SetValue(ModuleMovedActionProperty, value);
        }

        public Action<int, IModule> PasteModuleAction
        {
            get => (Action<int, IModule>)GetValue(PasteModuleActionProperty);
            set => SetValue(PasteModuleActionProperty, value);
        }

        public Action<TerminalConfigurationChangeValidationData> OnModuleDropValidationAction
        {
            get => (Action<TerminalConfigurationChangeValidationData>)GetValue(OnModuleDropValidationActionProperty);
            set => SetValue(OnModuleDropValidationActionProperty, value);
        }

        public Action<IEnumerable<IModule>> TerminalConfigurationChanged
        {
            get => (Action<IEnumerable<IModule>>)GetValue(TerminalConfigurationChangedProperty);
            set => SetValue(TerminalConfigurationChangedProperty, value);
        }

        /// <summary>
        /// Hands the module list a change would lead to to the drop validation and returns its verdict.
        /// </summary>
        public bool ValidateModuleList(ObservableCollection<IModule> modules, TerminalConfigurationChangeMode changeMode)
        {
            var validationData = new TerminalConfigurationChangeValidationData(modules, changeMode);
            OnModuleDropValidationAction?.Invoke(validationData);
            return validationData.IsOperationAllowed;
        }

        /// <summary>
        /// Forgets a cut or copied module.
        /// </summary>
        public void ResetClipboard()
        {
            _clipboardModule = null;
            _pasteMode = PasteMode.None;
            IsItemCutOrCopied = false;
        }

        private static void OnModulesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (TerminalControlView)d;

            if (e.OldValue is ObservableCollection<Module> oldModules)
            {
                oldModules.CollectionChanged -= view.OnModulesCollectionChanged;
            }

            if (e.NewValue is ObservableCollection<Module> newModules)
            {
                newModules.CollectionChanged += view.OnModulesCollectionChanged;
            }
        }

        private void OnModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            TerminalConfigurationChanged?.Invoke(Modules);
        }

        private void OnListBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedModule = listbox.SelectedItem as Module;
            MultiSelectedModules = new ObservableCollection<Module>(listbox.SelectedItems.OfType<Module>());
        }

        private void OnListBoxMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (SelectedModule != null && DoubleClickCommand?.CanExecute(SelectedModule) == true)
            {
                DoubleClickCommand.Execute(SelectedModule);
            }
        }

        private static bool CanRun(ICommand command) => command?.CanExecute(null) == true;

        private void OnCanCut(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = SelectedModule != null && CanRun(CutModuleCommand);

        private void OnCanCopy(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = SelectedModule != null && CanRun(CopyModuleCommand);

        private void OnCanPaste(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = _clipboardModule != null && CanRun(PasteModuleCommand);

        private void OnCanDelete(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = SelectedModule != null && CanRun(DeleteModuleCommand);

        private void OnCut(object sender, ExecutedRoutedEventArgs e) => PutOnClipboard(PasteMode.Cut);

        private void OnCopy(object sender, ExecutedRoutedEventArgs e) => PutOnClipboard(PasteMode.Copy);

        private void PutOnClipboard(PasteMode pasteMode)
        {
            _clipboardModule = SelectedModule;
            _pasteMode = pasteMode;
            IsItemCutOrCopied = _clipboardModule != null;
        }

        /// <summary>
        /// A cut module is moved to the selected place; a copied module's configuration is pasted onto the selected module.
        /// </summary>
        private void OnPaste(object sender, ExecutedRoutedEventArgs e)
        {
            var target = SelectedModule;
            var source = _clipboardModule;
            if (target == null || source == null || Modules == null)
            {
                return;
            }

            if (_pasteMode == PasteMode.Cut)
            {
                ListBoxDropHandler.MoveTerminalItem(target, source);
                ResetClipboard();
                return;
            }

            PasteModuleAction?.Invoke(Modules.IndexOf(target), source);
        }

        private void OnDelete(object sender, ExecutedRoutedEventArgs e)
        {
            DeleteModuleCommand?.Execute(SelectedModule);
        }

        private void OnShiftLeft(object sender, RoutedEventArgs e) => Shift(-1, ShiftModuleLeftCommand);

        private void OnShiftRight(object sender, RoutedEventArgs e) => Shift(1, ShiftModuleRightCommand);

        private void Shift(int offset, ICommand command)
        {
            var module = SelectedModule;
            if (module == null || Modules == null || !CanRun(command))
            {
                return;
            }

            var index = Modules.IndexOf(module);
            var targetIndex = Modules.ClampIndex(index + offset);
            if (targetIndex == index)
            {
                return;
            }

            var validationModules = new ValidationModuleCollectionBuilder(Modules);
            validationModules.MoveModule(module, targetIndex);
            if (ValidateModuleList(validationModules.GetCollectionForValidation(), TerminalConfigurationChangeMode.Normal))
            {
                ModuleMovedAction?.Invoke(index, targetIndex);
            }
        }
    }
}
