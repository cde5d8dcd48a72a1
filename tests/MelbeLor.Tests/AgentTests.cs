/*
 * Checks the agent through the shared AgentFixture: the web app's card-status answer, the status
 * text from AppViewModel, the portal command reaching the desktop URL opener, and how AppSettings
 * fills its ERP list from compressed ErpListData or keeps bound entries when that data does not
 * decode.
 */
using MelbeLor.Enums;
using MelbeLor.Helpers;
using MelbeLor.ViewModels;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelbeLor.Tests;

[Collection("agent")]
public class AgentTests(AgentFixture agent)
{
    /// <summary>
    /// Made by npm lz-string 1.5.0: compressToEncodedURIComponent of a two-ERP JSON list.
    /// </summary>
    private const string ErpListData = "NobwRAogTgDgKgTxgUzALgEwBowGVlQBuAlgMbICqUANumABYAujMaA9GwIwYDsAdAAZBfTmgCsAgBwCwOAGLEoAWwDCAewAmqNGAEDOssOqUwAhgDsEAOVNLtYAILnTGtdQCuAAgDigRkANpp4OfIB6gHxgAL5Y4NDwSNoAnPKKqpr2ehiGxmaWNnZ0EADmyEFKAEam1KYAVpEAukA";

    [Fact]
    public async Task WebApp_AnswersCardStatus_AndTrayStatusShowsVersionAndPort()
    {
        var body = JObject.Parse(await agent.Client.GetStringAsync("/api/sign/card-status"));

        Assert.Equal("Kart kilidi boşta.", (string?)body["description"]);
        // Port 8765 is the AgentPort that TestEnv.InitializeSettings always sets. The fixture's
        // app listens on a port the OS picks, so the text reflects the setting, not the socket.
        Assert.Equal($"Agent v{AppVersion.Current}: Çalışıyor (port 8765)", new AppViewModel().StatusText);
    }

    [Fact]
    public async Task OpenPortalCommand_HandsThePortalToTheUrlOpener()
    {
        // The fake opener must be on PATH before the command runs, or a real xdg-open would get
        // the URL and the log would stay empty.
        var opened = TestEnv.FakeUrlOpener();

        new AppViewModel().OpenPortalCommand.Execute(null);

        Assert.Equal("https://app.agent-portal.example", await TestEnv.WaitForOpened(opened));
    }

    [Fact]
    public void Initialize_FillsErpsFromCompressedErpListData()
    {
        TestEnv.InitializeSettings(("Settings:ErpListData", ErpListData));

        var erps = AppSettings.Instance.Settings.Erps;
        Assert.Equal(2, erps.Count);
        Assert.Equal(ErpTypes.LogoRest, erps[0].ErpType);
        Assert.Equal("Anadolu Gıda A.Ş.", erps[0].CompanyName);
        Assert.Equal("002", erps[1].FirmCode);
    }

    [Fact]
    public void Initialize_KeepsBoundErps_WhenErpListDataDoesNotDecode()
    {
        // The value cannot be decoded, so the ERP bound from Settings:Erps:0 is the only entry
        // left and the test expects just that one.
        TestEnv.InitializeSettings(("Settings:ErpListData", "not*lz#data"), ("Settings:Erps:0:FirmCode", "009"));

        Assert.Equal("009", Assert.Single(AppSettings.Instance.Settings.Erps).FirmCode);
    }
}
