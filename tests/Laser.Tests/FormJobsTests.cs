/*
 * Drives Form1 through each main-menu job as a user would. Open builds and shows the form so its
 * controls exist, and named buttons are clicked to move between panels. Private fields and timer
 * handlers are reached by reflection, so the field names E, Main_Count, B_Count, Opt, GrCount and
 * the handler names are part of what these tests depend on. Most tests show a job's panel, run its
 * model by calling the handler a bounded number of times, and check that the back button brings
 * the menu back. ModelRulesTests.Occupied is shared to count resonator slots.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.Editors;
using Xunit;

namespace Laser.Tests
{
    // One test a job of the main menu, through Form1 as Program.Main builds it: the form is shown, its
    // controls are found by name and clicked, and the timer handlers are fired as the timers fire them.
    public class FormJobsTests
    {
        /// <summary>
        /// NonPublic lets Field and Fire reach private fields and handlers; static members are not
        /// searched.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Showing and refreshing creates the handles and lays out the controls before any click;
        /// callers dispose the form through using.
        /// </summary>
        static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            form.Refresh();
            return form;
        }

        // The form's own controls come first: the graph controls hold scroll bars of the same names.
        static T Find<T>(Form form, string name) where T : Control
        {
            // The indexer gives null for a missing name, and the deep Find then throws
            // IndexOutOfRangeException if nothing matches at all; a control of another type fails
            // the cast.
            return (T)(form.Controls[name] ?? form.Controls.Find(name, true)[0]);
        }

        static void Click(Form form, string name)
        {
            // Button.PerformClick raises Click only when the button can be selected, so a button
            // on a hidden panel does nothing and the panel must be shown first.
            Find<Button>(form, name).PerformClick();
        }

        static object Field(object owner, string name)
        {
            // An unknown field name gives a null FieldInfo and a NullReferenceException here.
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        static void Fire(Form form, string handler, EventArgs args = null)
        {
            // The form is passed as sender; callers whose handler reads scroll data pass a
            // ScrollEventArgs, others get EventArgs.Empty. Exceptions come back wrapped in
            // TargetInvocationException.
            form.GetType().GetMethod(handler, Members).Invoke(form, new object[] { form, args ?? EventArgs.Empty });
        }

        static void AssertScreen(Form form, string panel, bool shown)
        {
            // A job panel and the menu must be in opposite states, so a panel shown while the menu
            // stays visible fails.
            Assert.Equal(shown, Find<Panel>(form, panel).Visible);
            Assert.Equal(!shown, Find<Panel>(form, "panel1").Visible);
        }

        [Fact]
        public void Start_OpensMaximizedOnTheMainMenuWithTenButtons()
        {
            // The form is never shown here, so the maximized state must be set when the form is
            // built, not when it is shown.
            using (var unshown = new Form1())
                Assert.Equal(FormWindowState.Maximized, unshown.WindowState);
            using (var form = Open())
            {
                // Only visible buttons are counted; hidden ones on panel1 do not add to the ten.
                Assert.Equal(10, Find<Panel>(form, "panel1").Controls.OfType<Button>().Count(b => b.Visible));
                foreach (var panel in new[] { "panel2", "panel3", "panel4", "panel5", "panel6", "panel7", "panel8", "panel9" })
                    AssertScreen(form, panel, false);
            }
        }

        // Clicks button5 once a step and lets timer2 run the step's animation until the text follows.
        static void StepScheme(string menuButton, int[] levels, string[] texts, int emittingStep)
        {
            using (var form = Open())
            {
                Click(form, menuButton);
                AssertScreen(form, "panel3", true);
                // The electron is read from the private field E and checked against each click.
                var electron = (Electron)Field(form, "E");
                var step = Find<Button>(form, "button5");
                Assert.Equal(1, electron.e_level);
                // Example for the three-level scheme: the clicks move e_level 1→3→2→1, and only
                // the third click, the 2→1 drop, sets photon.
                for (int i = 0; i < levels.Length; i++)
                {
                    step.PerformClick();
                    Assert.Equal(levels[i], electron.e_level);
                    Assert.Equal(i == emittingStep, electron.photon);
                    // The label changes only when the animation ends, so timer2 is ticked until it
                    // does, up to 1000 ticks; the label names the step the next click performs.
                    for (int tick = 0; tick < 1000 && step.Text != texts[i]; tick++)
                        Fire(form, "timer2_Tick");
                    Assert.Equal(texts[i], step.Text);
                }
                Click(form, "button24");
                AssertScreen(form, "panel3", false);
            }
        }

        [Fact]
        public void ThreeLevelMedium_PumpsRelaxesAndEmits()
        {
            StepScheme("button1", new[] { 3, 2, 1 }, new[] { "Релаксация", "Излучение", "Накачка" }, 2);
        }

        [Fact]
        public void FourLevelMedium_PumpsRelaxesEmitsAndRelaxes()
        {
            // Emission again falls on the third click, here the 3→2 drop, as in the four-level
            // rule of ModelRulesTests.
            StepScheme("button2", new[] { 4, 3, 2, 1 }, new[] { "Релаксация", "Излучение", "Релаксация", "Накачка" }, 2);
        }

        [Fact]
        public void Absorption_MovesLevelTwoAndAnimatesWithTheEquilibriumKept()
        {
            using (var form = Open())
            {
                Click(form, "button16");
                AssertScreen(form, "panel7", true);
                var model = (Bolcman_Count)Field(form, "B_Count");
                Assert.Equal(20, model.N);
                double frequency = model.W;
                // Setting Value raises ValueChanged but not Scroll, so the handler is fired by
                // hand with the same position.
                Find<VScrollBar>(form, "vScrollBar1").Value = 450;
                Fire(form, "vScrollBar1_Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 450));
                // The test expects position 450 to lower the frequency W and turn the colour red.
                Assert.True(model.W < frequency);
                Assert.Equal(Color.Red, model.Color);
                Assert.Equal(model.NB2, model.E.Count(e => e.e_level == 2));

                // button18 starts timer1 in the inverse mode; button19 later stops it and switches
                // to the plain Boltzmann view.
                Click(form, "button18");
                var timer = (Timer)Field(form, "timer1");
                Assert.True(timer.Enabled);
                Assert.True((bool)Field(form, "show_bolcman_inverse"));
                int start = model.N2;
                bool moved = false;
                // 100 ticks are run, and any change of N2 on any tick counts as movement.
                for (int tick = 0; tick < 100; tick++)
                {
                    Fire(form, "timer1_Tick");
                    moved |= model.N2 != start;
                }
                Assert.True(moved);
                // Whatever moves, the 20 electrons stay split between the two levels, and N2
                // matches the electrons actually on level 2.
                Assert.Equal(20, model.N1 + model.N2);
                Assert.Equal(model.N2, model.E.Count(e => e.e_level == 2));

                Click(form, "button19");
                Assert.False(timer.Enabled);
                Assert.True((bool)Field(form, "show_bolcman"));
                Click(form, "button28");
                form.Refresh();
                AssertScreen(form, "panel7", false);
            }
        }

        static void RunInversion<TModel>(string menuButton) where TModel : Count
        {
            using (var form = Open())
            {
                Click(form, menuButton);
                AssertScreen(form, "panel2", true);
                // IsType checks the exact model type, so a reset that built the other scheme would
                // fail here.
                var model = Assert.IsType<TModel>(Field(form, "Main_Count"));
                Click(form, "button7");
                var timer = (Timer)Field(form, "timer1");
                Assert.True(timer.Enabled);
                // The timer period is taken from trackBar1.
                Assert.Equal(Find<TrackBar>(form, "trackBar1").Value, timer.Interval);
                // LastInverse holds the previous recount's Inverse, so the loop stops only after
                // two inverted recounts in a row, at most 2000 ticks.
                for (int tick = 0; tick < 2000 && !(model.Inverse && model.LastInverse); tick++)
                    Fire(form, "timer1_Tick");
                Assert.True(model.Inverse && model.LastInverse);

                Click(form, "button8");
                Assert.False(timer.Enabled);
                // button9 resets by building a new model with every electron back on level 1.
                Click(form, "button9");
                var fresh = Assert.IsType<TModel>(Field(form, "Main_Count"));
                Assert.NotSame(model, fresh);
                Assert.All(fresh.E, e => Assert.Equal(1, e.e_level));
                Click(form, "button23");
                AssertScreen(form, "panel2", false);
            }
        }

        [Fact]
        public void ThreeLevelInversion_RunsUntilTheInversionHolds()
        {
            RunInversion<Count_Three>("button4");
        }

        [Fact]
        public void FourLevelInversion_RunsUntilTheInversionHolds()
        {
            RunInversion<Count_Four>("button6");
        }

        [Fact]
        public void Resonator_CountsPhotonsBetweenFlatAndSphericalMirrors()
        {
            using (var form = Open())
            {
                Click(form, "button10");
                AssertScreen(form, "panel4", true);
                Click(form, "button11");
                var timer = (Timer)Field(form, "timer1");
                Assert.True(timer.Enabled);
                var flat = (Count_Opt)Field(form, "Opt");
                // Photons appear only after some ticks, so up to 1000 are run until the flat
                // resonator holds any.
                for (int tick = 0; tick < 1000 && flat.N == 0; tick++)
                    Fire(form, "timer1_Tick");
                Assert.True(flat.N > 0);
                // N must equal the count of non-null slots.
                Assert.Equal(flat.N, ModelRulesTests.Occupied(flat));

                // Ticking transparency stops the timer and sets the private flag.
                Find<CheckBox>(form, "checkBox3").Checked = true;
                Assert.True((bool)Field(form, "transparency"));
                Assert.False(timer.Enabled);

                // Choosing the spherical mirror replaces Opt with a new model, so flat and sphere
                // are different objects.
                Find<RadioButton>(form, "radioButton2").Checked = true;
                Assert.True((bool)Field(form, "show_sphere_resonator"));
                Assert.False((bool)Field(form, "show_rezonator"));
                var sphere = (Count_Opt)Field(form, "Opt");
                Assert.NotSame(flat, sphere);
                Click(form, "button11");
                for (int tick = 0; tick < 100 && sphere.N == 0; tick++)
                    Fire(form, "timer1_Tick");
                Assert.True(sphere.N > 0);

                Click(form, "button12");
                Assert.False(timer.Enabled);
                // button13 empties the resonator model.
                Click(form, "button13");
                Assert.Equal(0, ((Count_Opt)Field(form, "Opt")).N);
                Click(form, "button25");
                AssertScreen(form, "panel4", false);
            }
        }

        [Fact]
        public void PhotonFlux_PlotsElevenPointsAndHoldsAnEntryToItsRange()
        {
            using (var form = Open())
            {
                Click(form, "button14");
                Assert.True(Find<Panel>(form, "panel5").Visible);
                Click(form, "button15");
                var points = Find<ZedGraph.ZedGraphControl>(form, "zedGraphControl1").GraphPane.CurveList.Single().Points;
                Assert.Equal(11, points.Count);
                // Inputs 20 cm, 10 % and 60 %, gain 2.9: each pass multiplies by 0.9 · 0.4 · e^(2 · 0.029 · 20),
                // and the points are scaled so that the largest is 1000.
                double pass = 0.9 * 0.4 * Math.Exp(2 * 0.029 * 20);
                // The points are compared to six decimal places. The last point is the scaled
                // maximum. The first is 1000/pass¹⁰, about 251, since pass is about 1.148.
                Assert.Equal(1000, points[10].Y, 6);
                Assert.Equal(1000 / Math.Pow(pass, 10), points[0].Y, 6);

                var length = Find<IntegerInput>(form, "integerInput1");
                // The test expects an entry of 40 to reach the model as 25, the top of the field's
                // range.
                length.Text = "40";
                Click(form, "button15");
                Assert.Equal(25, ((Graph_Count)Field(form, "GrCount")).pub_L);

                Click(form, "button26");
                Assert.False(Find<Panel>(form, "panel5").Visible);
                // Leaving the panel puts the length field back to 20.
                Assert.Equal(20, length.Value);
            }
        }

        [Fact]
        public void Divergence_BuildsReflectsAndPlotsBothCurves()
        {
            using (var form = Open())
            {
                Click(form, "buttonDiff");
                AssertScreen(form, "panel6", true);
                var model = (Graph_Count)Field(form, "GrCount");
                var length = Find<HScrollBar>(form, "hScrollBar1");
                Assert.True(length.Visible);
                double before = model.pub_L;
                // Moving the bar to 1100 lengthens pub_L; 762 is then set before building.
                length.Value = 1100;
                Fire(form, "hScrollBar1_Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 1100));
                Assert.True(model.pub_L > before);
                length.Value = 762;
                Fire(form, "hScrollBar1_Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 762));

                var build = Find<Button>(form, "buttonBuild");
                // The build button cycles its label from "Построить" to "Отразить" and then to
                // "Скрыть"; leaving the panel restores "Построить".
                build.PerformClick();
                Assert.Equal("Отразить", build.Text);
                build.PerformClick();
                Assert.Equal("Скрыть", build.Text);
                Assert.True(model.pub_diff > 0);

                // button17 opens panel8 over panel6, and button20 returns to panel6.
                Click(form, "button17");
                Assert.True(Find<Panel>(form, "panel8").Visible);
                var curves = Find<ZedGraph.ZedGraphControl>(form, "zedGraphControl2").GraphPane.CurveList;
                Assert.Equal(2, curves.Count);
                // Point i of the second curve is the first times (1 − pub_diff/2)^i. For example,
                // pub_diff 0.2 gives 0.9^i.
                for (int i = 0; i < 11; i++)
                    Assert.Equal(curves[0].Points[i].Y * Math.Pow(1 - model.pub_diff / 2, i), curves[1].Points[i].Y, 6);

                Click(form, "button20");
                Assert.False(Find<Panel>(form, "panel8").Visible);
                Assert.True(Find<Panel>(form, "panel6").Visible);
                Click(form, "button27");
                AssertScreen(form, "panel6", false);
                Assert.Equal("Построить", build.Text);
            }
        }

        [Fact]
        public void Authors_ShowsTheirPanelOverTheMenu()
        {
            using (var form = Open())
            {
                Click(form, "button29");
                form.Refresh();
                var authors = Find<Panel>(form, "panel9");
                // The panel must be the topmost child at the form's corner, not just visible.
                Assert.Same(authors, form.GetChildAtPoint(new Point(5, 5)));
                Assert.NotNull(Find<PictureBox>(form, "pictureBox4").Image);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox5").Image);
                Click(form, "button31");
                AssertScreen(form, "panel9", false);
            }
        }

        [Fact]
        public void Exit_ClosesTheForm()
        {
            // There is no using block, because button30 closes the form, and closing a shown
            // modeless form disposes it.
            var form = Open();
            bool closed = false;
            form.FormClosed += (sender, e) => closed = true;
            Click(form, "button30");
            Assert.True(closed);
            Assert.True(form.IsDisposed);
        }
    }
}
