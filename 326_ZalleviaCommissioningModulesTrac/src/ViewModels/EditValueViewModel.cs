/*
 * Wraps an IEditValue for data binding. Its properties forward straight to the wrapped value, and
 * the wrapped value's PropertyChanged events are re-raised under this view model's property names
 * so bindings see them. The commands either commit the typed text or reset the value to its
 * minimum, default or maximum, and each one does nothing unless the value is writable. The
 * EditValue setter moves the event subscription when the wrapped value changes, and dispose
 * removes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.Modules.Trace.Parameters;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class EditValueViewModel : ObservableBase, IHaveErrorsAndWarnings
    {
        private IEditValue _editValue;

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old value to the new one, so
        /// only the current value raises notifications here; assigning null detaches without
        /// attaching.
        /// </summary>
        public IEditValue EditValue
        {
            get => this._editValue;

            private set
            {
                if (this._editValue != null)
                {
                    this._editValue.PropertyChanged -= this.EditValueOnPropertyChanged;
                }

                this._editValue = value;

                if (value != null)
                {
                    this._editValue.PropertyChanged += this.EditValueOnPropertyChanged;
                }
            }
        }

        public EditValueViewModel(IEditValue editValue)
        {
            // A null argument throws at construction, so the forwarding properties can rely on a
            // value being present until dispose.
            this.EditValue = editValue ?? throw new ArgumentNullException(nameof(editValue));

            // Pressing Enter and losing focus both parse BindableValueText into the value; a
            // read-only value ignores both, so its text stays unapplied.
            this.EnterPressesCommand = new RelayCommand(o =>
            {
                if (this.IsWritable)
                {
                    this.EditValue.ApplyBindableValueTextToValue();
                }
            });

            this.LostFocusUpdateCommand = new RelayCommand(o =>
            {
                if (this.IsWritable)
                {
                    this.EditValue.ApplyBindableValueTextToValue();
                }
            });

            // The reset buttons assign the wrapped value's own minimum, default or maximum through
            // ObjectValue and bypass the text.
            this.MinimumResetButtonCommand = new RelayCommand(o =>
            {
                if (this.IsWritable)
                {
                    this.ObjectValue = this.ObjectMinimum;
                }
            });

            this.DefaultResetButtonCommand = new RelayCommand(o =>
            {
                if (this.IsWritable)
                {
                    this.ObjectValue = this.ObjectDefault;
                }
            });

            this.MaximumResetButtonCommand = new RelayCommand(o =>
            {
                if (this.IsWritable)
                {
                    this.ObjectValue = this.ObjectMaximum;
                }
            });
        }

        public string Name => this.EditValue.Name;

        public string Description => this.EditValue.Description;

        public string DefaultText => this.EditValue.DefaultText;

        public string MinimumText => this.EditValue.MinimumText;

        public string MaximumText => this.EditValue.MaximumText;

        public object ObjectDefault => this.EditValue.ObjectDefault;

        public object ObjectMinimum => this.EditValue.ObjectMinimum;

        public object ObjectMaximum => this.EditValue.ObjectMaximum;

        public bool HasMinimum => this.EditValue.HasMinimum;

        public bool HasMaximum => this.EditValue.HasMaximum;

        /// <summary>
        /// A write here goes to the wrapped value. The change notification comes back through
        /// EditValueOnPropertyChanged and is not raised by this setter.
        /// </summary>
        public object ObjectValue
        {
            get => this.EditValue.ObjectValue;
            set => this.EditValue.ObjectValue = value;
        }

        /// <summary>
        /// Raw text typed by the user; ApplyBindableValueTextToValue is what carries it into
        /// ObjectValue.
        /// </summary>
        public string BindableValueText
        {
            get => this.EditValue.BindableValueText;
            set => this.EditValue.BindableValueText = value;
        }

        public Type ValueType => this.EditValue.ValueType;

        public RelayCommand EnterPressesCommand { get; }

        public RelayCommand LostFocusUpdateCommand { get; }

        public bool IsWritable => this.EditValue.IsWritable;

        public string Unit => this.EditValue.Unit;

        public RelayCommand MinimumResetButtonCommand { get; }

        public RelayCommand DefaultResetButtonCommand { get; }

        public RelayCommand MaximumResetButtonCommand { get; }

        public bool HasErrors => this.EditValue.HasErrors;

        public bool HasWarnings => this.EditValue.HasWarnings;

        public IEnumerable<IssueCause> Errors => this.EditValue.Errors;

        public IEnumerable<IssueCause> Warnings => this.EditValue.Warnings;

        /// <summary>
        /// Typed access that delegates to the wrapped value; the returned bool is whatever the
        /// wrapped value reports.
        /// </summary>
        public bool SetAs<T>(T value)
        {
            return this.EditValue.SetAs(value);
        }

        public T GetAs<T>()
        {
            return this.EditValue.GetAs<T>();
        }

        public bool ApplyBindableValueTextToValue()
        {
            return this.EditValue.ApplyBindableValueTextToValue();
        }

        /// <summary>
        /// The handler is unsubscribed before the reference is cleared. After this, any property
        /// that forwards to EditValue would dereference null, so the view model must not be used
        /// once it is disposed.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            this._editValue.PropertyChanged -= this.EditValueOnPropertyChanged;

            this.EditValue = null;
        }

        /// <summary>
        /// Re-raises each change of the wrapped value under the same name, with two mappings: a
        /// change to Errors raises HasErrors and a change to Warnings raises HasWarnings. A name
        /// that is not listed here is not re-raised.
        /// </summary>
        private void EditValueOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null, empty or whitespace name means that everything changed. It is passed on as
            // an empty name so that bindings refresh every property.
            if (string.IsNullOrWhiteSpace(e.PropertyName))
            {
                this.OnPropertyChanged(string.Empty);
                return;
            }

            if (e.PropertyName == nameof(this.BindableValueText))
            {
                this.OnPropertyChanged(nameof(this.BindableValueText));
                return;
            }

            if (e.PropertyName == nameof(this.HasErrors))
            {
                this.OnPropertyChanged(nameof(this.HasErrors));
                return;
            }

            // Errors is not re-raised under its own name; HasErrors is raised instead, and
            // Warnings is handled the same way below.
            if (e.PropertyName == nameof(this.Errors))
            {
                this.OnPropertyChanged(nameof(this.HasErrors));
                return;
            }

            if (e.PropertyName == nameof(this.HasWarnings))
            {
                this.OnPropertyChanged(nameof(this.HasWarnings));
                return;
            }

            if (e.PropertyName == nameof(this.Warnings))
            {
                this.OnPropertyChanged(nameof(this.HasWarnings));
                return;
            }

            if (e.PropertyName == nameof(this.ObjectValue))
            {
                this.OnPropertyChanged(nameof(this.ObjectValue));
                return;
            }

            if (e.PropertyName == nameof(this.Unit))
            {
                this.OnPropertyChanged(nameof(this.Unit));
                return;
            }

            if (e.PropertyName == nameof(this.ObjectDefault))
            {
                this.OnPropertyChanged(nameof(this.ObjectDefault));
                return;
            }

            if (e.PropertyName == nameof(this.ObjectMinimum))
            {
                this.OnPropertyChanged(nameof(this.ObjectMinimum));
                return;
            }

            if (e.PropertyName == nameof(this.ObjectMaximum))
            {
                this.OnPropertyChanged(nameof(this.ObjectMaximum));
                return;
            }

            if (e.PropertyName == nameof(this.HasMinimum))
            {
                this.OnPropertyChanged(nameof(this.HasMinimum));
                return;
            }

            if (e.PropertyName == nameof(this.HasMaximum))
            {
                this.OnPropertyChanged(nameof(this.HasMaximum));
                return;
            }

            if (e.PropertyName == nameof(this.DefaultText))
            {
                this.OnPropertyChanged(nameof(this.DefaultText));
                return;
            }

            if (e.PropertyName == nameof(this.MinimumText))
            {
                this.OnPropertyChanged(nameof(this.MinimumText));
                return;
            }

            if (e.PropertyName == nameof(this.MaximumText))
            {
                this.OnPropertyChanged(nameof(this.MaximumText));
                return;
            }

            if (e.PropertyName == nameof(this.Name))
            {
                this.OnPropertyChanged(nameof(this.Name));
                return;
            }

            if (e.PropertyName == nameof(this.Description))
            {
                this.OnPropertyChanged(nameof(this.Description));
                return;
            }

            if (e.PropertyName == nameof(this.IsWritable))
            {
                this.OnPropertyChanged(nameof(this.IsWritable));
                return;
            }

            if (e.PropertyName == nameof(this.ValueType))
            {
                this.OnPropertyChanged(nameof(this.ValueType));
            }
        }
    }
}
