/*
 * Builds random keys of letters and digits from one shared Random generator, which each call locks
 * while it draws the length and the characters.
 */
using System;
using System.Text;

namespace KeyGenerator
{
    public class KeyGeneratorClass
    {
        private const string Characters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private static readonly Random random = new Random();

        /// <summary>
        /// A random key of letters and digits, between minLength and maxLength characters long.
        /// </summary>
        public static string Generate(int minLength, int maxLength)
        {
            // Random is not thread-safe, so concurrent calls take turns on it.
            lock (random)
            {
                // Next excludes its upper bound, hence the +1: Generate(4, 6) gives keys of 4, 5
                // or 6 characters.
                int length = random.Next(minLength, maxLength + 1);
                StringBuilder key = new StringBuilder(length);
                for (int i = 0; i < length; i++)
                {
                    key.Append(Characters[random.Next(Characters.Length)]);
                }
                return key.ToString();
            }
        }
    }
}
