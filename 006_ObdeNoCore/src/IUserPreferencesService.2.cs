/*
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
        string LastSymbolsUpdateCheckMachineId { get; set; }
        string LastSymbolsUpdateCheckProductGroupId { get; set; }

        string SelectedMachineId { get; set; }

        string SelectedProductGroupId { get; set; }

        /// <summary>
        /// An ISet, so each favorite machine id is held at most once.
        /// </summary>
        ISet<string> FavoriteMachineIds { get; set; }

        string LoggedInName { get; set; }

        bool IsFirstLaunch { get; set; }

        /// <summary>
        /// DamageReports can only be read, while DamageReportsOfAllMachines can also be replaced.
        /// </summary>
        IList<DamageReport> DamageReports { get; }
        IList<DamageReport> DamageReportsOfAllMachines { get; set; }
    }
}
