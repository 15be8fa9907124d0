#:project src
// Stands in for SQL Server, which no machine here has: calls the functions as T-SQL would.
using System;
using System.Data.SqlTypes;
using Concurrency;

foreach (string arg in args)
{
    try
    {
        if (arg.StartsWith("0x"))
            Console.WriteLine(Functions.ConvRowID(new SqlBinary(Convert.FromHexString(arg.Substring(2)))).Value);
        else
            Console.WriteLine("0x" + Convert.ToHexString(Functions.MakeRowID(SqlInt64.Parse(arg)).Value));
    }
    catch (Exception e)
    {
        Console.WriteLine(e.Message);
    }
}
