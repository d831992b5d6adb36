/// <summary>
/// Turns soft-key codes into state-machine commands and returns whether the key was consumed, which
/// makes KeySupport._keyPressed stop handling it. While the application is suspended every key is
/// consumed, and only the primary code resumes it.
/// </summary>
abstract class CommandSupport : OutfitSupport, _ICommandSupport {
   #region _Command Support

    private const int _KEYCODE_PRIMARY    = 0;
    private const int _KEYCODE_SECONDARY  = 0;

    public void _initializeCommandSupport()
    {
    }

    public bool _handleSoftKey(int keyCode)
    {
        if (LifetimeSupport.isApplicationSuspended()) {
            if (keyCode == _KEYCODE_PRIMARY) {
                LifetimeSupport._resumeFromSuspendedState();
            }
            return true;
        }


        if (keyCode == _KEYCODE_PRIMARY) {
            // Command 0 is tried first; command 4 runs only when the state machine rejects it, and
            // its result decides whether the key counts as consumed.
            if (StateMachineSupport.performCommand(0)) {
                return true;
            }
            return (StateMachineSupport.performCommand(4));
        } else if (keyCode == _KEYCODE_SECONDARY) {
            if (StateMachineSupport.performCommand(1)) {
                return true;
            }
            return (StateMachineSupport.performCommand(2));
        } else if (keyCode == 4){
            return (StateMachineSupport.performCommand(2));
        }
        return false;
    }

    public void _commandsChanged()
    {
    }

    public void _performBufferedCommands()
    {
    }
    #endregion _Command Support
}
