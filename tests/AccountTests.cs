/*
 * Tests that drive the account, options, main and download windows on the shared UI thread from
 * Kit. They find private controls by field name and raise their click events. The modal account
 * window is filled in by a timer that runs inside its loop. The saved accounts are then checked
 * after a restart or read straight from the registry. SettingsContainer's Login and Password are
 * static, so the tests clear them to start and end with no login.
 */
using System.Linq;
using System.Windows.Forms;
using gui;
using gui.Model;
using RegistryLib;
using Xunit;

namespace tests
{
    /// <summary>
    /// Accounts, the checked account and the output folder, kept in the registry.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// Clicking _addLabel opens AccountForm modally, so Click returns only after that window
        /// closes. The timer's ticks run inside the modal loop: they type the login and password
        /// and click OK, which lets Click return.
        /// </summary>
        private static void addAccount(SettingsForm options, string login, string password)
        {
            // The account window is modal: a timer fills it in from inside its loop.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                AccountForm form = Application.OpenForms.OfType<AccountForm>().FirstOrDefault();
                // Before the account window is shown, the tick returns and the timer tries again
                // 50 ms later.
                if (form == null || !form.Visible)
                    return;
                // The timer stops before the fields are filled, so a tick that falls during OK's
                // handling can't fill or click a second time.
                timer.Stop();
                Kit.Field<TextBox>(form, "_loginTextBox").Text = login;
                Kit.Field<TextBox>(form, "_passwordTextBox").Text = password;
                Kit.Click(Kit.Field<PictureBox>(form, "_okButton"));
            };
            timer.Start();
            Kit.Click(Kit.Field<Label>(options, "_addLabel"));
            timer.Dispose();
        }

        [Fact]
        public void TheCheckedAccountOfTheOptionsWindowHoldsAfterARestart()
        {
            Kit.OnUi(delegate
            {
                SettingsForm options = new SettingsForm();
                options.Show();
                addAccount(options, "first", "one");
                addAccount(options, "second", "two");
                // The first account is checked and then deleted. The second is checked and saved
                // with OK, so only one checked account is left to persist.
                Kit.Field<CheckBox>(options, "_firstBox").Checked = true;
                Kit.Click(Kit.Field<Label>(options, "_deleteLabel"));
                Kit.Field<CheckBox>(options, "_secondBox").Checked = true;
                Kit.Click(Kit.Field<PictureBox>(options, "_okPictureBox"));

                // With both fields cleared, the next assertions can only pass if the MainForm
                // constructor loads the checked account from the registry again.
                SettingsContainer.Login = null;
                SettingsContainer.Password = null;
                new MainForm();
                Assert.Equal("second", SettingsContainer.Login);
                Assert.Equal("two", SettingsContainer.Password);
                // After the first account was deleted, the remaining account is expected to move
                // up into the first box and to stay checked.
                CheckBox kept = Kit.Field<CheckBox>(new SettingsForm(), "_firstBox");
                Assert.Equal("second", kept.Text);
                Assert.True(kept.Checked);
            });
            // The static login is cleared so that later tests don't start with this account.
            SettingsContainer.Login = null;
            SettingsContainer.Password = null;
        }

        [Fact]
        public void TheAccountWindowSavedUntypedHandsOnNoAccount()
        {
            Kit.OnUi(delegate
            {
                AccountForm form = new AccountForm();
                bool received = false;
                form.DataReceived += delegate { received = true; };
                form.Show();
                // The refusal is a modal message box: a timer closes it from inside its loop.
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // Any open form other than the account window is taken to be the refusal
                    // message box.
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (message == null)
                        return;
                    timer.Stop();
                    message.Close();
                };
                timer.Start();
                // OK is clicked with the login and password left empty, and DataReceived must not
                // be raised for that.
                Kit.Click(Kit.Field<PictureBox>(form, "_okButton"));
                timer.Dispose();

                Assert.False(received);
            });
        }

        /// <summary>
        /// The registry layout is: slot names "1" to "3" hold logins, each login name holds its
        /// password, and "Checked" holds the slot. Slot 2 with a password gives "second". "None"
        /// gives no login, and so does an empty password. Slot 3's login "NotUsed" has no password
        /// value, so it gives none too.
        /// </summary>
        [Theory]
        [InlineData("2", "two", "second")]
        [InlineData("None", "two", null)]
        [InlineData("2", "", null)]
        [InlineData("3", "two", null)]
        public void OnlyTheCheckedUsedSlotWithAPasswordSetsTheLogin(string checkedSlot, string password, string login)
        {
            Kit.OnUi(delegate
            {
                string path = Common.REGISTRY_PATH_ACCOUNTS;
                // The suffix keeps these values apart from the accounts that the other tests save.
                // All six values are rewritten for each case, so no case depends on an earlier
                // one.
                Common.REGISTRY_PATH_ACCOUNTS = path + "Rule";
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_ACCOUNTS, "1", "first", RegistryProcessor.RegistryParts.CURRENT_USER);
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_ACCOUNTS, "2", "second", RegistryProcessor.RegistryParts.CURRENT_USER);
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_ACCOUNTS, "3", "NotUsed", RegistryProcessor.RegistryParts.CURRENT_USER);
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_ACCOUNTS, "first", "one", RegistryProcessor.RegistryParts.CURRENT_USER);
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_ACCOUNTS, "second", password, RegistryProcessor.RegistryParts.CURRENT_USER);
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_ACCOUNTS, "Checked", checkedSlot, RegistryProcessor.RegistryParts.CURRENT_USER);
                SettingsContainer.Login = null;
                try
                {
                    AccountManager.FillGlobalSettings();
                    Assert.Equal(login, SettingsContainer.Login);
                }
                finally
                {
                    // The path is put back in finally, so a failed assertion can't leave the
                    // accounts path pointing at the rule key.
                    Common.REGISTRY_PATH_ACCOUNTS = path;
                    SettingsContainer.Login = null;
                    SettingsContainer.Password = null;
                }
            });
        }

        [Fact]
        public void TheDownloadWindowOffersTheFolderOfTheLastDownload()
        {
            Kit.OnUi(delegate
            {
                string dir = Kit.Folder();
                Kit.Media(dir, "clip.flv", 1000);
                string page = Kit.Page(dir, Kit.PAGE);
                DownloadForm window = DownloadForm.Instance(Kit.Parse(page).Item1);
                // After a download into dir\saved.flv, the next window for the same page is
                // expected to offer the same folder with the media title as the file name:
                // dir\Clip.flv.
                Kit.Field<TextBox>(window, "_pathBox").Text = dir + "\\saved.flv";
                Kit.Click(Kit.Field<PictureBox>(window, "_downloadButton"));

                DownloadForm next = DownloadForm.Instance(Kit.Parse(page).Item1);
                Assert.Equal(dir + "\\Clip.flv", Kit.Field<TextBox>(next, "_pathBox").Text);
            });
        }
    }
}
