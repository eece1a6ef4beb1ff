/*
 * Bridges app lifecycle messages from the MvvmCross messenger to overridable hooks on the
 * application class. Initialize must run before the launch messages are published, because it
 * resolves the messenger and creates the subscriptions. Each private handler only forwards to its
 * virtual method. The will-finish-launching hook registers the app start built by the subclass's
 * CreateAppStart.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;

namespace QuasaDex.Core.Core
{
	public class NMAppWillFinishLaunchingMessage : MvxMessage
	{
		public NMAppWillFinishLaunchingMessage(object sender) : base(sender)
		{
		}
	}

	public class NMAppFinishedLaunchingMessage : MvxMessage
	{
		public NMAppFinishedLaunchingMessage(object sender) : base(sender)
		{
		}
	}

	public abstract class NMApp : MvxApplication
	{
		private IMvxMessenger _messenger;
		protected abstract IMvxAppStart CreateAppStart();

		/// <summary>
		/// The tokens are held for the application's lifetime because an MvvmCross messenger
		/// subscription ends once its token is collected.
		/// </summary>
		private MvxSubscriptionToken _applicationWillFinishLaunchingToken;
		private MvxSubscriptionToken _applicationFinishedLaunchingToken;
		private MvxSubscriptionToken _applicationWillEnterForegroundToken;
		private MvxSubscriptionToken _applicationDidEnterBackgroundToken;

		public override void Initialize()
		{
			_messenger = Mvx.Resolve<IMvxMessenger>();

			_applicationWillFinishLaunchingToken = _messenger
				.Subscribe<NMAppWillFinishLaunchingMessage>(OnAppWillFinishLaunchingMessage);
			_applicationFinishedLaunchingToken = _messenger.Subscribe<NMAppFinishedLaunchingMessage>(OnAppFinishedLaunchingMessage);

			_applicationWillEnterForegroundToken = _messenger
				.Subscribe<NMAppWillEnterForegroundMessage>(OnAppWillEnterForegroundMessage);

			_applicationDidEnterBackgroundToken = _messenger
				.Subscribe<NMAppDidEnterBackgroundMessage>(OnAppDidEnterBackgroundMessage);
		}

		private void OnAppWillFinishLaunchingMessage(NMAppWillFinishLaunchingMessage message)
		{
			OnAppWillFinishLaunching();
		}

		private void OnAppFinishedLaunchingMessage(NMAppFinishedLaunchingMessage message)
		{
			OnAppFinishedLaunching();
		}

		private void OnAppWillEnterForegroundMessage(NMAppWillEnterForegroundMessage message)
		{
			OnAppWillEnterForeground();
		}

		private void OnAppDidEnterBackgroundMessage(NMAppDidEnterBackgroundMessage message)
		{
			OnAppDidEnterBackground();
		}

		/// <summary>
		/// Overrides should call base or register an app start themselves, or no start gets
		/// registered.
		/// </summary>
		protected virtual void OnAppWillFinishLaunching()
		{
			RegisterAppStart(CreateAppStart());
		}

		/// <summary>
		/// Left empty so subclasses override only the lifecycle events they need.
		/// </summary>
		protected virtual void OnAppFinishedLaunching()
		{
		}

		protected virtual void OnAppWillEnterForeground()
		{
		}

		protected virtual void OnAppDidEnterBackground()
		{
		}
	}
}
