/*
 * Takes Monitor locks on two objects, one nested in the other, and pauses at console prompts while
 * both are held. Finally blocks then release them innermost first.
 */
using System;
using System.Threading;

namespace Monitor
{
    class Program
    {
        static void Main(string[] args)
        {
            // For more informations:
            // https://www.codeproject.com/Articles/5261771/Locks-SpinLock-SpinWait-and-Interlocked-in-Csharp

            var obj1 = new object();
            var obj2 = new object();

            Console.WriteLine("Press any key to acquire locks");
            Console.ReadLine();

            // Enter sits before its try, so the matching Exit in finally runs only once the lock
            // is held.
            System.Threading.Monitor.Enter(obj1);
            try
            {
                Console.WriteLine("Lock 1 has been acquired");

                //using Monitor object to lock obj2
                int key = obj2.GetHashCode();
                System.Threading.Monitor.Enter(obj2);
                try
                {
                    Console.WriteLine("Lock 2 has been acquired");
                    Console.WriteLine("Press any key to release locks");
                    Console.ReadLine();
                    // Each ReadLine waits for a whole line, so four lines must be entered before
                    // release.
                    Console.ReadLine();
                    Console.ReadLine();
                    Console.ReadLine();
                }
                finally
                {
                    // Releasing obj2 before obj1 reverses the order they were taken in.
                    System.Threading.Monitor.Exit(obj2);
                }
            }


            finally
            {
                System.Threading.Monitor.Exit(obj1);
            }
            Console.WriteLine("Press any key to exit");
            Console.ReadLine();
        }
    }
}
