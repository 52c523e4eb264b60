/*
 * Calls an instance method with zero so it throws ArgumentException, which Main catches and prints
 * to the console.
 */
using System;

namespace Advanced.NET.Debugging.Chapter2
{
    class ExcSample
    {
        private void Func(int a)
        {
            if (a == 0) throw new ArgumentException();
        }

        static void Main(string[] args)
        {
            ExcSample s = new ExcSample();
            try
            {
                // Passing zero guarantees the throw, so the catch block runs.
                s.Func(0);
            }
            catch (ArgumentException exc)
            {
                Console.WriteLine("Wystąpił wyjątek {0}", exc);
            }
        }
    }
}
