/*
 * Typed app settings over a plain key-value preferences service: dates, ids, names, a first-launch
 * flag, favorite machine ids and damage reports. String getters turn a missing or empty value into
 * string.Empty, while setters store whatever they are given. Damage reports for all machines live
 * together as one list of JSON strings under a single key. DamageReports filters that list by
 * SelectedMachineId, so the selected machine must be set first. Collection properties build new
 * objects on each get, so changes persist only when the whole collection is assigned back.
 */
using System.Collections.Generic;
using QuasaDex.Data.Core.UserPreferences;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
    public class UserPreferencesService : IUserPreferencesService
    {

        private const string LastSymbolsUpdateCheckDateKey = "LastSymbolsUpdateCheckDateKey";
        private const string LastSymbolsUpdateCheckProductGroupIdKey = "LastSymbolsUpdateCheckProductGroupIdKey";
        private const string LastSymbolsUpdateCheckMachineIdKey = "LastSymbolsUpdateCheckMachineIdKey";
        private const string SelectedMachineIdKey = "SelectedMachineIdKey";
        private const string SelectedProductGroupIdKey = "SelectedProductGroupIdKey";
        private const string LoggedInNameKey = "LoggedInNameKey";
        private const string IsFirstLaunchKey = "IsFirstLaunchKey";
        private const string FavoriteMachineIdsKey = "FavoriteMachineIdsKey";
        private const string DamageReportsKey = "DamageReportsKey";

        private INMUserPreferencesService _nmUserPreferencesService;

        public UserPreferencesService(INMUserPreferencesService nmUserPreferencesService)
        {
            _nmUserPreferencesService = nmUserPreferencesService;
        }

        /// <summary>
        /// Stored as an ISO 8601 UTC string; when nothing is stored, the getter returns
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public System.DateTime LastSymbolsUpdateCheckDate
        {
            get
            {
                var dateStr = _nmUserPreferencesService.GetString(LastSymbolsUpdateCheckDateKey);
                if (string.IsNullOrEmpty(dateStr))
                {
                    return default(System.DateTime);
                }
                else
                {
                    return dateStr.ToDateTimeFromIso8601String();
                }
            }
            set
            {
                var dateStr = value.ToIso8601StringInUtc();
                _nmUserPreferencesService.PutString(LastSymbolsUpdateCheckDateKey, dateStr);
            }
        }

        public string LastSymbolsUpdateCheckProductGroupId
        {
            get
            {
                // The stored string is read twice, once to test and once to return; a null or
                // empty value maps to string.Empty, and the getters below follow the same pattern.
                if(!string.IsNullOrEmpty(_nmUserPreferencesService.GetString(LastSymbolsUpdateCheckProductGroupIdKey))){
                    return _nmUserPreferencesService.GetString(LastSymbolsUpdateCheckProductGroupIdKey);
                }
                return string.Empty;
            }
            set
            {
                // Storing an empty string here still reads back as string.Empty, the same as never
                // having set it.
                _nmUserPreferencesService.PutString(LastSymbolsUpdateCheckProductGroupIdKey, value);
            }
        }

        public string LastSymbolsUpdateCheckMachineId
        {
            get
            {
                if (!string.IsNullOrEmpty(_nmUserPreferencesService.GetString(LastSymbolsUpdateCheckMachineIdKey)))
                {
                    return _nmUserPreferencesService.GetString(LastSymbolsUpdateCheckMachineIdKey);
                }
                return string.Empty;
            }
            set
            {
                _nmUserPreferencesService.PutString(LastSymbolsUpdateCheckMachineIdKey, value);
            }
        }

        /// <summary>
        /// Also the filter key for DamageReports below, so changing it changes which reports that
        /// property returns.
        /// </summary>
        public string SelectedMachineId
        {
            get
            {
                if (!string.IsNullOrEmpty(_nmUserPreferencesService.GetString(SelectedMachineIdKey)))
                {
                    return _nmUserPreferencesService.GetString(SelectedMachineIdKey);
                }
                return string.Empty;
            }
            set
            {
                _nmUserPreferencesService.PutString(SelectedMachineIdKey, value);
            }
        }

        public string SelectedProductGroupId
        {
            get
            {
                if (!string.IsNullOrEmpty(_nmUserPreferencesService.GetString(SelectedProductGroupIdKey)))
                {
                    return _nmUserPreferencesService.GetString(SelectedProductGroupIdKey);
                }
                return string.Empty;
            }
            set
            {
                _nmUserPreferencesService.PutString(SelectedProductGroupIdKey, value);
            }
        }

        /// <summary>
        /// Each get returns a new set built from the stored list, so Add or Remove on it is lost
        /// unless the set is assigned back; duplicate ids collapse to one on read.
        /// </summary>
        public ISet<string> FavoriteMachineIds
		{
			get => new HashSet<string>(_nmUserPreferencesService.GetList<string>(FavoriteMachineIdsKey, new List<string>()));
			// Writing copies the set into a list and replaces the whole stored list.
			set => _nmUserPreferencesService.PutList(FavoriteMachineIdsKey, new List<string>(value));
		}

        public string LoggedInName
		{
			get
            {
                if (!string.IsNullOrEmpty(_nmUserPreferencesService.GetString(LoggedInNameKey)))
                {
                    return _nmUserPreferencesService.GetString(LoggedInNameKey);
                }
                return string.Empty;
            }
            set
            {
                _nmUserPreferencesService.PutString(LoggedInNameKey, value);
            }
		}

        /// <summary>
        /// Defaults to true when the key has never been written, so a fresh install reports a first
        /// launch until false is stored.
        /// </summary>
        public bool IsFirstLaunch
        {
            get => _nmUserPreferencesService.GetBool(IsFirstLaunchKey, true);
            set => _nmUserPreferencesService.PutBool(IsFirstLaunchKey, value);
        }

        /// <summary>
        /// Read-only view: changes go through DamageReportsOfAllMachines, since all machines share
        /// one stored list.
        /// </summary>
        public IList<DamageReport> DamageReports
        {
            get
            {
                // With no selected machine the result is an empty list, and storage is not read.
                if (!string.IsNullOrEmpty(SelectedMachineId))
                {
                    var damageReportStrings = _nmUserPreferencesService.GetList<string>(DamageReportsKey, new List<string>());
                    var damageReports = new List<DamageReport>();

                    foreach (var damageReportString in damageReportStrings)
                    {
                        var damageReport = JsonConvert.DeserializeObject<DamageReport>(damageReportString);
                        // Only reports whose LiUID equals the selected id exactly (ordinal,
                        // case-sensitive) are kept; e.g. with M1 selected, reports for M1 are
                        // returned and those for M2 are skipped.
                        if (damageReport.LiUID == SelectedMachineId)
                        {
                            damageReports.Add(damageReport);
                        }
                    }
                    return damageReports;
                }

                return new List<DamageReport>();
            }
        }

        /// <summary>
        /// Each report is stored as its own JSON string inside a list of strings, rather than as
        /// one JSON array.
        /// </summary>
        public IList<DamageReport> DamageReportsOfAllMachines
        {
            get
            {
                var damageReportStrings = _nmUserPreferencesService.GetList<string>(DamageReportsKey, new List<string>());
                var damageReports = new List<DamageReport>();

                foreach (var damageReportString in damageReportStrings)
                {
                    var damageReport = JsonConvert.DeserializeObject<DamageReport>(damageReportString);
                    damageReports.Add(damageReport);
                }
                return damageReports;
            }
            // The setter replaces the whole stored list, so adding a report means reading this
            // property, adding to the list and assigning it back.
            set
            {
                var damageReports = value;
                var damageReportStrings = new List<string>();

                foreach (var damageReport in damageReports)
                {
                    damageReportStrings.Add(JsonConvert.SerializeObject(damageReport));
                }

                _nmUserPreferencesService.PutList(DamageReportsKey, damageReportStrings);
            }
        }
    }
}
