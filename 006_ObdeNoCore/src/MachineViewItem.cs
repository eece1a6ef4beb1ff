/*
 * Wraps a machine for list display, with favorite and selection flags that report changes outward.
 * Setting IsFavorite, or selecting the item, runs the command passed in by the owner with this
 * item as parameter, so the owning view model learns of the change.
 * SetIsSelectedOmittingCommandExecution updates the flag without that callback.
 */
using System.Windows.Input;
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    public class MachineViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        private bool _isFavorite;
        private bool _isSelected;

        private Machine _machine;

        public MachineViewItem(Machine machine, bool isFavorite = false, ICommand isFavoriteChangedCommand = null, bool isChecked = false, ICommand isSelectedChangedCommand = null)
        {
            _machine = machine;

            _isFavorite = isFavorite;
            IsFavoriteChangedCommand = isFavoriteChangedCommand;

            _isSelected = isChecked;
            IsSelectedChangedCommand = isSelectedChangedCommand;
        }

        /// <summary>
        /// Id and MachineLiUID both return the machine's LiUID.
        /// </summary>
        public string Id
        {
            get
            {
                return _machine.LiUID;
            }
        }

        public string DisplayName
        {
            get
            {
                return _machine.DisplayName;
            }
        }

        public string Serial
        {
            get
            {
                return _machine.SerialNumber;
            }
        }

        public string MachineLiUID
        {
            get
            {
                return _machine.LiUID;
            }
        }

        public bool IsFavorite
        {
            get
            {
                return _isFavorite;
            }
            // The command runs before the change notification. It runs on every assignment, even
            // when the value is unchanged.
            set
            {
                _isFavorite = value;

                IsFavoriteChangedCommand?.Execute(this);
                RaisePropertyChanged(() => IsFavorite);
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            // Only true is stored and forwarded to the command. Assigning false keeps the stored
            // value and just raises the notification, so bindings re-read the unchanged value.
            set
            {
                if (value)
                {
                    _isSelected = value;

                    IsSelectedChangedCommand?.Execute(this);
                }

                RaisePropertyChanged(() => IsSelected);
            }
        }

        public ICommand IsFavoriteChangedCommand { get; set; }

        public ICommand IsSelectedChangedCommand { get; set; }

        public void SetIsSelectedOmittingCommandExecution(bool isSelected)
        {
            _isSelected = isSelected;

            RaisePropertyChanged(() => IsSelected);
        }
    }
}
