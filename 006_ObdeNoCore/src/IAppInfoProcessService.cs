/*
 * App info and news for the info, terms, data protection and news views.
 */
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IAppInfoProcessService
    {
        AppInfo GetDefaultAppInfo();
        Task<AppInfo> GetAppInfo();
        Task<AppNews> GetAppNews(string language, int offset, int limit);
    }
}
