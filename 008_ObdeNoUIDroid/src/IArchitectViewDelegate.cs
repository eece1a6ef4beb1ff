/*
 * Defines how the camera scene's JSON messages become typed events. An implementer receives each
 * JSONObject through one method and raises one of seven events, whose arguments carry a resource
 * name, an object name or an error message. The implementer decides which JSON object maps to
 * which event. Each argument class sets its value only in its constructor and exposes it through a
 * private setter, so no handler can change what other handlers of the same event see.
 * ObjectTrackerCreatedEventArgs carries nothing, as its event only reports success.
 */
using System;
using Org.Json;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Receives the JSON callbacks of the camera scene and raises them as typed events.
    /// </summary>
    public interface IArchitectViewDelegate
    {
        /// <summary>
        /// Returns nothing, so whatever an object means reaches listeners only through the events
        /// below.
        /// </summary>
        void HandleJSONObjectReceivedByArchitectWorld(JSONObject jsonObject);

        event EventHandler<TargetCollectionResourceLoadedEventArgs> TargetCollectionResourceLoaded;
        event EventHandler<TargetCollectionResourceLoadingFailedEventArgs> TargetCollectionResourceLoadingFailed;
        event EventHandler<ObjectTrackerCreatedEventArgs> ObjectTrackerCreated;
        event EventHandler<ObjectTrackerCreationFailedEventArgs> ObjectTrackerCreationFailed;
        event EventHandler<ObjectDetectedEventArgs> ObjectDetected;
        event EventHandler<ObjectLostEventArgs> ObjectLost;
        event EventHandler<ObjectTrackingFailedEventArgs> ObjectTrackingFailed;
    }

    public class TargetCollectionResourceLoadedEventArgs : EventArgs
    {
        public TargetCollectionResourceLoadedEventArgs(string targetCollectionResourceName) { TargetCollectionResourceName = targetCollectionResourceName; }
        public string TargetCollectionResourceName { get; private set; }
    }

    public class TargetCollectionResourceLoadingFailedEventArgs : EventArgs
    {
        public TargetCollectionResourceLoadingFailedEventArgs(string errorMessage) { ErrorMessage = errorMessage; }
        public string ErrorMessage { get; private set; }
    }

    public class ObjectTrackerCreatedEventArgs : EventArgs
    {
    }

    public class ObjectTrackerCreationFailedEventArgs : EventArgs
    {
        public ObjectTrackerCreationFailedEventArgs(string errorMessage) { ErrorMessage = errorMessage; }
        public string ErrorMessage { get; private set; }
    }

    public class ObjectDetectedEventArgs : EventArgs
    {
        public ObjectDetectedEventArgs(string objectName) { ObjectName = objectName; }
        public string ObjectName { get; private set; }
    }

    public class ObjectLostEventArgs : EventArgs
    {
        public ObjectLostEventArgs(string objectName) { ObjectName = objectName; }
        public string ObjectName { get; private set; }
    }

    public class ObjectTrackingFailedEventArgs : EventArgs
    {
        public ObjectTrackingFailedEventArgs(string errorMessage) { ErrorMessage = errorMessage; }
        public string ErrorMessage { get; private set; }
    }
}
