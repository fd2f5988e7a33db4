/*
 * Drives the sign-in and licence dialogs the way a user would, answering each modal form from a
 * callback and checking captions, texts, the stored sign-in values and the AI status held by
 * Connect. Dialogs and Describe reduce every message box a step raises to a "caption|text" string,
 * so an assert can compare whole dialog sequences. Forms that need no add-in are created and shown
 * on their own, without a host. The activation test clears the stored e-mail, password and save
 * flag both before and after it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoMacro.Forms;
using AutoMacro.Properties;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one after another, so hosts and registry values are not shared
/// between parallel tests.
/// </summary>
[Collection("Host")]
public class LicenceTests
{
    /// <summary>"caption|text" of a dialog; Mono's MessageBox keeps its text in msgbox_text.</summary>
    private static string Describe(Form f) =>
        f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);

    /// <summary>Runs action, closing and describing each modal dialog it opens, once each.</summary>
    private static List<string> Dialogs(Action action)
    {
        // The timer hands a still-open form over again every 100 ms; the list is keyed by form
        // instance, so each dialog is recorded once, in the order it first appeared.
        var seen = new List<Form>();
        HostFixture.WithDialogs(action, f => { if (!seen.Contains(f)) seen.Add(f); f.Close(); });
        return seen.Select(Describe).ToList();
    }

    private static void ClearSignIn()
    {
        // The key is opened writable; if it does not exist nothing is deleted, and DeleteValue
        // with false ignores missing values.
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegEdit.RegPathRoot, true))
        {
            foreach (string name in new[] { "Email", "Password", "SavePass" }) key?.DeleteValue(name, false);
        }
    }

    [Fact]
    public void Activate_SignsIn_NoLicence_TrialLinkPicksTier_AndIsRefused()
    {
        ClearSignIn();
        using var host = HostFixture.Start();
        var seen = new List<string>();
        string strError = null;
        try
        {
            HostFixture.WithDialogs(() => host.Connect._buttonActivate.Execute(), f =>
            {
                // Name plus description is the key here, so a dialog handed over again on a later
                // tick is not counted twice; the final count of 4 means four different dialogs.
                if (!seen.Contains(f.Name + Describe(f))) seen.Add(f.Name + Describe(f));
                if (f is FrmSignIn)
                {
                    // The first attempt uses an address without "@"; the form stays open and shows
                    // its error, which is captured before the address is corrected.
                    HostFixture.Find<TextBox>(f, "txtEmail").Text = "user.example.com";
                    HostFixture.Find<TextBox>(f, "txtPassword").Text = "secret";
                    HostFixture.Find<Button>(f, "btnSignIn").PerformClick();
                    if (f.Visible) strError = HostFixture.Find<Label>(f, "lblError").Text;
                    HostFixture.Find<TextBox>(f, "txtEmail").Text = "user@example.com";
                    HostFixture.Find<Button>(f, "btnSignIn").PerformClick();
                }
                else if (f is FrmSignInComplete_NoLicense) HostFixture.Find<Button>(f, "btnStartTrialLink").PerformClick();
                else if (f is FrmTrialBegOrDev)
                {
                    // The tier picked here must still be on the trial dialog after activation is
                    // refused.
                    HostFixture.Find<RadioButton>(f, "rdoDeveloper").Checked = true;
                    HostFixture.Find<Button>(f, "btnStartTrial").PerformClick();
                }
                else f.Close();
            });

            Assert.Equal("Please enter a valid e-mail address.", strError);
            Assert.Equal(4, seen.Count);
            Assert.StartsWith("FrmSignIn", seen[0]);
            Assert.StartsWith("FrmSignInComplete_NoLicense", seen[1]);
            Assert.StartsWith("FrmTrialBegOrDev", seen[2]);
            // The fourth dialog is the error box, whose text is the invalid-licence reason
            // followed by "LicenseCodeInvalid".
            Assert.EndsWith(Resources._Error + "|" + Resources.License_not_valid_Reason + "LicenseCodeInvalid", seen[3]);
            // After the refusal the chosen tier is kept, the status is NoSubCode, the corrected
            // e-mail is stored and the Activate button is still shown.
            Assert.Equal(Tiers.Developer, host.Connect.dlgTrialBegOrDev.trialTier);
            Assert.Equal(Status_AI.NoSubCode, host.Connect.Status_AI);
            Assert.Equal("user@example.com", RegEdit.GetEmail());
            Assert.True(host.Connect._buttonActivate.Visible);
        }
        finally
        {
            ClearSignIn();
        }
    }

    [Fact]
    public void AiGate_FailureDialog_TitleFollowsStatus()
    {
        using var host = HostFixture.Start();
        // Each status has its own title; for Other, a non-empty reason such as "beta" changes the
        // title as well.
        var cases = new (Status_AI status, string reason, string title)[]
        {
            (Status_AI.NotLoggedIn, "", "Account Required"), (Status_AI.TrialExpired, "", "Trial Expired"),
            (Status_AI.SubExpired, "", "Subscription Expired"), (Status_AI.NoSubCode, "", "Subscription Required"),
            (Status_AI.Other, "", "Error Validating Subscription"), (Status_AI.Other, "beta", "Beta Version"),
        };
        foreach (var c in cases)
        {
            // One host serves every case; only the status is changed between calls.
            host.Connect.Status_AI = c.status;
            string title = null;
            HostFixture.WithDialogs(() => host.Connect.ShowActFailed_SignIn(c.reason, true),
                f => { title = HostFixture.Find<Label>(f, "lblTitle").Text; f.Close(); });
            Assert.Equal(c.title, title);
        }
    }

    [Fact]
    public void Bonus_EmptyAndWrongCode_AreAnsweredAndUnlockNothing()
    {
        using var form = new FrmBonusActivation();
        form.Show();
        var box = HostFixture.Find<TextBox>(form, "txtUnlockCode");
        var dialogs = Dialogs(() =>
        {
            // A single space counts as empty: the prompt has no caption. A wrong code gets the
            // Invalid_Code box, and the form stays open and locked.
            box.Text = " ";
            HostFixture.Find<Button>(form, "btnUnlock").PerformClick();
            box.Text = "not-the-code";
            HostFixture.Find<Button>(form, "btnUnlock").PerformClick();
        });
        Assert.Equal(new[] { "|" + Resources.Please_input_the_code_to_unloc, Resources.Invalid_Code0 + "|" + Resources.Invalid_Code }, dialogs);
        Assert.False(form.bBonusUnlocked);
        Assert.False(form.IsDisposed);
    }

    [Fact]
    public void MachineCode_IsCopied_AndShown()
    {
        // A known value is placed first so the poll below can tell when the code has arrived.
        Clipboard.SetText("-");
        using var form = new FrmGenCopy();
        form.Show();
        var dialogs = Dialogs(() => HostFixture.Find<Button>(form, "btnGenAndCopy").PerformClick());
        string strCode = LicService.GetMachineCode();
        // Five groups of four upper-case hex digits joined by hyphens, for example
        // "0123-4567-89AB-CDEF-0000".
        Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){4}$", strCode);
        Assert.StartsWith(Resources.Send_machine_code + "|" + Resources.Code_copied_to_the_clipboard, Assert.Single(dialogs));
        Assert.Contains(Resources.Your_Machine_Code + strCode + "\n", dialogs[0]);
        // Waits up to 20 × 100 ms for the clipboard to hold the code before the last check.
        for (int i = 0; i < 20 && Clipboard.GetText() != strCode; i++) System.Threading.Thread.Sleep(100);
        Assert.Equal(strCode, Clipboard.GetText());
    }

    [Fact]
    public void EachDialog_DragsByItsBody_AndClosesWithItsCloseButton()
    {
        var success = new FrmActivationSuccess();
        // ShowActSuccess sets up and shows this form; the others are shown directly below.
        success.ShowActSuccess(Status.Blank, Status.Blank, DateTime.MinValue, DateTime.MinValue);
        var forms = new Form[] { new FrmSignInComplete_NoLicense(), new FrmActivationFailed_Login(), new FrmBonusActivation(), new FrmGenCopy(), new FrmGettingStarted() };
        foreach (Form f in forms) f.Show();
        foreach (Form f in forms.Append(success))
        {
            // The drag area is picLogo where a form has one, otherwise pictureBox1; Find throws if
            // neither exists.
            Control body = f.Controls.Find("picLogo", true).FirstOrDefault() ?? HostFixture.Find<Control>(f, "pictureBox1");
            // The protected handlers are called by reflection: a left press at (5, 5) on the body,
            // then a click on closeButton1, after which the form must be disposed.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(body, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(HostFixture.Find<CloseButton>(f, "closeButton1"), new object[] { EventArgs.Empty });
            Assert.True(f.IsDisposed, f.Name);
        }
    }
}
