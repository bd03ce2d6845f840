using System;

namespace IxreNo
{
    internal class Utilities
    {
        /// <summary>
        /// Null, empty and all-whitespace strings give true. The first non-whitespace character
        /// gives false.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string str)
        {
            if (str != null)
            {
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
