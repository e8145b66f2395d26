// Stand-in for the maker's logging library MIVITIX_Logging: one line to standard error for each call.
using System;
using System.Collections.Generic;

namespace MIVITIX_Logging
{
    public static class Log
    {
        private static readonly Dictionary<string, int> Counts = new Dictionary<string, int>();

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Warning(string message)
        {
            Write("WARNING", message);
        }

        public static void Error(string message, int eventId = 0)
        {
            Write("ERROR", eventId == 0 ? message : $"{message} (event {eventId})");
        }

        public static void Error(Exception ex, string message)
        {
            Write("ERROR", $"{message}: {ex}");
        }

        /// <summary>
        /// Counts the calls made under each name and logs the running count.
        /// </summary>
        public static void Count(string name)
        {
            lock (Counts)
            {
                Counts.TryGetValue(name, out int count);
                Counts[name] = ++count;
                Write("COUNT", $"{name} #{count}");
            }
        }

        private static void Write(string level, string message)
        {
            Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {level} {message}");
        }
    }
}
