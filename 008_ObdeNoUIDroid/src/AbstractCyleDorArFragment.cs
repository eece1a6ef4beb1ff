/*
 * Base fragment that pushes its title and spinner visibility to a hosting activity implementing
 * IActionBarView, both on each set and again on start. It also keeps subclass view state across
 * view teardown: OnDestroyView snapshots it into a private bundle, OnSaveInstanceState merges
 * fresh or held state into the system bundle, and OnViewStateRestored replays it before discarding
 * the held copy.
 */
using Android.OS;
using Android.Views;
using QuasaDex.Core.Core;
using QuasaDex.Core.Droid;
using ObdeNo.UI.Droid.Classes.Interfaces;

namespace ObdeNo.UI.Droid
{
	public class AbstractCyleDorArFragment : NMSupportFragment
	{
		private const string SavedStateBundleKey = "SavedStateBundleKey";
		private Bundle _savedViewState;
		private string _title;
		private bool _spinnerVisibility;

		public new NMViewModel ViewModel
		{
			get { return base.ViewModel;  }
			set { base.ViewModel = value; }
		}

		public string Title
		{
			get { return _title; }
			set
			{
				_title = value;
				UpdateTitle();
			}
		}

		public bool SpinnerVisibility
		{
			get { return _spinnerVisibility;  }
			set
			{
				_spinnerVisibility = value;
				UpdateSpinnerVisibility();
			}
		}

		/// <summary>
		/// Reapplies both values, since setters that ran while Activity was not an IActionBarView
		/// had no effect.
		/// </summary>
		public override void OnStart()
		{
			base.OnStart();
			UpdateTitle();
			UpdateSpinnerVisibility();
		}

		private void UpdateTitle()
		{
			// A null title leaves the activity's current title as it is.
			if (Title != null && Activity is IActionBarView actionBarView)
			{
				actionBarView.SetActionBarTitle(Title);
			}
		}

		private void UpdateSpinnerVisibility()
		{
			if (Activity is IActionBarView actionBarView)
			{
				actionBarView.SpinnerVisibility = SpinnerVisibility;
			}
		}

		public override void OnViewStateRestored(Bundle savedInstanceState)
		{
			base.OnViewStateRestored(savedInstanceState);
			RestoreState(savedInstanceState);
		}

		public override void OnDestroyView()
		{
			// Taken before base teardown so a later view recreation can restore state even without
			// a system bundle.
			SaveViewState();
			base.OnDestroyView();
		}

		private void SaveViewState()
		{
			_savedViewState = new Bundle();
			OnSaveCustomViewState(_savedViewState);
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			// Captures custom state afresh while the view still exists; without a view the state
			// held since OnDestroyView stands in. Either is merged into outState.
			if (View != null)
			{
				SaveViewState();
			}
			if (_savedViewState != null)
			{
				outState.PutAll(_savedViewState);
			}
		}

		private void RestoreState(Bundle savedInstanceState)
		{
			var saveState = savedInstanceState;

			// The system bundle wins; the held snapshot is used only when none is passed.
			if (saveState == null && _savedViewState != null)
			{
				saveState = _savedViewState;
			}

			if (saveState != null)
			{
				OnRestoreCustomViewState(saveState);
			}

			// Cleared so an old snapshot is not reused after a restore.
			_savedViewState = null;
		}

		/// <summary>
		/// Empty hooks; overrides must read the keys they write.
		/// </summary>
		public virtual void OnRestoreCustomViewState(Bundle viewState)
		{
		}

		public virtual void OnSaveCustomViewState(Bundle outState)
		{
		}
	}
}
