using System;
using System.Collections.Generic;

namespace PlatformTools.Core
{
    /// <summary>
    /// Denotes a manager that handles platform-specific suspend behaviour.
    /// </summary>
    public interface ISuspendAndConstrainManager
    {
        /// <summary>
        /// Event that is fired when a console is switching the application between
        /// fully or constrained mode.
        /// </summary>
        event Action<bool> OnConstrainedModeActivated;

        /// <summary>
        /// Event that is fired when the console is requesting that the
        /// application is suspended.
        /// </summary>
        event Action OnSuspendEvent;

        /// <summary>
        /// Event that is fired when suspend has been requested and the
        /// handling objects must be isolated in a safe state as rapidly
        /// as possible before the host application is power-sequenced.
        /// </summary>
        event Action<List<Type>> OnSuspendForceQuit;

        /// <summary>
        /// Fired when the application returns from suspension, after OnSuspendEvent.
        /// </summary>
        event Action OnResumeEvent;

        /// <summary>
        /// Registers a type by its Type value, not an instance; the registered types are the ones
        /// that OnSuspendForceQuit hands to its listeners.
        /// </summary>
        void Register(Type suspenderType);
        /// <summary>
        /// Takes the same Type that was passed to Register.
        /// </summary>
        void Unregister(Type suspenderType);
    }
}
