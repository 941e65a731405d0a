// Replacement for the Qarth framework's Log: one console line a message, with its level.
using System;

namespace Qarth
{
    public static class Log
    {
        public static void i(string msg, params object[] args)
        {
            Write("I", msg, args);
        }

        public static void w(string msg, params object[] args)
        {
            Write("W", msg, args);
        }

        public static void e(string msg, params object[] args)
        {
            Write("E", msg, args);
        }

        private static void Write(string level, string msg, object[] args)
        {
            Console.WriteLine("[{0}] {1}", level, args.Length > 0 ? string.Format(msg, args) : msg);
        }
    }
}
