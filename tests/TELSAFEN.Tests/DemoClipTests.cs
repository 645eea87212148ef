/*
 * Checks the demo clips through the MCI command strings that the form sends. A gesture's clip
 * repeats, and selecting another gesture pauses and hides it first. A group plays its clips in
 * turn on each successful notify, except the notify that answers a pause. Losing the focus pauses
 * the clip and regaining it plays it again. After a resume from sleep, the device is reopened
 * before the next play. Each test takes a mark of the command count so that only later commands
 * are compared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TELSAFEN.Tests
{
    public class DemoClipTests
    {
        [Fact]
        public void GestureClipRepeatsAndTheNextOneStopsIt()
        {
            Ui.Settings();
            MainForm form = Ui.Open();
            // Load opens each clip once, and the open command carries the form's handle as the
            // parent.
            Ui.InOrder(Ui.Commands(), "open zoom.mp4 type mpegvideo alias zoom.mp4 style child parent " + form.Handle);
            int mark = Ui.Commands().Length;
            Ui.Select(form, "zoom");
            Ui.Select(form, "rotate");
            // The old clip is paused and hidden before the new one plays, so two clips never show
            // at once.
            Ui.InOrder(Ui.Commands(mark), "play zoom.mp4 repeat", "pause zoom.mp4", "window zoom.mp4 state hide", "play rotate.mp4 repeat");
            form.Close();
            // FormClosed closes every clip, including the one still playing.
            Assert.Contains("Close rotate.mp4", Ui.Commands(mark));
        }

        [Fact]
        public void GroupPlaysItsClipsOneAfterAnother()
        {
            Ui.Settings();
            MainForm form = Ui.Open();
            int mark = Ui.Commands().Length;
            Ui.Select(form, "list1F");
            // Ends the first clip: WndProc moves groupClip from 0 to (0 + 1) % 3 = 1, so
            // select.mp4 plays next.
            Ui.Notify(form);
            Ui.InOrder(Ui.Commands(mark), "play activate.mp4 notify", "play select.mp4 notify");

            // The notify that answers a pause does not move on; the resume plays the same clip on.
            form.isVideoActive = false;
            Ui.Pump(() => Ui.Commands(mark).Contains("pause select.mp4 notify"));
            // mciPause is set at this point, so WndProc passes this notify over instead of moving
            // on.
            Ui.Notify(form);
            form.isVideoActive = true;
            Ui.Pump(() => Ui.Commands(mark).Count(c => c == "play select.mp4 notify") == 2);
            Ui.InOrder(Ui.Commands(mark), "pause select.mp4 notify", "play select.mp4 notify");
            // drag.mp4 is index 2; it would play only if the pause's notify had been taken as a
            // clip end.
            Assert.DoesNotContain("play drag.mp4 notify", Ui.Commands(mark));
            form.Close();
        }

        [Fact]
        public void ClipPausesWhileAnotherWindowHasTheFocus()
        {
            Ui.Settings();
            MainForm form = Ui.Open();
            Form other = new Form();
            Ui.Select(form, "scroll");
            int mark = Ui.Commands().Length;
            other.Show();
            other.Activate();
            // Deactivate clears isVideoActive, and the pause follows, so the loop pumps messages
            // until it shows up.
            Ui.Pump(() => Ui.Commands(mark).Contains("pause scroll.mp4 notify"));
            form.Activate();
            Ui.Pump(() => Ui.Commands(mark).Contains("play scroll.mp4 repeat"));
            Ui.InOrder(Ui.Commands(mark), "pause scroll.mp4 notify", "play scroll.mp4 repeat");
            other.Close();
            form.Close();
        }

        [Fact]
        public void PlayAfterSleepReopensTheDevice()
        {
            Ui.Settings();
            MainForm form = Ui.Open();
            Ui.Select(form, "zoom");
            int mark = Ui.Commands().Length;
            form.isS3Resume = true;
            Ui.Select(form, "rotate");
            // The clip that was playing is closed and reopened into PanelPlayer and sized to the
            // panel's 286 by 349, all before the next clip plays.
            Ui.InOrder(Ui.Commands(mark), "Close zoom.mp4", "open zoom.mp4 type mpegvideo alias zoom.mp4 style child parent " + Ui.Find<Panel>(form, "PanelPlayer").Handle,
                "put zoom.mp4 window at 0 0 286 349", "play rotate.mp4 repeat");
            // The flag is cleared once the reopen is done, so later plays skip it.
            Assert.False(form.isS3Resume);
            form.Close();
        }
    }
}
