/*
 * Checks the model classes directly, without the form. Random transitions run for up to 2000
 * steps. Each step is compared with a rule recomputed from the electrons' levels, and each test
 * also requires the interesting case to occur at least once. Private members, such as the
 * probability table and the mirror helpers, are reached through reflection with Hidden. Occupied
 * is also used by FormJobsTests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Laser.Tests
{
    // The rules of the model classes that the jobs rest on; random rules are checked as invariants over
    // many steps.
    public class ModelRulesTests
    {
        /// <summary>
        /// Only private or internal instance members are found with these flags.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        static int[] Populations(Count model)
        {
            // Five slots let a level from 1 to 4 index directly; slot 0 stays unused.
            var counts = new int[5];
            foreach (var electron in model.E)
                counts[electron.e_level]++;
            return counts;
        }

        [Theory]
        [InlineData(3, 2, 1)]
        [InlineData(4, 3, 2)]
        public void LevelSchemes_MoveOnlyAlongTheTableAndEmitOnlyOnTheLaserDrop(int levels, int from, int to)
        {
            Count model = levels == 3 ? (Count)new Count_Three(10) : new Count_Four(10);
            // The private table is indexed [from − 1][to − 1] by level.
            var table = (int[][])typeof(Count).GetField("probability", Hidden).GetValue(model);
            bool emitted = false;
            for (int step = 0; step < 2000; step++)
            {
                foreach (var electron in model.E)
                    electron.photon = false;
                model.ReCountEnergy();
                foreach (var electron in model.E)
                {
                    // Any change of level needs a positive entry in the table.
                    if (electron.e_level != electron.e_priv_level)
                        Assert.True(table[electron.e_priv_level - 1][electron.e_level - 1] > 0);
                    // photon must be set exactly for the laser drop, 2→1 with three levels or 3→2
                    // with four, and for no other move.
                    Assert.Equal(electron.e_priv_level == from && electron.e_level == to, electron.photon);
                    emitted |= electron.photon;
                }
            }
            Assert.True(emitted);
        }

        static void CheckInversion(Count model, Func<int[], bool> rule)
        {
            bool seen = false;
            for (int step = 0; step < 2000; step++)
            {
                bool previous = model.Inverse;
                model.ReCountEnergy();
                // LastInverse must hold the value Inverse had before the recount.
                Assert.Equal(previous, model.LastInverse);
                Assert.Equal(rule(Populations(model)), model.Inverse);
                seen |= model.Inverse;
            }
            Assert.True(seen);
        }

        [Fact]
        public void ThreeLevelInversion_NeedsLevelTwoAtLeastLevelOneWithLevelOneOccupied()
        {
            // With one electron, wherever the recount leaves it, either level 1 is empty or level
            // 2 is below level 1, so Inverse stays false.
            var single = new Count_Three(1);
            single.E[0].e_level = 3;
            single.ReCountEnergy();
            Assert.False(single.Inverse);
            CheckInversion(new Count_Three(10), counts => counts[2] >= counts[1] && counts[1] != 0);
        }

        [Fact]
        public void FourLevelInversion_NeedsLevelThreeOccupiedAndAtLeastLevelTwo()
        {
            CheckInversion(new Count_Four(10), counts => counts[3] >= counts[2] && counts[3] != 0);
        }

        static void AssertPopulation(Bolcman_Count model, int upper)
        {
            Assert.Equal(upper, model.N2);
            Assert.Equal(model.N - upper, model.N1);
            Assert.Equal(upper, model.NB2);
            Assert.Equal(upper, model.E.Count(e => e.e_level == 2));
            Assert.Equal(model.N - upper, model.E.Count(e => e.e_level == 1));
        }

        [Fact]
        public void Boltzmann_StartsAtTheShareAndRecountEnergyReturnsToTheTargetBothWays()
        {
            // hW/kT = 66.3/82.8 gives the share e^-0.80 ≈ 0.449.
            var model = new Bolcman_Count(100);
            // Truncating 100 · 0.449 gives 44.
            AssertPopulation(model, 44);
            // A lower frequency raises the target to (int)(100 · e^(−33.15/82.8)) = 67.
            model.W = 0.5e12;
            // Recount_Energy moves electrons both up and down until N2, NB2 and the levels all
            // match the new target.
            model.Recount_Energy();
            AssertPopulation(model, 67);
            // A higher one lowers it to (int)(100 · e^(−132.6/82.8)) = 20.
            model.W = 2e12;
            model.Recount_Energy();
            AssertPopulation(model, 20);
        }

        [Fact]
        public void Boltzmann_RecountInverseEnergyKeepsTheTotalAndTheCountsOfTheLevels()
        {
            var model = new Bolcman_Count(20);
            for (int step = 0; step < 2000; step++)
            {
                model.Recount_Inverse_Energy();
                Assert.Equal(20, model.N1 + model.N2);
                Assert.Equal(model.N2, model.E.Count(e => e.e_level == 2));
            }
            // Some recount must have set a photon flag.
            Assert.Contains(true, model.photon);
        }

        [Fact]
        public void GraphCount_StartsFromTheStartAreaThenScalesEachRoundTrip()
        {
            var model = new Graph_Count { pub_So = 1000, pub_L = 20, pub_p1 = 10, pub_p2 = 20, pub_alpha = 1, pub_diff = 0.2 };
            // The gain runs over the set length: e^(2 · 0.01 · 20).
            double gain = Math.Exp(0.4);
            // The first call returns pub_So unchanged. The second multiplies by (1 − 10/100)(1 −
            // 20/100) and the gain.
            Assert.Equal(1000, model.count());
            Assert.Equal(1000 * 0.9 * 0.8 * gain, model.count(), 9);
            Assert.Equal(1000, model.diff_count());
            Assert.Equal(1000 * 0.9 * gain, model.diff_count(), 9);
            // Clearing both flags makes count and diff_count start again from pub_So.
            model.was = false;
            model.were = false;
            Assert.Equal(1000, model.count());
            Assert.Equal(1000, model.diff_count());
        }

        internal static int Occupied(Count_Opt model)
        {
            return model.El.Sum(row => row.Count(slot => slot != null));
        }

        [Fact]
        public void Resonator_CountsOccupiedSlotsAndTransparencyFreesThem()
        {
            var model = new Count_Opt(1);
            // Each recount must keep N equal to the non-null slots, for at most 500 steps until
            // charged.
            for (int step = 0; step < 500 && !model.charged; step++)
            {
                model.Recount();
                Assert.Equal(Occupied(model), model.N);
            }
            // A charged resonator fills all 49 slots of the 7 × 7 grid, and away is indexed row ·
            // 7 + column.
            Assert.Equal(49, model.N);

            // Slot (3, 4) is loaded with false calls until its away count is nonzero, then freed
            // with true calls.
            while (model.away[3 * 7 + 4] == 0)
                model.Transparency(3, 4, false);
            Assert.NotNull(model.El[3][4]);
            while (model.El[3][4] != null)
                model.Transparency(3, 4, true);
            Assert.Equal(48, model.N);
            Assert.Equal(0, model.away[3 * 7 + 4]);
            Assert.True(model.through[3][4]);
            Assert.False(model.charged);
            // A later recount refills the freed slot.
            model.Recount();
            Assert.NotNull(model.El[3][4]);
        }

        static object Call(Count_Opt model, string helper, params object[] args)
        {
            return typeof(Count_Opt).GetMethod(helper, Hidden).Invoke(model, args);
        }

        [Fact]
        public void Resonator_MirrorHelpersGiveTheNormalTheAngleAndTheReflection()
        {
            var model = new Count_Opt(1) { Right_Centre = new Point(100, 100), Left_Centre = new Point(100, 100) };
            // (103, 104) lies 3 and 4 from the centre (100, 100), at distance 5, giving the unit
            // normal (0.6, 0.8). Flag 1 reverses it.
            var outward = (Vector)Call(model, "find_normal", 103.0, 104.0, 0);
            Assert.Equal(0.6, outward.vx, 9);
            Assert.Equal(0.8, outward.vy, 9);
            var inward = (Vector)Call(model, "find_normal", 103.0, 104.0, 1);
            Assert.Equal(-0.6, inward.vx, 9);
            Assert.Equal(-0.8, inward.vy, 9);

            // The angle is signed: (1, 0) to (−1, 1) gives 3π/4, while (0, 1) to (5, 0) gives
            // −π/2.
            Assert.Equal(3 * Math.PI / 4, (double)Call(model, "find_angle", 1.0, 0.0, -1.0, 1.0), 9);
            Assert.Equal(-Math.PI / 2, (double)Call(model, "find_angle", 0.0, 1.0, 5.0, 0.0), 9);

            var particle = new Electron(150, 100) { V = new Vector(5.0, 0.0) };
            Assert.Equal(-Math.PI / 2, (double)Call(model, "new_angle", particle, 0), 9);
        }
    }
}
