using System;

namespace PrivoMex
{
    /// <summary>
    /// Вставка пробелов
    /// </summary>
    public class Empty
    {
        /// <summary>
        /// Inserts a space before the last three characters, and a second one three digits further
        /// left once the input has more than six digits, e.g. "1234567" becomes "1 234 567".
        /// </summary>
        public static string Spaces(string input)
        {
            int d = 0;
            // Empty input and the "Не доступно" marker both yield an empty string rather than
            // spaced text.
            if ((!String.IsNullOrEmpty(input)) && (input != "Не доступно"))
            {
                // Input of three characters or fewer gets no space.
                d = input.Length - 3;
                if (d > 0)
                    input = input.Insert(d, " ");
                if (input.Length > 7)
                {
                    // Counting from the end past "ddd ddd" lands seven characters back, so no
                    // recount of digits is needed.
                    d = input.Length - 7;//Всегда на 7 позиции седзади
                    input = input.Insert(d, " ");
                }
                return input;
            }
            else {
                return string.Empty;
            }
        }
    }
}
