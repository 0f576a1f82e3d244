/*
 * Names the three kinds of input a hotkey can be bound to.
 */
namespace RadioShared.Models;

public enum HotkeyInputKind
{
    Keyboard,
    JoystickButton,
    XInputButton
}
