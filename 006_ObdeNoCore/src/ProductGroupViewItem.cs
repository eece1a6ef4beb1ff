/*
 * Wraps a product group for a selectable list. Selecting the item runs the owner's command with
 * this item as parameter, through a wrapper command. SetIsSelectedOmittingCommandExecution
 * changes the flag without calling out.
 */
using MvvmCross.Core.ViewModels;

namespace ObdeNo.Core
{
    public class ProductGroupViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        private ProductGroup _productGroup;
        private bool _isSelected;
        private IMvxCommand _isSelectedChangedCommand;

        public ProductGroupViewItem(ProductGroup productGroup, bool isSelected, IMvxCommand isSelectedChangedCommand = null)
        {
            _productGroup = productGroup;
            _isSelected = isSelected;
            _isSelectedChangedCommand = isSelectedChangedCommand;
        }

        public string Id
        {
            get
            {
                return _productGroup.Id;
            }
        }

        public string Name
        {
            get
            {
                return _productGroup.Name;
            }
        }

        /// <summary>
        /// Null when the group has no icon, because of the null-conditional access.
        /// </summary>
        public string Base64Icon { get => _productGroup.Base64Icon?.EncodedContent; }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            // False is never stored. Only true updates the field and fires the command, and the
            // notification is raised either way.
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

        public void SetIsSelectedOmittingCommandExecution(bool isSelected)
        {
            _isSelected = isSelected;

            RaisePropertyChanged(() => IsSelected);
        }

        /// <summary>
        /// Each read builds a new parameterless command that ignores its own parameter and executes
        /// the inner command with this item. Execute(this) from the setter and a plain binding
        /// therefore behave the same.
        /// </summary>
        public IMvxCommand IsSelectedChangedCommand
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        _isSelectedChangedCommand?.Execute(this);
                    }
                );
            }
        }
    }
}
