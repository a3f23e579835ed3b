/*
 * Stamps each file named on the command line with a checksum and reports per file whether it was
 * stamped.
 */
using System;
using Checksum;

foreach (var path in args)
{
    if (DoWork.EncodeFile(path))
        Console.WriteLine(path + ": stamped, checksum " + DoWork.GetCurrentSum(path));
    else
        Console.WriteLine(path + ": not stamped");
}
