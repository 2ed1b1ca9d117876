/*
 * Plays the real game through Runner, one frame at a time at 1/60 s, and checks each stage end to
 * end: title, the zoom to how-to-play, countdown, play, result screen and credits. Each test
 * builds its own Runner, whose constructor restores Game1's statics and runs one frame, then reads
 * and writes private fields by name with Get and Set. Keys go through MonoGame's shared keyboard
 * state and Game1's statics are shared too, so the assembly attribute runs the tests one at a
 * time. Setting boxtime to int.MaxValue keeps new blocks from spawning, so blocks placed by hand
 * stay predictable.
 */
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsGame3.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Countdown pictures in the order Runner records them: each new numstart value is added
        /// once, until isstart turns true.
        /// </summary>
        private static readonly int[] countdown = { 3, 2, 1, 0 };
        /// <summary>
        /// Credits pictures 1 to 13, the whole part of endq as it rises, recorded until endq
        /// reaches 14.
        /// </summary>
        private static readonly int[] credits = Enumerable.Range(1, 13).ToArray();

        [Fact]
        public void SpaceTwiceGoesFromTitleThroughHowToPlayAndCountdownToPlay()
        {
            using var game = new Runner();
            // The constructor has already run one frame, so the music is expected to be playing on
            // the title.
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
            game.ToHowToPlay();
            // interfac is true on how-to-play and false once the countdown ends, while isstart
            // only turns true when play begins.
            Assert.True(game.Get<bool>("interfac"));
            Assert.False(game.isstart);
            Assert.Equal(countdown, game.Countdown());
            Assert.False(game.Get<bool>("interfac"));
            Assert.True(game.isstart);
        }

        [Fact]
        public void QAndOFlipTheRunnersAndPressesWithin100MsDoNotFlipAgain()
        {
            using var game = new Runner();
            game.ToPlay();
            game.Set("boxtime", int.MaxValue); // no blocks spawn
            // The positions are objects, so one and two follow the runners' live coordinates
            // without further Get calls.
            var one = game.Get<position>("cartoonprop");
            var two = game.Get<position>("cartoonprop2");
            // Runner one starts at the bottom at y 420 and runner two at the top at y 100.
            Assert.Equal((420, 100), (one.y, two.y));
            game.Press(Keys.Q);
            game.Press(Keys.O);
            // Until waits for both flips to land, and the five extra frames check that each runner
            // stays within 5 pixels of the far edge.
            game.Until(() => one.y <= 101 && two.y >= 419);
            game.Frames(5);
            Assert.InRange(one.y, 96, 101);
            Assert.InRange(two.y, 419, 424);
            // Held for six frames, each key flips once: its delay is not reset again before 100 ms.
            game.Press(Keys.Q, 6);
            // Over six frames of 16 ms the flip resets keydelay on the first frame and five more
            // frames add 80, still under the 100 ms a second flip needs.
            Assert.Equal(80, game.Get<int>("keydelay"));
            game.Press(Keys.O, 6);
            Assert.Equal(80, game.Get<int>("keydelay2"));
            // The held presses flip both runners back to their starting sides.
            game.Until(() => one.y >= 419 && two.y <= 101);
            game.Frames(5);
            Assert.InRange(one.y, 419, 424);
            Assert.InRange(two.y, 96, 101);
        }

        [Fact]
        public void BlocksSpawnInRowsScrollAndPushRunnersOff()
        {
            using (var game = new Runner())
            {
                game.ToPlay();
                var block1 = game.Get<position[]>("block1");
                // The first spawn gets up to 300 frames.
                game.Until(() => block1.Any(b => b != null && b.blockgo), 300);
                var spawned = block1.Single(b => b != null && b.blockgo);
                // A new block enters at x 801 in one of eight rows 50 apart from y 101, then
                // scrolls left 5 pixels a frame.
                Assert.Equal(801, spawned.x);
                Assert.Contains(spawned.y, Enumerable.Range(0, 8).Select(r => 101 + 50 * r));
                game.Frame();
                Assert.Equal(796, spawned.x);
            }
            // One block in front of runner one; then one in front of each runner at once.
            foreach (var rows in new[] { new[] { 451 }, new[] { 451, 101 } })
            {
                // Each case needs a fresh Runner, because the first case ends the round.
                using var game = new Runner();
                game.ToPlay();
                game.Set("boxtime", int.MaxValue);
                var block1 = game.Get<position[]>("block1");
                for (int i = 0; i < rows.Length; i++)
                    (block1[i].x, block1[i].y, block1[i].blockgo) = (445, rows[i], true);
                game.Frame();
                // One frame later runner one is at 394, pushed back from its start at 400.
                Assert.Equal(394, game.Get<position>("cartoonprop").x);
                game.Until(() => game.Get<int>("take") == 1);
                // p1 is expected in both cases, and p2 only when runner two also had a block in
                // front.
                Assert.True(game.p1);
                Assert.Equal(rows.Length == 2, game.p2);
            }
        }

        [Fact]
        public void ABlockEdgeTurnsARunnerAroundInMidFlip()
        {
            using var game = new Runner();
            game.ToPlay();
            game.Set("boxtime", int.MaxValue);
            var block1 = game.Get<position[]>("block1");
            var one = game.Get<position>("cartoonprop");
            var two = game.Get<position>("cartoonprop2");
            // Runner one flips up into the bottom edge of a block, at y 301.
            game.Press(Keys.Q);
            // The block is placed only once runner one is near y 310, so it is met in mid-flip.
            game.Until(() => one.y <= 310);
            (block1[0].x, block1[0].y, block1[0].blockgo) = (380, 251, true);
            // top tracks the highest point reached: the block's bottom edge at 301 stops runner
            // one at 300, and it falls back to 419 or lower.
            int top = one.y;
            game.Until(() => { top = System.Math.Min(top, one.y); return one.y >= 419; });
            Assert.Equal(300, top);
            // Runner two flips down into the top edge of a block, at y 351.
            game.Press(Keys.O);
            game.Until(() => two.y >= 265);
            (block1[1].x, block1[1].y, block1[1].blockgo) = (380, 351, true);
            int bottom = two.y;
            game.Until(() => { bottom = System.Math.Max(bottom, two.y); return two.y <= 101; });
            // Runner two is expected to turn back at 275, before the block top at 351.
            Assert.Equal(275, bottom);
        }

        [Fact]
        public void TheBlackHoleSpawnsEveryThreeSecondsAndPullsInTheRunnerItTouches()
        {
            // The hole is moved into each lane in turn: y 550 for runner one and y 50 for runner
            // two.
            foreach (int row in new[] { 550, 50 })
            {
                using var game = new Runner();
                game.ToPlay();
                game.Set("boxtime", int.MaxValue);
                var hole = game.Get<position>("blackh");
                game.Until(() => game.Get<int>("timedelay") >= 3000, 300);
                // timedelay lands exactly on 3000 at the spawn, and the hole enters at x 796.
                Assert.Equal(3000, game.Get<int>("timedelay"));
                Assert.Equal(796, hole.x);
                Assert.Contains(hole.y, new[] { 50, 550 });
                hole.y = row;
                game.Until(() => game.Get<bool>("dood"));
                Assert.Equal((row == 550, row == 50), (game.p1, game.p2));
                int time = game.Get<int>("timedelay");
                // Until returns the number of frames it ran: 98 to 101 frames of shrinking pass
                // before take turns 1.
                int shrink = game.Until(() => game.Get<int>("take") == 1);
                Assert.InRange(shrink, 98, 101);
                Assert.Equal(time, game.Get<int>("timedelay")); // play stopped
                Assert.Equal((row == 550, row == 50), (game.p1, game.p2));
            }
        }

        [Fact]
        public void TheBombMovesEveryBlockOffTheField()
        {
            using var game = new Runner();
            game.ToPlay();
            // Only the first 200 blocks are watched; the list holds the same objects, so it still
            // sees their live positions.
            var block1 = game.Get<position[]>("block1").Take(200).ToList();
            game.Until(() => block1.Any(b => b.blockgo), 300);
            game.Set("boxtime", int.MaxValue);
            var bomb = game.Get<position>("bomb1");
            (bomb.x, bomb.y) = (405, 420);
            game.Frame();
            // One frame later the bomb and every watched block are off the field, at -71 and -51.
            Assert.Equal(-71, bomb.x);
            Assert.All(block1, b => Assert.Equal(-51, b.x));
            game.Frames(3);
            // The blocks stay at -51 with blockgo cleared, while the bomb keeps moving left.
            Assert.All(block1, b => Assert.Equal((-51, false), (b.x, b.blockgo)));
            Assert.True(bomb.x < -71);
        }

        [Fact]
        public void SpaceOnTheResultScreenRestartsTheRoundFromTheTitle()
        {
            using var game = new Runner();
            game.ToPlay();
            // Sixty frames of play let blocks and timers change before the round ends.
            game.Frames(60);
            // Moving runner one to x -51 ends the round on the next frame.
            game.Get<position>("cartoonprop").x = -51;
            game.Frame();
            Assert.Equal(1, game.Get<int>("take"));
            game.Press(Keys.Space);
            game.Frame();
            Assert.True(game.Get<bool>("interfac"));
            // The second countdown must repeat the first one, with runners, results and blocks
            // reset.
            Assert.Equal(countdown, game.ToPlay());
            Assert.False(game.p1 || game.p2);
            var one = game.Get<position>("cartoonprop");
            var two = game.Get<position>("cartoonprop2");
            Assert.Equal((400, 420, 400, 100), (one.x, one.y, two.x, two.y));
            Assert.All(game.Get<position[]>("block1").Take(200), b => Assert.Equal((801, false), (b.x, b.blockgo)));
            // The clock stays off the field until its first spawn, as in the first round.
            Assert.True(game.Get<position>("clock1").x < -50);
        }

        [Fact]
        public void EscapeOnTheResultScreenRunsTheCreditsAndExits()
        {
            using var game = new Runner();
            game.ToPlay();
            game.Get<position>("cartoonprop").x = -51;
            game.Frame();
            game.Press(Keys.Escape);
            Assert.Equal(credits, game.Credits());
            // Exited stays false until one more frame runs after the credits.
            Assert.False(game.Exited);
            game.RunOneFrame();
            Assert.True(game.Exited);
        }

        [Fact]
        public void EscapeOnTheTitleRunsTheCreditsAndExits()
        {
            using var game = new Runner();
            // Escape goes straight from the title to the credits, so isstart never turns true.
            game.Press(Keys.Escape);
            Assert.Equal(credits, game.Credits());
            game.RunOneFrame();
            Assert.True(game.Exited);
            Assert.False(game.isstart);
        }

        [Fact]
        public void TheClockPushesTheOtherRunnerBackForTwoSeconds()
        {
            using var game = new Runner();
            game.ToPlay();
            game.Set("boxtime", int.MaxValue);
            var one = game.Get<position>("cartoonprop");
            var two = game.Get<position>("cartoonprop2");
            var clock = game.Get<position>("clock1");
            // Runner two has been left of x 400 for 2 s, so it drifts back right.
            two.x = 300;
            game.Set("timedelay4", 2000);
            game.Frame();
            Assert.Equal(301, two.x);
            // Runner one takes the clock on the first of 125 frames (2 s); runner two goes back 1 a frame.
            (clock.x, clock.y) = (one.x + 5, one.y);
            game.Frames(125);
            Assert.Equal(177, two.x);
            game.Frames(10);
            Assert.Equal(177, two.x);
            (clock.x, clock.y) = (two.x + 5, two.y);
            game.Frames(125);
            Assert.Equal(275, one.x);
            game.Frames(10);
            Assert.Equal(275, one.x);
        }
    }
}
