using UnityEngine;

namespace PlatformTools.Core
{
    /// <summary>
    /// An abstract class that provides a basic framework for managers
    /// that need to update at a regular interval.
    /// </summary>
    public abstract class TimeBalancedManager
    {
        private float _nextUpdateTime;

        protected TimeBalancedManager()
        {
            // UpdateTimeInSeconds is virtual and read here in the base constructor, so an override
            // must not depend on fields the derived constructor sets.
            _nextUpdateTime = Time.time + UpdateTimeInSeconds;
        }

        protected abstract void OnTimeUpdate();

        protected virtual int UpdateTimeInSeconds => -1;

        public void Update()
        {
            // A negative interval, the default of -1, turns periodic updates off entirely.
            if (UpdateTimeInSeconds < 0)
            {
                return;
            }

            if(Time.time < _nextUpdateTime)
            {
                return;
            }

            // The next time is measured from now, not from the scheduled time, so late frames push
            // later updates back instead of catching up.
            _nextUpdateTime = Time.time + UpdateTimeInSeconds;

            OnTimeUpdate();
        }
    }
}
