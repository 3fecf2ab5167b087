/*
 * Drives skinned GalraRo controls the way input would, by calling their protected input handlers
 * through reflection on the single UI thread that Ui.Run provides, and checks the events they
 * raise and the state they report. Each test creates its control inside Ui.Run and hosts it in a
 * throwaway shown form through Shown. It then subscribes to the control's events and sends it key,
 * mouse or click input. Button clicks are posted, so Press pumps messages before any assertion
 * reads the outcome. Where a test sets state through a setter, it checks both the state and that
 * no event fired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace Tests
{
    // The GalraRo controls ClientInterface, DialogInterface and ValroZo build their screens from, driven as a
    // user would.
    public class GalraRoControlsTests
    {
        // Calls a protected On* method of a control, as its window would on input.
        static void Raise(Control c, string sMethod, EventArgs e)
        {
            // The handler is looked up by name and by the exact runtime type of e, so a
            // KeyEventArgs selects the overload taking KeyEventArgs. NonPublic is needed because
            // the On* handlers are protected. With no match, GetMethod returns null, and the null
            // call fails the test through Ui.Run.
            c.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Space press and release on a skinned button; its ButtonClick is posted, so pump.
        static void Press(VstButtonV02 b)
        {
            // Down, then up, in the order a real key press delivers them.
            Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
            // Runs DoEvents for about 50 ms, so the posted ButtonClick reaches the test's handlers
            // before the caller asserts.
            Ui.Pump();
        }

        /// <summary>
        /// A single left press and release at (x, y) in the control's client coordinates, with no
        /// move between them and no wheel delta.
        /// </summary>
        static void Mouse(Control c, int x, int y)
        {
            Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Raise(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        // Clicks the glyph of a VstCheckBoxV01 (toggles it as a user click does).
        static void ClickCheck(VstCheckBoxV01 c)
        {
            // Takes the first PictureBox child as the glyph. The check box's own OnClick is not
            // raised, so the toggle goes through the child's click.
            Raise(c.Controls.OfType<PictureBox>().First(), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Showing c in a real form gives it a handle and a layout, and the pump lets pending paint
        /// and layout messages run first. The finally closes and disposes the form even when an
        /// assertion throws, and Ui.Run rethrows that failure to xUnit. c must already have been
        /// created on the UI thread, as each test does.
        /// </summary>
        static void Shown(Control c, Action test)
        {
            Ui.Run(() =>
            {
                Form f = new Form();
                f.Controls.Add(c);
                f.Show();
                Ui.Pump();
                try { test(); } finally { f.Close(); f.Dispose(); }
            });
        }

        [Fact]
        public void PtzZoomSliderRaisesZoomLevelButSettingItDoesNot()
        {
            PtzControl ptz = null;
            var levels = new List<long>();
            Ui.Run(() => ptz = new PtzControl());
            Shown(ptz, () =>
            {
                ptz.ZoomSliderChanged += (s, e) => levels.Add(e.nParam1);
                // Setting ZoomLevel by property is expected to raise nothing, so levels holds only
                // the value from the slider click.
                ptz.ZoomLevel = 20;
                Mouse(ptz.Controls.OfType<VstSliderV01>().Single(), 93, 30);  // 3/4 of the 128-pixel track
                Assert.Equal(new long[] { 75 }, levels);
                Assert.Equal(75, ptz.ZoomLevel);
            });
        }

        [Fact]
        public void SplitButtonsPressSwitchesSplitMode()
        {
            SplitButtons split = null;
            var modes = new List<long>();
            Ui.Run(() => split = new SplitButtons());
            Shown(split, () =>
            {
                split.SplitChanged += (s, e) => modes.Add(e.nParam1);
                // By the assertions, BtnSplit4 is mode 1, BtnSplitMulti is mode 2 and BtnSplit1 is
                // mode 0.
                Press((VstButtonV02)split.Controls["BtnSplit4"]);
                Assert.Equal(1, split.GetSplitMode());
                Press((VstButtonV02)split.Controls["BtnSplitMulti"]);
                Press((VstButtonV02)split.Controls["BtnSplit1"]);
                Assert.Equal(new long[] { 1, 2, 0 }, modes);
                // SetSplitMode moves the pushed look to BtnSplit4 but raises no SplitChanged, so
                // the count stays at 3.
                split.SetSplitMode(1);
                Assert.True(((VstButtonV02)split.Controls["BtnSplit4"]).Pushed);
                Assert.False(((VstButtonV02)split.Controls["BtnSplit1"]).Pushed);
                Assert.Equal(3, modes.Count);
            });
        }

        [Fact]
        public void MultiCameraSelectorSelectsPerWindowAndRefusesLockedCamera()
        {
            MultiCameraSelector sel = null;
            var picks = new List<string>();
            Ui.Run(() => sel = new MultiCameraSelector());
            Shown(sel, () =>
            {
                // nParam1 is the selector index and nParam2 the camera index, as the expected
                // "0:2" and "1:3" show.
                sel.ButtonCamera += (s, e) => picks.Add(e.nParam1 + ":" + e.nParam2);
                sel.SelectCameraCount(4);
                // Only buttons whose Tag is an int are camera buttons. Sorting by Tag makes
                // cams[i] camera i.
                VstButtonV02[] cams = sel.Controls.OfType<CameraSelector>().Single().Controls.OfType<VstButtonV02>()
                    .Where(b => b.Tag is int).OrderBy(b => (int)b.Tag).ToArray();
                Assert.Equal(4, cams.Length);

                sel.SelectSelector(0);
                Press(cams[2]);
                sel.SelectSelector(1);
                Press(cams[3]);
                // With camera 1 locked, pressing cams[1] raises no ButtonCamera and leaves it
                // unpushed.
                sel.LockCamera(1, true);
                Press(cams[1]);
                Assert.Equal(new[] { "0:2", "1:3" }, picks);
                Assert.True(cams[3].Pushed);
                Assert.False(cams[1].Pushed);

                // Each selector keeps its own pick: back on selector 0, camera 2 shows pushed
                // again and selector 1's camera 3 does not.
                sel.SelectSelector(0);
                Assert.True(cams[2].Pushed);
                Assert.False(cams[3].Pushed);
            });
        }

        // Presses the button named sButton of the next message box that opens.
        static bool Answer(int nIcon, string sButton)
        {
            // The timer must be started before ShowModal blocks. Its ticks then run inside the
            // modal loop, every 100 ms, and look for the first open form with a child named
            // sButton. After 50 ticks without one (about 5 s), it stops and leaves the box open.
            Timer timer = new Timer { Interval = 100 };
            int nTicks = 0;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls[sButton] != null);
                if (box != null) { timer.Stop(); Press((VstButtonV02)box.Controls[sButton]); }
                else if (++nTicks > 50) timer.Stop();
            };
            timer.Start();
            // The result is true for Yes and OK and false for No, as the test expects.
            return MsgBox.ShowModal("Title", "Text", nIcon);
        }

        [Fact]
        public void MsgBoxQuestionReturnsAnswerPressed()
        {
            Ui.Run(() =>
            {
                // Sets the three button captions before any box is shown.
                MsgBox.Init("Yes", "No", "OK");
                Assert.True(Answer((int)MsgIcon.ICON_QUESTION, "BtnYes"));
                Assert.False(Answer((int)MsgIcon.ICON_QUESTION, "BtnNo"));
                Assert.True(Answer((int)MsgIcon.ICON_ERROR, "BtnOk"));
            });
        }

        [Fact]
        public void DualComboBoxKeepsTwoSelections()
        {
            VstDualComboBox dual = null;
            var picks = new List<string>();
            Ui.Run(() => dual = new VstDualComboBox());
            Shown(dual, () =>
            {
                dual.SelectedIndexChanged += (s, e) => picks.Add(e.nParam1 + ":" + e.nParam2);
                // The first argument picks the combo box, 0 or 1.
                foreach (string s in new[] { "None", "Recording", "PTZ" }) dual.AddString(0, s);
                foreach (string s in new[] { "None", "Recording", "Fixed" }) dual.AddString(1, s);
                // SetSelectedItem raises no SelectedIndexChanged, as the empty picks list
                // confirms.
                dual.SetSelectedItem(0, 2);
                dual.SetSelectedItem(1, 1);
                Assert.Equal(2, dual.GetSelectedItem(0));
                Assert.Equal(1, dual.GetSelectedItem(1));
                Assert.Empty(picks);

                // After SelectCombo(1), SelectedIndexCur reports the second combo's selection,
                // which is 1.
                dual.SelectCombo(1);
                Assert.Equal(1, dual.SelectedIndexCur);
                VstComboBoxV02 shown = dual.Controls.OfType<VstComboBoxV02>().Single(c => c.Visible);
                // Down moves the visible combo from item 1 to item 2, reported as "1:2". Combo 0
                // keeps its item 2.
                Raise(shown, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal(new[] { "1:2" }, picks);
                Assert.Equal(2, dual.GetSelectedItem(0));
                dual.SelectCombo(0);
                Assert.Equal(2, dual.SelectedIndexCur);
            });
        }

        [Fact]
        public void GroupBoxCheckTitleDrivesChildrenThroughCheckedChanged()
        {
            VstGroupBoxV01 group = null;
            TextBox child = null;
            Ui.Run(() =>
            {
                group = new VstGroupBoxV01 { CheckBoxMode = true, Checked = false, Text = "Register", Size = new System.Drawing.Size(300, 100) };
                child = new TextBox { Location = new System.Drawing.Point(10, 30) };
                group.Controls.Add(child);
                // as ActivationAddDlg: the fields follow the group's check box
                group.CheckedChanged += (s, e) => child.Enabled = group.Checked;
                // The handler was attached after Checked was set, so the child's starting state is
                // copied here.
                child.Enabled = group.Checked;
            });
            Shown(group, () =>
            {
                VstCheckBoxV01 title = group.Controls.OfType<VstCheckBoxV01>().Single();
                Assert.True(title.Visible);
                Assert.Equal("Register", title.Text);
                Assert.False(child.Enabled);
                // Each glyph click flips group.Checked, and CheckedChanged carries the new state
                // to the child.
                ClickCheck(title);
                Assert.True(group.Checked);
                Assert.True(child.Enabled);
                ClickCheck(title);
                Assert.False(child.Enabled);
            });
        }

        [Fact]
        public void RadioButtonsClearingEachOtherKeepTheClickedOne()
        {
            VstRadioButtonV01 a = null, b = null;
            Panel panel = null;
            Ui.Run(() =>
            {
                panel = new Panel();
                a = new VstRadioButtonV01 { Checked = true };
                b = new VstRadioButtonV01 { Top = 30 };
                panel.Controls.Add(a);
                panel.Controls.Add(b);
                // as GeneralDlg: the radios are not grouped, each handler clears the other
                a.CheckedChanged += (s, e) => b.Checked = false;
                b.CheckedChanged += (s, e) => a.Checked = false;
            });
            Shown(panel, () =>
            {
                // Clicking b checks it, and b's handler clears a.
                ClickCheck(b);
                Assert.True(b.Checked);
                Assert.False(a.Checked);
                // A second click on a checked radio leaves it checked, so clicks never switch a
                // radio off.
                ClickCheck(b);
                Assert.True(b.Checked);
                ClickCheck(a);
                Assert.True(a.Checked);
                Assert.False(b.Checked);
            });
        }

        [Fact]
        public void EventLogFiltersReportsFiltersSet()
        {
            EventLogFilters filters = null;
            int nChanged = 0;
            Ui.Run(() => filters = new EventLogFilters());
            Shown(filters, () =>
            {
                filters.FilterChanged += (s, e) => nChanged++;
                // The setters raise no FilterChanged; only the two user clicks below count.
                filters.SetCameraFilterCheck(3, false);
                filters.SetSystemFilterCheck(false);
                Assert.Equal(0, nChanged);
                Assert.False(filters.GetFilterCamera(3));
                Assert.True(filters.GetFilterCamera(2));
                Assert.False(filters.GetFilterSystem());

                ClickCheck((VstCheckBoxV01)filters.Controls["checkAccess"]);
                // checkCamera1 is camera index 0, so after the click GetFilterCamera(0) reports
                // false.
                ClickCheck((VstCheckBoxV01)filters.Controls["checkCamera1"]);
                Assert.Equal(2, nChanged);
                Assert.False(filters.GetFilterEventAccess());
                Assert.True(filters.GetFilterEventAlarms());
                Assert.False(filters.GetFilterCamera(0));
            });
        }
    }
}
