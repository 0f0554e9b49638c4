/*
 * Looks up each command-line argument as a file extension and prints the ProgID it maps to. Below
 * that it prints one indented line per shell verb of that ProgID, as name and command. An exit
 * code of 1 means no arguments were given.
 */
using System;

namespace WelreLin.Helpers.FileAssociation.Example
{
    /// <summary>
    /// Prints, for each extension on the command line, its ProgID and that ProgID's shell verbs.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: mono Example.exe EXTENSION [EXTENSION ...]   (for example: txt .png)");
                return 1;
            }

            foreach (var arg in args)
            {
                var association = new CustomFileAssociationInfo(arg);
                var progId = association.ProgID;
                // An empty ProgID stands for an extension without an association, so verb lookup
                // is skipped and the loop moves on to the next argument.
                if (progId.Length == 0)
                {
                    Console.WriteLine(association.Extension + ": no association");
                    continue;
                }

                Console.WriteLine(association.Extension + ": " + progId);
                foreach (var verb in new CustomProgramAssociationInfo(progId).Verbs)
                {
                    Console.WriteLine("    " + verb.Name + ": " + verb.Command);
                }
            }

            return 0;
        }
    }
}
