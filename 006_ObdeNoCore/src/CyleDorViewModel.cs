/*
 * Base view model that adds a ContentState, which notifies bound views on every assignment and is
 * reset to Unknown on Start. It also provides no-content title and description texts that default
 * to empty and can be overridden.
 */
using System;
using MvvmCross.Core.ViewModels;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Core.Core;

namespace ObdeNo.Core
{
    public abstract class CyleDorViewModel : NMViewModel
    {
        private ContentState _contentState;

        public CyleDorViewModel()
        {
        }

        public override void Start()
        {
            ContentState = ContentState.Unknown;
        }

        public ContentState ContentState
        {
            get
            {
                return _contentState;
            }
            set
            {
                _contentState = value;

                RaisePropertyChanged(() => ContentState);
            }
        }

        /// <summary>
        /// Overridable texts for the NoContent state; this base returns empty strings.
        /// </summary>
        public virtual String NoContentTitle
        {
            get
            {
                return String.Empty;
            }
        }

        public virtual String NoContentDescription
        {
            get
            {
                return String.Empty;
            }
        }
    }
}
