/*
 * Drives a sequence of wizard steps. It keeps the step list beside a parallel list of StepData
 * that describes each step's position for the UI, tracks the current index, and exposes Back, Next
 * and Cancel commands. Navigation asks the current step for permission through OnLeavingAsync,
 * moves the index, then calls OnEnteringAsync on the new step. Setting CurrentIndex is the single
 * point that refreshes StepData, moves the PropertyChanged subscription to the new step and
 * re-queries command state. InitAsync must be called after construction to select the first step,
 * and finishing the last step or cancelling raises ClosingRequired rather than closing anything
 * itself.
 */
using Zallevia.DialogService;
using Zallevia.Theme.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Zallevia.CustomWindow.Dialogs;

public class WizardViewModel : INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Display state for one step's indicator; UpdateStepStates recomputes every field from the
    /// current index.
    /// </summary>
    public class StepData : INotifyPropertyChanged
    {
        private int _number;
        private bool _isCurrent;
        private bool _isCompleted;
        private bool _isLast;
        private bool _isFirst;

        public int Number
        {
            get => _number;
            set
            {
                if (_number == value) return;
                _number = value;
                OnPropertyChanged();
            }
        }

        public bool IsCurrent
        {
            get => _isCurrent;
            set
            {
                if (_isCurrent == value) return;
                _isCurrent = value;
                OnPropertyChanged();
            }
        }

        public bool IsCompleted
        {
            get => _isCompleted;
            set
            {
                if (_isCompleted == value) return;
                _isCompleted = value;
                OnPropertyChanged();
            }
        }

        public bool IsLast
        {
            get => _isLast;
            set
            {
                if (_isLast == value) return;
                _isLast = value;
                OnPropertyChanged();
            }
        }

        public bool IsFirst
        {
            get => _isFirst;
            set
            {
                if (_isFirst == value) return;
                _isFirst = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public event EventHandler ClosingRequired;

    /// <summary>
    /// -1 means no step is selected yet, so CurrentStep and CurrentStepData return null and Next
    /// stays disabled until InitAsync runs.
    /// </summary>
    private int _currentIndex = -1;

    protected WizardViewModel() { }

    public WizardViewModel(IEnumerable<IWizardStep> steps)
    {
        // An empty sequence is rejected with the same exception as null; the sequence is
        // enumerated twice, once here and once in the loop.
        if (steps == null || !steps.Any())
            throw new ArgumentNullException(nameof(steps));

        foreach (var step in steps)
        {
            if (step.View == null)
                throw new ArgumentException($"View property of step '{step.GetType()}' must return a valid {nameof(FrameworkElement)}");

            Steps.Add(step);
            // Steps and StepsData always stay the same length and share indices.
            StepsData.Add(new StepData());
        }

        BackCommand = new RelayCommand(async _ => await BackAsync(), _ => CanBack());
        NextCommand = new RelayCommand(async _ => await NextAsync(), _ => CanNext());
        CancelCommand = new RelayCommand(async _ => await CancelAsync());
    }

    public List<StepData> StepsData { get; } = [];
    public List<IWizardStep> Steps { get; } = [];

    public int CurrentIndex
    {
        get => _currentIndex;
        set
        {
            if (_currentIndex == value) return;

            // Captured before the index changes so that its PropertyChanged handler can be removed
            // below.
            var oldVM = CurrentStep;
            _currentIndex = value;

            OnPropertyChanged();
            OnPropertyChanged(nameof(CurrentStep));
            OnPropertyChanged(nameof(CurrentStepData));
            UpdateStepStates();

            // Unsubscribe from previous element and subscribe new element
            if (oldVM != null)
                oldVM.PropertyChanged -= OnStepCanExecuteChanged;
            if (CurrentStep != null)
                CurrentStep.PropertyChanged += OnStepCanExecuteChanged;

            // Asks WPF's CommandManager to re-query command availability, because CanBack and
            // CanNext depend on the new index and step.
            CommandManager.InvalidateRequerySuggested();
        }
    }

    /// <summary>
    /// Any property change reported by the current step may change CanLeaveForward or
    /// CanLeaveBackward, so command state is re-queried.
    /// </summary>
    private void OnStepCanExecuteChanged(object? sender, PropertyChangedEventArgs e)
    {
        CommandManager.InvalidateRequerySuggested();
    }

    public IWizardStep CurrentStep
    {
        get
        {
            if (_currentIndex < 0 || _currentIndex >= Steps.Count)
                return null;
            return Steps[_currentIndex];
        }
    }

    public StepData CurrentStepData
    {
        get
        {
            if (_currentIndex < 0 || _currentIndex >= StepsData.Count)
                return null;
            return StepsData[_currentIndex];
        }
    }

    public ICommand BackCommand { get; }
    public ICommand NextCommand { get; }
    public ICommand PrimaryCommand { get; }
    public ICommand CancelCommand { get; }


    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Example with three steps and CurrentIndex 1: the numbers are 1, 2 and 3; index 0 is
    /// completed, index 1 is current, index 2 is last, and only index 0 is first.
    /// </summary>
    private void UpdateStepStates()
    {
        for (int i = 0; i < Steps.Count; i++)
        {
            var data = StepsData[i];
            data.Number = i + 1;

            data.IsCurrent = i == CurrentIndex;
            data.IsCompleted = i < CurrentIndex;
            data.IsLast = i == Steps.Count - 1;
            data.IsFirst = i == 0;
        }
    }

    public async Task InitAsync()
    {
        if (Steps.Count > 0)
        {
            CurrentIndex = 0;
            if (CurrentStep != null)
                await CurrentStep.OnEnteringAsync();
        }
    }
    #region private commands

    private bool CanBack()
    {
        // Neither the first step nor the unselected state -1 can go back.
        if (CurrentIndex <= 0) return false;

        return CurrentStep?.CanLeaveBackward() ?? false;
    }

    private async Task BackAsync()
    {
        if (!await CurrentStep.OnLeavingAsync(false)) return;

        CurrentIndex--;

        if(CurrentStep != null)
            await CurrentStep.OnEnteringAsync();
    }

    private async Task NextAsync()
    {
        if (!await CurrentStep.OnLeavingAsync(true)) return;

        // On the last step, a successful leave raises ClosingRequired instead of advancing, so the
        // index never moves past the end.
        if (CurrentStepData.IsLast)
        {
            ClosingRequired?.Invoke(this, EventArgs.Empty);
            return;
        }

        CurrentIndex++;

        if (CurrentStep != null)
            await CurrentStep.OnEnteringAsync();
    }

    private bool CanNext()
    {
        if (CurrentStep == null) return false;
        return CurrentStep.CanLeaveForward();
    }

    #endregion

    /// <summary>
    /// Runs the current step's cancel hook and then always requests closing; a step cannot veto
    /// cancellation.
    /// </summary>
    private async Task CancelAsync()
    {
        if (CurrentStep != null)
            await CurrentStep.OnCancelAsync();

        ClosingRequired?.Invoke(this, EventArgs.Empty);
    }

    #region IDisposeable
    public void Dispose()
    {
        // Disposes every step, including those never visited, then detaches the handler from the
        // current step.
        Steps?.ForEach(s => s?.Dispose());
        if (CurrentStep != null)
            CurrentStep.PropertyChanged -= OnStepCanExecuteChanged;
    }
    #endregion
}
