/*
 * Enumerations for choosing sound categories and a controller input method.
 */
namespace DoozyUI
{
    public enum SoundType
    {
        All = 0,
        UIButtons = 1,
        UIElements = 2
    }

    public enum ControllerInputMode
    {
        None = 0,
        KeyCode = 1,
        VirtualButton = 2
    }
}
