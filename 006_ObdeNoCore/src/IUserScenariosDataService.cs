/*
 * Shares one list of usage scenarios through a settable property.
 */
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public interface IUserScenariosDataService
    {
        IList<UserScenario> UserScenarios { get; set; }
    }
}
