/*
 * Either builds a wire string from tag and value argument pairs and prints it, or takes the first
 * argument as the wire string, then parses it and prints the field tree.
 */
#:project ../src/PcPosLibrary.csproj
using System;
using Beldeno.PcPosLibrary;

class Example
{
    static void Main(string[] args)
    {
        string s = args[0];
        if (args.Length > 1)
        {
            BTLV m = new BTLV();
            // An odd trailing argument has no value and is skipped.
            for (int i = 0; i + 1 < args.Length; i += 2) m.AddEntry(args[i], args[i + 1]);
            s = m.ToString();
            Console.WriteLine(s);
        }
        Console.Write(new BTLV().Open(s).Print(""));
    }
}
