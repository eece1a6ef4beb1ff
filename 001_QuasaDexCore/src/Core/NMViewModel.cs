/*
 * Base view model that adds empty appear and disappear hooks.
 */
using MvvmCross.Core.ViewModels;

namespace QuasaDex.Core.Core
{
	public abstract class NMViewModel : MvxViewModel
	{
		public virtual void OnViewModelWillAppear() { }
		public virtual void OnViewModelWillDisappear() { }
	}
}
