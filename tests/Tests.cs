/*
 * Uses xUnit to stamp a temporary file twice, to refuse a missing path, and to check the starting
 * values of FileMenager's static fields.
 */
using System;
using System.IO;
using Checksum;
using item_exchange_v1;
using Xunit;

public class Tests
{
    [Theory]
    [InlineData(24)]
    [InlineData(42)]
    public void EncodeFileAppendsWrappedSumThenRewritesIt(int size)
    {
        var path = Path.GetTempFileName();
        var data = new byte[size];
        // Only these two ints are nonzero, so the expected trailer is int.MaxValue + 2, which
        // wraps in 32-bit arithmetic to int.MinValue + 1.
        BitConverter.GetBytes(int.MaxValue).CopyTo(data, 0);
        BitConverter.GetBytes(2).CopyTo(data, 20);
        File.WriteAllBytes(path, data);
        Assert.False(DoWork.CheckSumExist(path));
        Assert.True(DoWork.EncodeFile(path));
        Assert.True(DoWork.CheckSumExist(path));
        // A second stamp must rewrite the existing trailer, leaving the length at size + 4 rather
        // than size + 8.
        Assert.True(DoWork.EncodeFile(path));
        var stamped = File.ReadAllBytes(path);
        File.Delete(path);
        Assert.Equal(size + 4, stamped.Length);
        Assert.Equal(int.MinValue + 1, BitConverter.ToInt32(stamped, size));
    }

    [Fact]
    public void EncodeFileRefusesMissingFile()
    {
        var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Assert.False(DoWork.EncodeFile(path));
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void FileMenagerStartsWithIconOneAndEmptyLists()
    {
        // Reads shared static state, so it holds only if nothing earlier in the run changed these
        // fields.
        Assert.Equal(1, FileMenager.lastIconID);
        Assert.Empty(FileMenager.ItemExchange1);
        Assert.Empty(FileMenager.SourceExchange);
    }
}
