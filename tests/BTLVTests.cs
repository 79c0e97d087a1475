/*
 * xUnit facts pin the wire format: a two-character space-padded tag, a three-digit length, then
 * the value; null values are dropped and nesting adds dashes.
 */
using System;
using Beldeno.PcPosLibrary;
using Xunit;

public class BTLVTests
{
    [Fact]
    public void AddEntryBuildsWireStringAndSkipsNull()
    {
        BTLV b = new BTLV();
        b.AddEntry("7", "abc");
        b.AddEntry("9", null);
        b.AddEntry("12", "hello");
        // "7" pads to " 7", "abc" gets length 003, and the null entry adds nothing.
        Assert.Equal(" 7003abc12005hello", b.ToString());
    }

    [Fact]
    public void OpenReadsFieldsAndZeroLength()
    {
        BTLV b = new BTLV().Open(" 7003abc12000");
        Assert.Equal(2, b.children.Count);
        // Open keeps the padding space in the tag.
        Assert.Equal(" 7", b.children[0].Tag);
        Assert.Equal("abc", b.children[0].Value);
        Assert.Equal("12", b.children[1].Tag);
        Assert.Equal("", b.children[1].Value);
    }

    [Fact]
    public void OpenThrowsOnTruncatedMessage()
    {
        // Declared length 5 runs past the three remaining characters.
        Assert.Throws<ArgumentOutOfRangeException>(() => new BTLV().Open(" 7005abc"));
    }

    [Fact]
    public void PrintAddsDashesPerLevel()
    {
        BTLV b = new BTLV().Open("01003abc");
        b.children.Add(new BTLV().Open("02003xyz"));
        // Root children print with two dashes and the nested node's children with four.
        Assert.Equal("--TAG: [01] Value: [abc]\r\n----TAG: [02] Value: [xyz]\r\n\r\n", b.Print(""));
    }
}
