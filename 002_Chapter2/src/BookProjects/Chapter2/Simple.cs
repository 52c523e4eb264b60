/*
 * Prints one greeting line, then waits for console input before exiting.
 */
using System;

namespace Advanced.NET.Debugging.Chapter2
{
    
    class Simple
    {
        static void Main(string[] args)
        {           
            Console.WriteLine("Welcome to Advanced .NET Debugging!");
            // Returns on Enter or end of input, and the line read is discarded.
            Console.ReadLine();
        }
    }
}
