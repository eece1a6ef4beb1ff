/*
 * Turns JSON messages sent up from the AR world into typed .NET events.
 * ArchitectViewCallbackObject pulls the "source" and optional "info" strings out of each message.
 * HandleJSONObjectReceivedByArchitectWorld matches "source" against a fixed set of names and
 * raises the matching event through its On* helper, passing "info" as the event argument. "log"
 * messages and unknown sources are only written to the MvvmCross trace. Subscribers attach to the
 * public events, and messages are delivered on whatever thread calls the handler method.
 */
using System;
using ObdeNo.Core;
using MvvmCross.Platform;
using Org.Json;

namespace ObdeNo.UI.Droid
{
    public class ArchitectViewDelegate : IArchitectViewDelegate
    {
        const string MvxTraceTag = "ArchitectViewDelegate";

        /// <summary>
        /// Source is compared exactly and case-sensitively, so a name like "DidDetectObject" falls
        /// through to the unknown-callback warning. At most one branch runs per message, and Info
        /// is forwarded as received, so it can be null.
        /// </summary>
        public void HandleJSONObjectReceivedByArchitectWorld(JSONObject jsonObject)
        {
            // Android's JSONObject.GetString throws JSONException when "source" is absent or null,
            // so such a message throws here before any branch or warning runs.
            ArchitectViewCallbackObject architectViewCallbackObject = new ArchitectViewCallbackObject(jsonObject);
            if (string.Equals(architectViewCallbackObject.Source, "didLoadTargetCollectionResource"))
            {
                OnTargetCollectionResourceLoaded(architectViewCallbackObject.Info);
            }
            else if (string.Equals(architectViewCallbackObject.Source, "didFailToLoadTargetCollectionResource"))
            {
                OnTargetCollectionResourceLoadingFailed(architectViewCallbackObject.Info);
            }
            else if (string.Equals(architectViewCallbackObject.Source, "didCreateObjectTracker"))
            {
                // This event carries no payload, so any "info" sent with it is dropped.
                OnObjectTrackerCreated();
            }
            else if (string.Equals(architectViewCallbackObject.Source, "didFailToCreateObjectTracker"))
            {
                OnObjectTrackerCreationFailed(architectViewCallbackObject.Info);
            }
            else if (string.Equals(architectViewCallbackObject.Source, "didDetectObject"))
            {
                OnObjectDetected(architectViewCallbackObject.Info);
            }
            else if (string.Equals(architectViewCallbackObject.Source, "didLoseObject"))
            {
                OnObjectLost(architectViewCallbackObject.Info);
            }
            else if (string.Equals(architectViewCallbackObject.Source, "didFailToTrackObject"))
            {
                OnObjectTrackingFailed(architectViewCallbackObject.Info);
            }
            else if (string.Equals(architectViewCallbackObject.Source, "log"))
            {
                // "log" messages raise no event and only reach the trace output.
                Mvx.TaggedTrace(MvxTraceTag, "UserScenario logged: {0}", architectViewCallbackObject.Info);
            }
            else
            {
                // Logs the whole JSON object rather than just Source, so the unexpected payload
                // can be inspected.
                Mvx.TaggedWarning(MvxTraceTag, string.Format("Received unknown callback object: {0}", jsonObject));
            }
        }

        /// <summary>
        /// Raised synchronously by the On* helpers below, only from
        /// HandleJSONObjectReceivedByArchitectWorld, on the caller's thread.
        /// </summary>
        public event EventHandler<TargetCollectionResourceLoadedEventArgs> TargetCollectionResourceLoaded;

        public event EventHandler<TargetCollectionResourceLoadingFailedEventArgs> TargetCollectionResourceLoadingFailed;

        public event EventHandler<ObjectTrackerCreatedEventArgs> ObjectTrackerCreated;

        public event EventHandler<ObjectTrackerCreationFailedEventArgs> ObjectTrackerCreationFailed;

        public event EventHandler<ObjectDetectedEventArgs> ObjectDetected;

        public event EventHandler<ObjectLostEventArgs> ObjectLost;

        public event EventHandler<ObjectTrackingFailedEventArgs> ObjectTrackingFailed;

        void OnTargetCollectionResourceLoaded(string targetCollectionResourceName)
        {
            // Copying the delegate to a local keeps the null check and the call on the same value,
            // even if the last subscriber detaches on another thread in between.
            var handler = TargetCollectionResourceLoaded;
            if (handler != null)
                handler(this, new TargetCollectionResourceLoadedEventArgs(targetCollectionResourceName));
        }

        void OnTargetCollectionResourceLoadingFailed(string errorMessage)
        {
            var handler = TargetCollectionResourceLoadingFailed;
            if (handler != null)
                handler(this, new TargetCollectionResourceLoadingFailedEventArgs(errorMessage));
        }

        void OnObjectTrackerCreated()
        {
            var handler = ObjectTrackerCreated;
            if (handler != null)
                handler(this, new ObjectTrackerCreatedEventArgs());
        }

        void OnObjectTrackerCreationFailed(string errorMessage)
        {
            var handler = ObjectTrackerCreationFailed;
            if (handler != null)
                handler(this, new ObjectTrackerCreationFailedEventArgs(errorMessage));
        }

        void OnObjectDetected(string objectName)
        {
            var handler = ObjectDetected;
            if (handler != null)
                handler(this, new ObjectDetectedEventArgs(objectName));
        }

        void OnObjectLost(string objectName)
        {
            var handler = ObjectLost;
            if (handler != null)
                handler(this, new ObjectLostEventArgs(objectName));
        }

        void OnObjectTrackingFailed(string errorMessage)
        {
            var handler = ObjectTrackingFailed;
            if (handler != null)
                handler(this, new ObjectTrackingFailedEventArgs(errorMessage));
        }
    }

    /// <summary>
    /// Read-only view of one callback message, filled once in the constructor from the JSON keys
    /// "source" and "info".
    /// </summary>
    public class ArchitectViewCallbackObject : INativeArchitectViewCallbackObject
    {
        public ArchitectViewCallbackObject(JSONObject jsonObject)
        {
            Source = jsonObject.GetString("source");
            // When "info" is missing, Info stays null and handlers receive a null string.
            if (jsonObject.Has("info"))
            {
                Info = jsonObject.GetString("info");
            }
        }

        public string Source { get; private set; }
        public string Info { get; private set; }
    }
}
