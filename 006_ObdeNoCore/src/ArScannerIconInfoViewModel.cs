/*
 * Shows a symbol help page in the shared web view. Navigation passes an Input with URL,
 * authorization header and title, and Init copies them into the base properties.
 */
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class ArScannerIconInfoViewModel : AbstractWebViewViewModel
    {
        public class Input
        {
            public Input(){}

            public Input(string url, string authorizationHeaderValue, string title)
            {
                Url = url;
                AuthorizationHeaderValue = authorizationHeaderValue;
                Title = title;
            }

            /// <summary>
            /// Private setters keep an Input unchanged after construction; the parameterless
            /// constructor leaves all three values null.
            /// </summary>
            public string Url { get; private set; }

            public string AuthorizationHeaderValue { get; private set; }

            public string Title { get; private set; }
        }

        public ArScannerIconInfoViewModel()
        {
        }

        /// <summary>
        /// Assigns ContentUrl directly instead of calling StartLoading, so
        /// ShouldDisplayLoadingIndicator keeps its default false.
        /// </summary>
        public void Init(Input input)
        {
            ContentUrl = input.Url;
            AuthorizationHeaderValue = input.AuthorizationHeaderValue;
            Title = input.Title;
        }

        public override void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();
        }
    }
}
