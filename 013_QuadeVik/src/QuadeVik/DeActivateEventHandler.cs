/*
 * Declares a parameterless, void-returning delegate type for event handlers.
 */
namespace QuadeVik
{
	public delegate void DeActivateEventHandler();
}
