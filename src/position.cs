/*
 * Stores mutable position and size integers plus a flag, and offers helpers to build an XNA
 * Rectangle, test overlap and draw shared random numbers.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
#endregion

namespace WindowsGame3
{
    internal class position
    {
        private static readonly Random generator = new Random();
        public int x;
        public int y;
        public int l;
        public  int t;
        public int w;
        public int h;
        public bool blockgo;
        /// <summary>
        /// Parameters shadow the fields, so the instance's own values are not used.
        /// </summary>
        public Rectangle rec(int x, int y, int w, int h)
        {
            return new Rectangle(x, y, w, h);
        }
        /// <summary>
        /// Rectangles that only share an edge, such as (0,0,10,10) and (10,0,5,5), give false.
        /// </summary>
        public bool getinter(Rectangle A, Rectangle B)
        {
            if (A.Intersects(B))
                return true;
            else
                return false;
        }
        public position(int x, int y, int l, int t, int w, int h, bool b)
        {
            this.x = x;
            this.y = y;
            this.l = l;
            this.t = t;
            this.w = w;
            this.h = h;
            blockgo = b;
        }

        /// <summary>
        /// Gets a random number, lower than the inputted number
        /// </summary>
        public static int ran(int n)
        {
            // Returns 0 to n-1; n of 0 gives 0, negative n throws.
            return generator.Next(n);
    }
    }

}
