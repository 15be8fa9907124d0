/*
 * Checks with xUnit that Functions.ConvRowID and MakeRowID turn an eight-byte little-endian stamp
 * into a long and back, that a null long gives a null stamp, and how conversion fails on short or
 * null input.
 */
using System;
using System.Data.SqlTypes;
using Concurrency;
using Xunit;

public class Tests
{
    [Fact]
    public void ConvRowID()
    {
        // Low byte first: 0xD1 + 0x07 * 256 = 209 + 1792 = 2001.
        byte[] stamp = { 0xD1, 0x07, 0, 0, 0, 0, 0, 0 };
        Assert.Equal(2001L, Functions.ConvRowID(new SqlBinary(stamp)).Value);
    }

    [Fact]
    public void MakeRowID()
    {
        byte[] stamp = { 0xD1, 0x07, 0, 0, 0, 0, 0, 0 };
        Assert.Equal(stamp, Functions.MakeRowID(new SqlInt64(2001)).Value);
        Assert.True(Functions.MakeRowID(SqlInt64.Null).IsNull);
    }

    [Fact]
    public void ErrorPaths()
    {
        Assert.Throws<ArgumentException>(() => Functions.ConvRowID(new SqlBinary(new byte[] { 1, 2, 3, 4 })));
        Assert.Throws<SqlNullValueException>(() => Functions.ConvRowID(SqlBinary.Null));
    }
}
