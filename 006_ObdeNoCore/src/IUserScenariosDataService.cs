/*
 * Shares one list of usage scenarios through a settable property.
 * Holds the current list of user scenarios, readable and replaceable.
 */
using System.Collections.Generic;
using ObdeNo.Core;

namespace ObdeNo.Core
{
    public interface IUserScenariosDataService
    {
        IList<UserScenario> UserScenarios { get; set; }
    }
}
