/*
 * Checks that the binary formats round-trip: ByteBuffer, scene terrain, resource path and depend
 * tables and addon pack lists. Each encoded object is decoded into a fresh one and compared with
 * the source. Further cases pin down the dependency pruning, the pack version rule, file type
 * lookup by extension and size and speed formatting.
 */
using System.Collections.Generic;
using Framework;
using GalmeVia;
using ResUpdate;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void ByteBufferReadsBackWhatWasWritten()
    {
        ByteBuffer writer = new ByteBuffer();
        writer.WriteByte(7);
        writer.WriteInt(-5);
        writer.WriteShort(300);
        writer.WriteLong(1L << 40);
        writer.WriteBoolean(true);
        writer.WriteFloat(1.5f);
        writer.WriteDouble(-2.25);
        writer.WriteString("名字");
        // A 256-character string throws OverflowException, and the later reads still line up, so
        // the failed write adds nothing to the buffer.
        Assert.Throws<System.OverflowException>(() => writer.WriteString(new string('a', 256)));
        writer.WriteBytes(new byte[] { 1, 2, 3 });
        byte[] bytes = writer.ToBytes();
        // Floats are stored in the reversed byte order: 1.5f is 00 00 C0 3F little-endian.
        Assert.Equal(new byte[] { 0x3F, 0xC0, 0, 0 }, bytes[16..20]);

        ByteBuffer reader = new ByteBuffer(bytes);
        Assert.Equal(7, reader.ReadByte());
        Assert.Equal(-5, reader.ReadInt());
        Assert.Equal(300, reader.ReadShort());
        Assert.Equal(1L << 40, reader.ReadLong());
        Assert.True(reader.ReadBoolean());
        Assert.Equal(1.5f, reader.ReadFloat());
        Assert.Equal(-2.25, reader.ReadDouble());
        Assert.Equal("名字", reader.ReadString());
        Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadBytes());
        // Every byte written has been read back, so nothing is left over.
        Assert.Empty(reader.ReadEndBytes());
    }

    [Fact]
    public void SceneTerrainDataRoundTripsAndReadsCells()
    {
        int[] grids = { -1, 0, 1, -1, 0, 1 };
        // Center (5,5) and size (10,20) give the bounds x 0 to 10 and y -5 to 15 checked below;
        // the grid is 3 wide and 2 high with cell size 4.
        SceneTerrainData data = new SceneTerrainData(new Bounds { center = new Vector3(5, 5, 0), size = new Vector3(10, 20, 0) }, 3, 2, 4, grids);
        SceneTerrainData copy = new SceneTerrainData();
        copy.Decode(data.Encode());

        Assert.Equal((0f, -5f, 10f, 15f), (copy.minX, copy.minY, copy.maxX, copy.maxY));
        Assert.Equal((3, 2, 4), (copy.width, copy.height, copy.gridSize));
        // Cells are read row by row: (2,0) is grids[0*3+2] = 1 and (0,1) is grids[1*3+0] = -1.
        Assert.Equal(1, copy.GetGrid(2, 0));
        Assert.Equal(-1, copy.GetGrid(0, 1));
    }

    [Fact]
    public void IndexDataRoundTripsEveryEntry()
    {
        ResPathData paths = new ResPathData();
        paths.AddBundleName("ui/a.prefab", "ui.ab");
        paths.AddBundleName("ui/b.txt", "text.ab");
        ResPathData paths2 = new ResPathData();
        paths2.Decode(paths.Encode());
        Assert.Equal(paths.GetAllDatas(), paths2.GetAllDatas());

        ResDependData depends = new ResDependData();
        depends.AddDepend("ui.ab", new List<string> { "common.ab", "font.ab" });
        ResDependData depends2 = new ResDependData();
        depends2.Decode(depends.Encode());
        // Depends keep the order in which they were added.
        Assert.Equal(new[] { "common.ab", "font.ab" }, depends2.GetDepends("ui.ab"));

        AddonPackData packs = new AddonPackData();
        packs.AddPack("chess", "12");
        packs.AddPack("cards", "");
        AddonPackData packs2 = new AddonPackData();
        packs2.Decode(packs.Encode());
        Assert.Equal(packs.GetAllPackData(), packs2.GetAllPackData());

        BuildInAddonData buildIn = new BuildInAddonData();
        buildIn.AddResPath("chess", "Addon/chess/a.ab");
        buildIn.AddResPath("chess", "Addon/chess/b.ab");
        BuildInAddonData buildIn2 = new BuildInAddonData();
        buildIn2.Decode(buildIn.Encode());
        Assert.Equal(new[] { "Addon/chess/a.ab", "Addon/chess/b.ab" }, buildIn2.GetListResPath("chess"));
    }

    [Fact]
    public void RedundantDependsAndPackVersionRules()
    {
        ResDependData depends = new ResDependData();
        depends.AddDepend("a.ab", new List<string> { "b.ab", "c.ab" });
        depends.AddDepend("b.ab", "c.ab");
        // c.ab is reached through b.ab, so it is pruned from a.ab's direct list while b.ab keeps
        // it.
        depends.RemoveRedundantDepends();
        Assert.Equal(new[] { "b.ab" }, depends.GetDepends("a.ab"));
        Assert.Equal(new[] { "c.ab" }, depends.GetDepends("b.ab"));

        AddonPackData packs = new AddonPackData();
        packs.AddPack("old", "201801011");
        packs.AddPack("new", "12");
        // An unknown pack is never contained, and an empty version matches any stored one; against
        // "12", asking for "10" passes and "13" fails.
        Assert.False(packs.ContainsPack("none", ""));
        Assert.True(packs.ContainsPack("new", ""));
        Assert.True(packs.ContainsPack("old", "30"));
        Assert.False(packs.ContainsPack("new", "201801011"));
        Assert.True(packs.ContainsPack("new", "10"));
        Assert.False(packs.ContainsPack("new", "13"));
    }

    [Fact]
    public void FileTypesAndDownloadStrings()
    {
        Assert.Equal(ResType.Prefab, ResTypeUtil.GetFileResType("ui/a.prefab"));
        Assert.Equal(ResType.AudioClip, ResTypeUtil.GetFileResType("a.wav"));
        // An unknown extension falls back to Text, and so does "a.PNG".
        Assert.Equal(ResType.Text, ResTypeUtil.GetFileResType("a.unknown"));
        Assert.Equal(ResType.Text, ResTypeUtil.GetFileResType("a.PNG"));

        Assert.Equal("512B", DownloadSizeUtil.GetSizeFormatString(512));
        // 1536 is 1.5 x 1024, giving "1.5KB", and 2621440 is 2.5 x 1048576, giving "2.5MB"; speed
        // strings drop the fraction, so 1536 a second shows as "2KB/S".
        Assert.Equal("1.5KB", DownloadSizeUtil.GetSizeFormatString(1536));
        Assert.Equal("2.5MB", DownloadSizeUtil.GetSizeFormatString(2621440));
        Assert.Equal("2KB/S", DownloadSizeUtil.GetSpeedFormatString(1536));
        Assert.Equal("3MB/S", DownloadSizeUtil.GetSpeedFormatString(3 * 1048576));
    }
}
