/*
 * Subscribes to the service's constrained, suspend, force-quit and resume events when constructed
 * and re-raises each as its own event. It also keeps a set of registered types, which it hands
 * over on force quit.
 */
using System;
using System.Collections.Generic;
using PlatformSdk;

namespace PlatformTools.Core
{
    /// <summary>
    /// Hands the platform's lifecycle events on to the game.
    /// </summary>
    public class SuspendAndConstrainManager : ISuspendAndConstrainManager
    {
        /// <summary>
        /// A set, so registering a type twice stores it once and one Unregister removes it.
        /// </summary>
        private readonly HashSet<Type> _suspenderTypes = new();

        public SuspendAndConstrainManager(PlatformService service)
        {
            service.ConstrainedChanged += constrained => OnConstrainedModeActivated?.Invoke(constrained);
            service.Suspending += () => OnSuspendEvent?.Invoke();
            // Receivers get a new list, so changing it doesn't change the registered set.
            service.ForceQuitting += () => OnSuspendForceQuit?.Invoke(new List<Type>(_suspenderTypes));
            service.Resuming += () => OnResumeEvent?.Invoke();
        }

        public event Action<bool> OnConstrainedModeActivated;

        public event Action OnSuspendEvent;

        public event Action<List<Type>> OnSuspendForceQuit;

        public event Action OnResumeEvent;

        public void Register(Type suspenderType) => _suspenderTypes.Add(suspenderType);

        public void Unregister(Type suspenderType) => _suspenderTypes.Remove(suspenderType);
    }
}
