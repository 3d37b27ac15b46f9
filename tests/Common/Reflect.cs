using System.Reflection;

namespace Tests.Common
{
    /// <summary>Reaches the fields and handlers of the parts' forms and data classes that the tests drive.</summary>
    public static class Reflect
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            // Looks up static fields too, but Call only looks up instance methods. A wrong name
            // makes GetField return null, which ends in a NullReferenceException. Private fields
            // declared on a base class are not found.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // An overloaded name makes GetMethod throw AmbiguousMatchException.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
