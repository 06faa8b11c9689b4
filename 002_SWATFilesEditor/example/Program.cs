using System;
using SWATFilesEditor;

// Prints the values a parameter spec finds in a file and, given a new value, writes it and saves.
// Usage: <file> <parameter spec> [new value], e.g. basins.bsn ESCO 0.8
if (args.Length < 2)
{
    Console.WriteLine("usage: <file> <parameter spec> [new value]");
    return 1;
}
SwatFile file = SwatFile.CreateFile(args[0]);
Parameter[] parameters = file.GetParameters(args[1]);
foreach (Parameter parameter in parameters)
    Console.WriteLine(parameter.Name + " = " + parameter.Value);
if (args.Length > 2)
{
    foreach (Parameter parameter in parameters)
    {
        parameter.Value = args[2];
        Console.WriteLine(parameter.Name + " -> " + parameter.Value);
    }
    file.Save();
}
return 0;
