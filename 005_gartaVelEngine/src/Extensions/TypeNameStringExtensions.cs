using System;
using System.Collections.Generic;

namespace gartaVel.Engine.Extensions {
    /// <summary>
    /// Turns reflection type names into C#-style names, e.g. List`1 with a string argument becomes
    /// List&lt;String&gt;.
    /// </summary>
    public static class TypeNameStringExtensions
    {
        /// <summary>
        /// Returns the C# representation of this type name.
        /// </summary>
        /// <example>
        /// A normal CLR naming would be : System.Collections.Generic.List`1[[System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]
        /// C# short hand name is "List&lt;string&gt;"
        /// </example>
        public static string GetCSharpRepresentation(this Type t, bool trimArgCount)
        {
            if (t.IsGenericType)
            {
                // A copy of the arguments is passed because the overload consumes it as it goes.
                var availableArguments = new List<Type>(t.GetGenericArguments());
                return GetCSharpRepresentation(t, trimArgCount, availableArguments);
            }
            else
            {
                return t.Name;
            }
        }

        /// <summary>
        /// availableArguments is shared across the nesting chain and shrinks as arguments are used;
        /// the caller's list is changed.
        /// </summary>
        public static string GetCSharpRepresentation(this Type t, bool trimArgCount, List<Type> availableArguments) {
            if (t.IsGenericType)
            {
                string value = t.Name;
                if (trimArgCount && value.IndexOf("`") > -1)
                {
                    value = value.Substring(0, value.IndexOf("`"));
                }

                // The outer type is built first so it takes its share of the arguments from the
                // front of the list before this type does.
                if (t.DeclaringType != null)
                {
                    // This is a nested type, build the nesting type first
                    value = GetCSharpRepresentation(t.DeclaringType, trimArgCount, availableArguments) + "+" + value;
                }

                // Build the type arguments (if any)
                string argString = "";
                var thisTypeArgs = t.GetGenericArguments();
                // Stops early once the shared list runs out, so a nested type whose arguments were
                // all used by its outer type gets no brackets.
                for (int i = 0; i < thisTypeArgs.Length && availableArguments.Count > 0; i++)
                {
                    if (i != 0) argString += ", ";

                    // Argument names are built from their own types, so nested generic arguments
                    // are expanded recursively.
                    argString += GetCSharpRepresentation(availableArguments[0], trimArgCount);
                    availableArguments.RemoveAt(0);
                }

                // If there are type arguments, add them with < >
                if (argString.Length > 0)
                {
                    value += "<" + argString + ">";
                }

                return value;
            }
            else
            {
                return t.Name;
            }
        }
    }
}
