/*
 * These tests start the add-in on a host and check its command bars and captions, how it switches
 * and remembers the display language, and which items the license tier shows. They also check
 * which host application it detects and how the Settings dialog stores the chat options. The
 * chosen culture is kept through RegEdit between sessions, so tests set or restore it to keep
 * later hosts in English. Hosts are disposed in finally blocks, or mid-test when the test checks
 * what shutdown removes.
 */
using System.Globalization;
using System.Linq;
using AutoMacro.Properties;
using AutoMacro.Utils;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;

[Collection("Host")]
public class ConnectTests
{
    [Fact]
    public void Start_CreatesCaptionedControls_AndShutdownRemovesThem()
    {
        // The culture is set before Start because the captions are assigned while the host starts.
        RegEdit.SetCultureName("en-US");
        var host = HostFixture.Start();
        var connect = host.Connect;
        Assert.Equal(Resources._Procedure, connect._buttonProcedure.Caption);
        Assert.Equal(Resources.Procedure, connect._buttonProcedure.DescriptionText);
        // The localized word for Language is replaced first, so the check only covers the "(EN)"
        // suffix of the caption.
        Assert.Equal("Language(EN)", connect._popupLanguage.Caption.Replace(Resources.Language, "Language"));
        Assert.Contains(connect._buttonR_AI_Explain, host.Vbe.CommandBars["Code Window"].Controls.Cast<CommandBarControl>());
        // The bar count is taken before disposal so the test can show that shutdown removes bars.
        int nBars = host.Vbe.CommandBars.Count;

        host.Dispose();

        Assert.True(host.Vbe.CommandBars.Count < nBars);
        Assert.DoesNotContain(host.Vbe.CommandBars.Cast<CommandBar>(), b => b.Name.StartsWith("AutoMacro"));
        Assert.DoesNotContain(host.Vbe.CommandBars["Code Window"].Controls.Cast<CommandBarControl>(), c => c.Tag.StartsWith("AutoMacro."));
    }

    [Fact]
    public void FlagButton_SwitchesCaptions_StoresCulture_AndRestartKeepsIt()
    {
        RegEdit.SetCultureName("en-US");
        // The German count is read first because switching to German must raise it by exactly one.
        int nCount = RegEdit.GetCultureCount("de");
        var host = HostFixture.Start();
        try
        {
            host.Connect._buttonGerman.Execute();

            var de = new CultureInfo("de-DE");
            Assert.Equal(Resources.ResourceManager.GetString("_Procedure", de), host.Connect._buttonProcedure.Caption);
            Assert.NotEqual(Resources.ResourceManager.GetString("_Procedure", CultureInfo.InvariantCulture), host.Connect._buttonProcedure.Caption);
            Assert.Equal(AutoMacro.Enum_Language.German, host.Connect.Language);
            Assert.Equal("de-DE", RegEdit.GetCultureName());
            Assert.Equal(nCount + 1, RegEdit.GetCultureCount("de"));
        }
        finally
        {
            host.Dispose();
        }

        var again = HostFixture.Start();
        try
        {
            // A new host must start in German because the culture was stored by the previous
            // session.
            Assert.Equal(Resources.ResourceManager.GetString("_Procedure", new CultureInfo("de-DE")), again.Connect._buttonProcedure.Caption);
            // Switching back to English restores en-US for the tests that follow.
            again.Connect._buttonEnglish.Execute();
            Assert.Equal("en-US", RegEdit.GetCultureName());
        }
        finally
        {
            again.Dispose();
        }
    }

    [Fact]
    public void RefreshButtons_ForTierNothing_HidesEveryGatedItem()
    {
        var host = HostFixture.Start();
        try
        {
            var c = host.Connect;
            // Without a license the tier is Nothing. Activate, Help, Settings, Chat and AI
            // Generate stay visible, while the builders, submenus and extra toolbars are hidden.
            Assert.Equal(Tiers.Nothing, LicenseInfo.CurrentTier);
            Assert.True(c._buttonActivate.Visible);
            Assert.True(c._buttonHelp.Visible && c._buttonSetting.Visible && c._buttonChat.Visible && c._buttonR_AI_Generate.Visible);
            Assert.False(c._buttonProcedure.Visible || c._buttonLoops.Visible || c._buttonMessageBox.Visible || c._buttonArray.Visible);
            Assert.False(c._subMenuIfs.Visible || c._subMenuForsLoops.Visible || c._subMenuObjects.Visible || c._subMenuObjectsB.Visible);
            Assert.False(c._buttonComment.Visible || c._buttonRComment.Visible || c._menuUI.Visible);
            Assert.False(c._toolbar2_CodeLibraryBasic_Developer.Visible || c._toolbar5_CustomCode.Visible
                || c._toolbar6_ClipboardHistory.Visible || c._toolbar7_Loops.Visible || c._toolbar8_Github.Visible);
            Assert.False(c._subMenuChecks.Visible);
        }
        finally
        {
            host.Dispose();
        }
    }

    [Theory]
    [InlineData(ApplicationType.Word)]
    [InlineData(ApplicationType.Access)]
    [InlineData(ApplicationType.PowerPoint)]
    public void OutsideExcel_TheHostIsKnown_AndTheApplicationLibrariesAreShown(ApplicationType app)
    {
        // The application name is passed as text, and the connect object must map it back to the
        // same ApplicationType.
        var host = HostFixture.Start(app: app.ToString());
        try
        {
            Assert.Equal(app, host.Connect.MainAppType);
            // Outside Excel the Checks and Paragraph submenus must be shown.
            Assert.True(host.Connect._subMenuChecks.Visible && host.Connect._subMenuParagraph.Visible);
        }
        finally
        {
            host.Dispose();
        }
    }

    [Fact]
    public void Settings_StoreTheChatOptions_AndHideAMenuItem()
    {
        // The current chat dock and font size are saved here and written back in finally.
        string strDock = RegEdit.GetChatDock(), strFont = RegEdit.GetChatFontSize();
        var host = HostFixture.Start();
        try
        {
            Assert.True(host.Connect._toolbar3_CodeBuilders.Visible);
            HostFixture.WithDialogs(() => host.Connect._buttonSetting.Execute(), form =>
            {
                HostFixture.Find<ComboBox>(form, "cbxChatDock").SelectedItem = "left";
                HostFixture.Find<TextBox>(form, "txtChatFontSize").Text = "13";
                // The item is unticked by its SH_MenuItem value used as a list index, and pressing
                // OK must then hide the code-builders toolbar.
                HostFixture.Find<CheckedListBox>(form, "lstMenuItems").SetItemChecked((int)SH_MenuItem.Builders, false);
                HostFixture.Find<Button>(form, "btnOK").PerformClick();
            });

            Assert.Equal("left", RegEdit.GetChatDock());
            Assert.Equal("13", RegEdit.GetChatFontSize());
            Assert.False(host.Connect.GetMenuVisible(SH_MenuItem.Builders));
            Assert.False(host.Connect._toolbar3_CodeBuilders.Visible);
        }
        finally
        {
            RegEdit.SetChatDock(strDock);
            RegEdit.SetChatFontSize(strFont);
            host.Dispose();
        }
    }
}
