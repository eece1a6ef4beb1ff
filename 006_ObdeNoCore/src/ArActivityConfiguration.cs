/*
 * Immutable setup for an AR activity: a tracker file path and augmentation JSON. The one-argument
 * constructor passes an empty string, so AugmentationDataJson is never null when that constructor
 * is used.
 */
namespace ObdeNo.Core
{
    public class ArActivityConfiguration
    {
        public ArActivityConfiguration(string trackerFilePath) : this (trackerFilePath, string.Empty)
        {
        }
        
        public ArActivityConfiguration(string trackerFilePath, string augmentationDataJson)
        {
            TrackerFilePath = trackerFilePath;
            AugmentationDataJson = augmentationDataJson;
        }

        public string TrackerFilePath { get; private set; }

        public string AugmentationDataJson { get; private set; }
    }
}
