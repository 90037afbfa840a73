// Runs the phone's stand-in in a console: it reads a command a line from standard input and
// prints the screen after each, until "quit" or the end of input.
using System;

namespace Phone
{
    static class Program
    {
        static void Main()
        {
            var phone = new Phone();
            Console.Write(phone.Do(""));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + line);
                Console.Write(phone.Do(line));
            }
        }
    }
}
