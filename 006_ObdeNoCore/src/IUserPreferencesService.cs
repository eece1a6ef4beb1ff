/*
 * Typed settings kept across launches: symbol update checks, the selected machine and product
 * group, favorites, the login name, the first-launch flag and damage reports.
 * Holds user preferences: symbol update check date and ids, selected machine and product group,
 * favorite machines, logged-in name, first-launch flag and damage reports.
 */
using System;
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public interface IUserPreferencesService
    {
        DateTime LastSymbolsUpdateCheckDate { get; set; }
        string LastSymbolsUpdateCheckProductGroupId { get; set; }
        string LastSymbolsUpdateCheckMachineId { get; set; }
        string SelectedMachineId { get; set; }
        string SelectedProductGroupId { get; set; }
        /// <summary>
        /// An ISet, so each favorite machine id is held at most once.
        /// </summary>
        ISet<string> FavoriteMachineIds { get; set; }

        string LoggedInName { get; set; }

        bool IsFirstLaunch { get; set; }

        /// <summary>
        /// Filtered to the selected machine; writes go through DamageReportsOfAllMachines.
        /// DamageReports can only be read, while DamageReportsOfAllMachines can also be replaced.
        /// </summary>
        IList<DamageReport> DamageReports { get; }
        IList<DamageReport> DamageReportsOfAllMachines { get; set; }
    }
}
