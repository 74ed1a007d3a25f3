using System;
using CommonPruzkumnik;

namespace Tests
{
    /// <summary>
    /// Started by CommonTests as a child process, so that a command line of its own reaches
    /// Common.GetCommandLineParameter; prints the value found for the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.Write(Common.GetCommandLineParameter(args[0]));
        }
    }
}
