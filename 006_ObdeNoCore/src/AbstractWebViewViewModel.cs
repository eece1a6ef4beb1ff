/*
 * Base for screens that show a web page, holding the state a platform web view binds to.
 * StartLoading sets the title and then either raises ShouldClearCookies, keeping the URL until
 * DidClearCookies assigns it to ContentUrl, or assigns ContentUrl at once. LoadingStarted,
 * LoadingFinished and DidClearCookies are the virtual entry points that update IsLoading and lower
 * ShouldClearCookies. Subclasses can decide navigation per URL by overriding
 * ShouldOverrideUrlLoading, and can replace CloseCommand.
 */
using System;
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public abstract class AbstractWebViewViewModel : CyleDorViewModel
    {
        private String _title;
        private Boolean _isPageableSite;
        private Boolean _shouldClearCookies;
        private Boolean _areWebLinksDisabled;
        private String _contentUrl;
        private Boolean _shouldDisplayLoadingIndicator;
        private Boolean _isLoading;
        private String _contentUrlAfterClearingCookies;

        public String Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public Boolean ShouldClearCookies
        {
            get { return _shouldClearCookies; }
            set
            {
                _shouldClearCookies = value;
                RaisePropertyChanged(() => ShouldClearCookies);
            }
        }

        public Boolean AreWebLinksDisabled
        {
            get { return _areWebLinksDisabled; }
            set
            {
                _areWebLinksDisabled = value;
                RaisePropertyChanged(() => AreWebLinksDisabled);
            }
        }

        public String ContentUrl
        {
            get { return _contentUrl; }
            set
            {
                _contentUrl = value;
                RaisePropertyChanged(() => ContentUrl);
            }
        }

        /// <summary>
        /// Set only by subclasses and raises no change notification, so it has to be assigned
        /// before a view reads it.
        /// </summary>
        public string AuthorizationHeaderValue { get; protected set; }

        public Boolean ShouldDisplayLoadingIndicator
        {
            get { return _shouldDisplayLoadingIndicator; }
            set
            {
                _shouldDisplayLoadingIndicator = value;
                RaisePropertyChanged(() => ShouldDisplayLoadingIndicator);
            }
        }

        public Boolean IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public Boolean IsPageableSite
        {
            get { return _isPageableSite; }
            set
            {
                _isPageableSite = value;
                RaisePropertyChanged(() => IsPageableSite);
            }
        }

        /// <summary>
        /// Builds a new command on each read; executing it closes this view model.
        /// </summary>
        public virtual IMvxCommand CloseCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }

        /// <summary>
        /// When cookie clearing is requested, ShouldClearCookies is raised and ContentUrl is set
        /// only once the view reports DidClearCookies. StartLoading("Help", url) sets ContentUrl
        /// to url at once, while StartLoading("Help", url, true) sets it after the cookies are gone.
        /// </summary>
        public void StartLoading(string title, string contentUrl, bool shouldClearCookiesBeforeContentLoad = false, bool shouldDisplayLoadingIndicator = true)
        {
            Title = title;
            ShouldDisplayLoadingIndicator = shouldDisplayLoadingIndicator;

            if (shouldClearCookiesBeforeContentLoad)
            {
                _contentUrlAfterClearingCookies = contentUrl;
                ShouldClearCookies = true;
            }
            else
            {
                ContentUrl = contentUrl;
            }
        }

        /// <summary>
        /// Returns false in this base; subclasses may override it to decide per URL.
        /// </summary>
        public virtual Boolean ShouldOverrideUrlLoading(Uri url)
        {
            return false;
        }

        public virtual void LoadingStarted()
        {
            IsLoading = true;
        }

        public virtual void LoadingFinished()
        {
            IsLoading = false;
        }

        /// <summary>
        /// Resets the flag that StartLoading set when clearing was requested and loads the URL
        /// that it kept.
        /// </summary>
        public virtual void DidClearCookies()
        {
            ShouldClearCookies = false;
            ContentUrl = _contentUrlAfterClearingCookies;
        }
    }
}
