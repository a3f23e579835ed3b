using System;
using System.IO;
using Checksum;
using item_exchange_v1;
using Xunit;

public class Tests
{
    [Fact]
    public void EncodeFileAppendsWrappedSumThenRewritesIt()
    {
        var path = Path.GetTempFileName();
        var data = new byte[24];
        BitConverter.GetBytes(int.MaxValue).CopyTo(data, 0);
        BitConverter.GetBytes(2).CopyTo(data, 20);
        File.WriteAllBytes(path, data);
        Assert.False(DoWork.CheckSumExist(path));
        Assert.True(DoWork.EncodeFile(path));
        Assert.True(DoWork.CheckSumExist(path));
        Assert.True(DoWork.EncodeFile(path));
        var stamped = File.ReadAllBytes(path);
        File.Delete(path);
        Assert.Equal(28, stamped.Length);
        Assert.Equal(int.MinValue + 1, BitConverter.ToInt32(stamped, 24));
    }

    [Fact]
    public void EncodeFileRefusesFileShorterThanFourBytes()
    {
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, new byte[] { 1, 2 });
        Assert.False(DoWork.EncodeFile(path));
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(path));
        File.Delete(path);
    }

    [Fact]
    public void FileMenagerStartsWithIconOneAndEmptyLists()
    {
        Assert.Equal(1, FileMenager.lastIconID);
        Assert.Empty(FileMenager.ItemExchange1);
        Assert.Empty(FileMenager.SourceExchange);
    }
}
