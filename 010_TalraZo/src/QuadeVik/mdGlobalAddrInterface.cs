/*
 * Declares a parameterless delegate type with no return value for event handlers.
 */
namespace QuadeVik
{
    public delegate void DeActivateEventHandler();
}
