/*
 * Gives a check that returns true for null, empty and all-whitespace strings.
 */
using System;

namespace IxreNo
{
    internal class Utilities
    {
        public static bool IsNullOrWhiteSpace(string str)
        {
            if (str != null)
            {
                // Returns false at the first character that is not whitespace. For "  a" this
                // happens at index 2.
                for (int i = 0; i < str.Length; i++)
                {
                    if (!Char.IsWhiteSpace(str[i]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
