/*
 * Loads app info and a page of news from the app-info service.
 */
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IAppInfoBackendService
    {
        Task<AppInfo> GetAppInfo();
        Task<AppNews> GetAppNews(string language, int offset, int limit);
    }
}
