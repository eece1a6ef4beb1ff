/*
 * Walks through the activities of a user scenario one step at a time. The scenario is completed
 * once the step after the last activity is reached; there is then no current activity.
 */
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public class UserScenarioManager
    {
        private readonly IList<UserScenarioActivity> _activities;
        private int _currentIndex;

        public UserScenarioManager(IList<UserScenarioActivity> activities)
        {
            _activities = activities ?? new List<UserScenarioActivity>();
        }

        public UserScenarioActivity CurrentActivity => IsCompleted ? null : _activities[_currentIndex];

        public UserScenarioActivityType Type => CurrentActivity?.Type ?? default;

        public bool IsCompleted => _currentIndex >= _activities.Count;

        public void MoveToNextStep()
        {
            if (!IsCompleted)
            {
                _currentIndex++;
            }
        }
    }
}
