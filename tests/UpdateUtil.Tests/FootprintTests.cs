using System;
using System.IO;
using UpdateUtil;
using Xunit;

public class FootprintTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "fp" + Guid.NewGuid().ToString("N"));
    private readonly string path;

    public FootprintTests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "maps"));
        path = Path.Combine(dir, "fprint.ebf");
        File.WriteAllText(path, "; footprint\n[DEV1]\nmappath=.\\maps\nmodel=M1\napp=OldApp\nversion= 1.0 \nplatform=wince\nCustomer=acme\n; user=ghost\n[dev2]\nUSER=joe\nmodel=M2\nplatform=beos\n");
        File.WriteAllText(Path.Combine(dir, "maps", "uu_info.dat"), "NewApp");
        File.WriteAllText(Path.Combine(dir, "content.info"), "123");
        File.WriteAllText(Path.Combine(dir, "content.lic"), "-aa");
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    [Fact]
    public void LoadsEachSection()
    {
        Footprint[] fps = Footprint.LoadFootprintFile(path);
        Assert.Equal(2, fps.Length);

        Assert.True(fps[0].IsCustom);
        Assert.Equal("NewApp", fps[0]["app"]);
        Assert.Equal(dir + "\\\\maps\\", fps[0].MapFolder);
        Assert.Equal("M1 - NewApp 1.0 DEV1", fps[0].Description);
        Assert.Equal(2, fps[0].Platform);
        Assert.Equal("123", fps[0]["mlm"]);
        Assert.Equal("lang=&Customer=acme&ref=&manufacturer=&model=M1&activated=&protocol=&map_version=&lang_version=&cityGuide_version=&speedCam_version=&voice_ver=&tts_version=&resolution=&dpi=&icon=&3daccel=", fps[0].ToUrlParams());

        Assert.False(fps[1].IsCustom);
        Assert.Equal(dir + "\\\\", fps[1].MapFolder);
        Assert.Equal("M2 -   dev2 / joe", fps[1].Description);
        Assert.Equal(0, fps[1].Platform);

        Assert.Null(Footprint.LoadFootprintFile("fprint.ebf"));
        Assert.Empty(Footprint.LoadFootprintFile(Path.Combine(dir, "missing.ebf")));
    }

    [Fact]
    public void ChangeMlmWritesAndMergesLicences()
    {
        Footprint fp = Footprint.LoadFootprintFile(path)[0];
        Assert.True(fp.ChangeMlm(path, "456", "AA-BB"));
        Assert.True(fp.ChangeMlm(path, "", "CC"));
        Assert.Equal("456", File.ReadAllText(Path.Combine(dir, "content.info")));
        Assert.Equal("-aa-bb", File.ReadAllText(Path.Combine(dir, "content.lic")));
        Assert.Equal("456", fp["mlm"]);
        Assert.Equal("-aa-bb", fp["lic"]);

        string log = Path.Combine(Path.GetTempPath(), "UpdateUtil.log");
        long before = File.Exists(log) ? new FileInfo(log).Length : 0;
        Assert.False(fp.ChangeMlm(Path.Combine(dir, "none", "fprint.ebf"), "789", "DD"));
        Assert.True(new FileInfo(log).Length > before);
        Assert.Equal("456", fp["mlm"]);
    }
}
