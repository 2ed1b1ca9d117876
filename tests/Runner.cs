using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame3.Tests
{
    /// <summary>
    /// Drives the real Game1 one frame at a time at the game's fixed step (1/60 s, read by the
    /// game as 16 ms), with keys held through MonoGame's own keyboard state.
    /// </summary>
    public class Runner : Game1
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly FieldInfo[] statics = typeof(Game1).GetFields(BindingFlags.Static | BindingFlags.NonPublic);
        private static readonly object[] loaded = statics.Select(f => Copy(f.GetValue(null))).ToArray();
        private readonly GameTime step = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1.0 / 60));
        public bool Exited;

        public Runner()
        {
            // Game1's statics outlive an instance: put back the values they had when it was loaded.
            for (int i = 0; i < statics.Length; i++)
                statics[i].SetValue(null, Copy(loaded[i]));
            Exiting += (sender, args) => Exited = true;
            RunOneFrame();
        }

        /// <summary>The statics are values and strings, and one array, which is copied.</summary>
        private static object Copy(object value) => value is float[] array ? array.Clone() : value;

        private static List<Keys> Held => (List<Keys>)typeof(Keyboard).GetField("_keys", All).GetValue(null);

        public T Get<T>(string name) => (T)typeof(Game1).GetField(name, All).GetValue(this);

        public void Set(string name, object value) => typeof(Game1).GetField(name, All).SetValue(this, value);

        public void Frame()
        {
            Update(step);
            Draw(step);
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        /// <summary>Runs frames until done holds; fails after max frames.</summary>
        public int Until(Func<bool> done, int max = 1000)
        {
            int frames = 0;
            for (; !done(); frames++)
            {
                if (frames == max)
                    throw new TimeoutException("still waiting after " + max + " frames");
                Frame();
            }
            return frames;
        }

        /// <summary>Holds the key down for the given number of frames.</summary>
        public void Press(Keys key, int frames = 1)
        {
            Held.Add(key);
            Frames(frames);
            Held.Remove(key);
        }

        /// <summary>From the title: Space and the zoom to the how-to-play screen.</summary>
        public void ToHowToPlay()
        {
            Press(Keys.Space);
            Until(() => Get<float>("Z") >= 3);
        }

        /// <summary>Space on how-to-play: returns the countdown pictures in the order shown.</summary>
        public List<int> Countdown()
        {
            Press(Keys.Space);
            return Seen(() => Get<int>("numstart"), () => isstart);
        }

        public List<int> ToPlay()
        {
            ToHowToPlay();
            return Countdown();
        }

        /// <summary>Runs the credits until Draw asks to exit; returns their pictures in order.</summary>
        public List<int> Credits() => Seen(() => (int)Get<float>("endq"), () => Get<float>("endq") >= 14);

        private List<int> Seen(Func<int> picture, Func<bool> done)
        {
            var shown = new List<int>();
            Until(() =>
            {
                if (!done() && !shown.Contains(picture()))
                    shown.Add(picture());
                return done();
            }, 10000);
            return shown;
        }
    }
}
