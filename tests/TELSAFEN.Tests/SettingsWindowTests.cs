/*
 * Checks the settings window's texts, help and stored settings. Texts come from the language
 * resource for the UI culture, and the English one is the fallback. The help label follows the
 * selected tab and gesture. Settings go through the registry key with Apply, Cancel, All Default
 * and OK. The last test checks Common's language-file choice per culture and its file-name cut.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using TELSAFEN.Language;
using TELSAFEN.Library;
using Xunit;

namespace TELSAFEN.Tests
{
    public class SettingsWindowTests
    {
        [Fact]
        public void TextsComeFromTheDisplayLanguage()
        {
            Ui.Settings();
            MainForm form = Ui.Open("th-TH");
            // th-TH picks the Thai resource, for the title, the tagged controls and the tree nodes
            // alike.
            Assert.Equal(Lang_Thai.main_title_text, form.Text);
            Assert.Equal(Lang_Thai.page_gesture_text, Ui.Find<TabPage>(form, "tabPageGesture").Text);
            Assert.Equal(Lang_Thai.btn_ok_text, Ui.Find<Button>(form, "btnOK").Text);
            TreeView tree = Ui.Find<TreeView>(form, "treeViewGesture");
            // The fourth group is added only on Windows 8 or later.
            Assert.Equal((bool)Common.WIN8Version ? 4 : 3, tree.Nodes.Count);
            Assert.Equal(Lang_Thai.check_scroll_text, Ui.Node(form, "scroll").Text);
            form.Close();
            form = Ui.Open("ja-JP");
            // The test expects the English texts here, because MainForm falls back to Lang when
            // the chosen resource is not in the assembly.
            Assert.Equal(Lang.main_title_text, form.Text);
            Assert.Equal(Lang.page_gesture_text, Ui.Find<TabPage>(form, "tabPageGesture").Text);
            Assert.Equal(Lang.btn_ok_text, Ui.Find<Button>(form, "btnOK").Text);
            form.Close();
        }

        [Fact]
        public void HelpFollowsTheSelection()
        {
            Ui.Settings();
            MainForm form = Ui.Open();
            Label help = Ui.Find<Label>(form, "labelHelp");
            TabControl tabs = Ui.Find<TabControl>(form, "tabControl");
            Ui.Select(form, "zoom");
            Assert.Equal(Lang.help_zoom_text, help.Text);
            // Index 3 is the smart tab; with customize not chosen, ShowHelp shows help_smart_text.
            tabs.SelectedIndex = 3;
            Assert.Equal(Lang.help_smart_text, help.Text);
            // Setting_Changed calls ShowHelp when the sender is radioCustomize, so the help
            // changes at once.
            Ui.Find<RadioButton>(form, "radioCustomize").Checked = true;
            Assert.Equal(Lang.help_customize_text, help.Text);
            form.Close();
        }

        [Fact]
        public void SettingsRoundTripThroughTheKey()
        {
            // Seeds the key with zoom at 0 and smartmode at 2.
            Ui.Settings("zoom", 0, "smartmode", 2);
            MainForm form = Ui.Open();
            Button apply = Ui.Find<Button>(form, "btnApply");
            Assert.False(Ui.Node(form, "zoom").Checked);
            // scroll is missing from the key, so it reads as its default of 1.
            Assert.True(Ui.Node(form, "scroll").Checked);
            // smartmode 2 picks index 2 of SmartModes, which is radioInsensitive.
            Assert.True(Ui.Find<RadioButton>(form, "radioInsensitive").Checked);
            // Load clears InitStatus while it fills the controls, so filling them does not enable
            // Apply.
            Assert.False(apply.Enabled);

            // Clearing a group clears its gestures; Apply writes them.
            Ui.Node(form, "list3F").Checked = false;
            Assert.False(Ui.Node(form, "returndesk").Checked);
            Assert.True(apply.Enabled);
            apply.PerformClick();
            // applist belongs to list3F, so it was cleared along with the group.
            Assert.Equal(0, Ui.Setting("applist"));
            Assert.Equal(1, Ui.Setting("scroll"));
            // SaveSettings disables Apply after it writes.
            Assert.False(apply.Enabled);

            Ui.Find<CheckBox>(form, "checkMouse").Checked = false;
            Ui.Find<Button>(form, "btnCancel").PerformClick();
            Assert.True(form.IsDisposed);
            // Cancel closes without saving, so mouse keeps the 1 that Apply wrote.
            Assert.Equal(1, Ui.Setting("mouse"));

            form = Ui.Open();
            // switchwnd was saved as 0 by the earlier Apply.
            Assert.False(Ui.Node(form, "switchwnd").Checked);
            // ShowSettings(null) gives every default: each gesture 1 and smartmode index 0. OK
            // then saves these defaults and closes.
            Ui.Find<Button>(form, "btnAllDefault").PerformClick();
            Ui.Find<Button>(form, "btnOK").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(1, Ui.Setting("zoom"));
            Assert.Equal(1, Ui.Setting("switchwnd"));
            Assert.Equal(0, Ui.Setting("smartmode"));
        }

        [Fact]
        public void LanguageFileAndFileNameRules()
        {
            // The loop changes the thread's UI culture, so the culture is saved here and set back
            // at the end.
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            string[][] cases =
            {
                new[] { "zh-CN", "TELSAFEN.Language.Lang_Simplify" },
                new[] { "zh-TW", "TELSAFEN.Language.Lang_Traditional" },
                new[] { "pt-BR", "TELSAFEN.Language.Lang_Port-Brazil" },
                new[] { "pt-PT", "TELSAFEN.Language.Lang_Port-Portugal" },
                new[] { "es-AR", "TELSAFEN.Language.Lang_Spanish" },
                new[] { "sr-Latn-RS", "TELSAFEN.Language.Lang_Serbian" },
                new[] { "en-US", "TELSAFEN.Language.Lang" },
            };
            foreach (string[] c in cases)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(c[0]);
                Assert.Equal(c[1], new Common().mf_ParserLangFile());
            }
            Thread.CurrentThread.CurrentUICulture = before;

            Assert.Equal("a.mp4", new Common().mf_GetFileNameOnly("C:\\Video\\a.mp4"));
            Assert.Equal("a.mp4", new Common().mf_GetFileNameOnly("a.mp4"));
            // A path that ends in a backslash has an empty file name.
            Assert.Equal("", new Common().mf_GetFileNameOnly("C:\\Video\\"));
        }
    }
}
