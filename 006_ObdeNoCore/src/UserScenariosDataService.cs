/*
 * Holds one list of usage scenarios in memory for whoever resolves this service; it stays null
 * until something sets it.
 */
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public class UserScenariosDataService : IUserScenariosDataService
    {
        public IList<UserScenario> UserScenarios { get; set; }

        public UserScenariosDataService() { }
    }
}
