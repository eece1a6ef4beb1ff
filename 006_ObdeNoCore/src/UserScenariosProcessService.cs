/*
 * Loads user scenarios and their activities for a machine from the backend and caches the latest
 * scenario list in the user scenarios data service for synchronous reads. It also downloads a
 * scenario's tracking file into a folder of the MvvmCross file store and returns the file's native
 * path.
 */
using MvvmCross.Plugins.File;
using QuasaDex.Resources.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="IUserScenariosProcessService"/>.
    /// </summary>
    public class UserScenariosProcessService : IUserScenariosProcessService
    {
        private readonly IUserScenariosBackendService _userScenariosBackendService;
        private readonly IUserScenariosDataService _userScenariosDataService;
        private IMvxFileStore _fileStore;

        public UserScenariosProcessService(
                IUserScenariosBackendService userScenariosBackendService, IUserScenariosDataService userScenariosDataService,
                IMvxFileStore fileStore)
        {
            _userScenariosBackendService = userScenariosBackendService;
            _userScenariosDataService = userScenariosDataService;
            _fileStore = fileStore;
        }

        /// <inheritdoc/>
        public IList<UserScenario> GetAllUserScenarios()
        {
            // Throws until GetAllUserScenariosAsync has stored a non-null list.
            return _userScenariosDataService.UserScenarios ?? throw new UserScenariosProcessException("No user scenarios available!");
        }

        /// <inheritdoc/>
        public async Task<IList<UserScenario>> GetAllUserScenariosAsync(string machineLiUID)
        {
            // Overwrites the cache with whatever the backend returns, including null, after which
            // GetAllUserScenarios throws.
            _userScenariosDataService.UserScenarios = await _userScenariosBackendService.GetAllUserScenariosAsync(machineLiUID).ConfigureAwait(false);
            return _userScenariosDataService.UserScenarios;
        }

        /// <inheritdoc/>
        public async Task<IList<UserScenarioActivity>> GetUserScenarioActivitiesAsync(string machineLiUID, string userScenarioIri)
        {
            return await _userScenariosBackendService.GetUserScenarioActivitiesAsync(machineLiUID, userScenarioIri).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<String> GetTrackingFilePathAfterDownloading(string trackingFileUrl, string pathPrefix)
        {
            // Check url validity:
            Uri downloadUrlAsUri = new Uri(trackingFileUrl);

            var localFilename = "";

            // The URL parse above sits outside this try, so a malformed URL raises
            // UriFormatException rather than UserScenariosProcessException; every failure below is
            // wrapped.
            try
            {
                var trackingFile = await _userScenariosBackendService.GetTrackingFile(trackingFileUrl);
                // Path.GetFileName drops folders from the server-supplied name, e.g.
                // "a/b/track.dat" becomes "track.dat", so the file lands directly in pathPrefix;
                // empty, "." and ".." are rejected.
                var trackingFilename = Path.GetFileName(trackingFile.Filename);
                if (string.IsNullOrEmpty(trackingFilename) || trackingFilename == "." || trackingFilename == "..")
                {
                    // Disposed here because the using block below is not reached on this path.
                    trackingFile.Dispose();
                    throw new InvalidDataException($"Invalid tracking file name '{trackingFile.Filename}'");
                }
                localFilename = pathPrefix + "/" + trackingFilename;

                using (trackingFile)
                {
                    _fileStore.EnsureFolderExists(pathPrefix);
                    _fileStore.DeleteFile(localFilename);
                    using (Stream localFile = _fileStore.OpenWrite(localFilename))
                    {
                        await trackingFile.FileStream.CopyToAsync(localFile).ConfigureAwait(false);
                    }
                }

                trackingFile.Dispose();
            }
            catch (Exception e)
            {
                // The cause stays as inner exception behind a localized message from the
                // resources.
                throw new UserScenariosProcessException(NMResources.GetString("UserScenariosArViewModelDownloadingTrackingFileExceptionMessage"), e);
            }

            // Converts the store-relative path into a platform path for code outside the file
            // store.
            return _fileStore.NativePath(localFilename);
        }
    }
}
