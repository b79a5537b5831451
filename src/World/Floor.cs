/*
 * Animates three lighting levels and draws a fixed floor layout of colored tiles with them on
 * every Render call. Each call first steps red and green, which move down and up under two
 * direction flags, and yellow, which only climbs. It then makes a long fixed run of
 * MainDraw.floor.Draw calls, each with a translation matrix, a color name, a lighting value, an
 * integer and a string. Tiles lie on the plane y = -0.2 and spread from about x = 0, z = -5 to x =
 * 114, z = -119. Lighting state is per instance, while the two box lists and InitDone are static
 * and shared program-wide.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using TestLevelAndMovement.Resources.Models;

namespace TestLevelAndMovement.World
{
    /// <summary>
    /// Each instance carries its own lighting values, direction flags and counter, so two Floor
    /// objects rendered side by side would pulse out of step with each other. The static members
    /// below exist once for the whole program. Render is the only method, and all animation
    /// advances inside it, so nothing changes between calls.
    /// </summary>
    public class Floor
    {
        /// <summary>
        /// Static, so one list exists for the whole process and is shared by every Floor instance
        /// and by any code that names Floor.collosionRects. It is created when the type is first
        /// initialized and starts empty. BoundingBox is an XNA struct, so entries are stored and
        /// returned as copies, and editing a value read from the list does not change the stored
        /// entry. Render neither reads nor adds to this list.
        /// </summary>
        public static List<BoundingBox> collosionRects = new List<BoundingBox>();
        /// <summary>
        /// Static and shared in the same way as collosionRects, with the same copy behavior for its
        /// BoundingBox entries. It starts empty, and Render neither reads nor fills it, so anything
        /// it holds is put there by code outside this class.
        /// </summary>
        public static List<BoundingBox> gameWinningPlattform = new List<BoundingBox>();

        /// <summary>
        /// Starts false and is set to true near the end of Render, after every Draw call of the
        /// pass has returned. Because of that order, code reading it sees true only once a full
        /// pass has completed. If a Draw call throws, the assignment is skipped and the flag keeps
        /// its old value. Nothing in this class sets it back to false, and because it is static,
        /// the first Floor to finish a pass sets it for all.
        /// </summary>
        public static bool InitDone = false;

        /// <summary>
        /// Direction flag for lightingRed: false means Render subtracts 0.02 each call, true means
        /// it adds 0.02. It turns true when red drops below -0.4 and turns false only when red
        /// compares exactly equal to 1.0f. It also gates the green step, so changing when it flips
        /// also changes when green moves.
        /// </summary>
        private bool swapRed = false;
        /// <summary>
        /// Direction flag for lightingGreen, read only together with swapRed. Green moves only
        /// while the two flags differ: it falls when swapRed is true and this flag is false, and
        /// rises when swapRed is false and this flag is true. When both flags match, green holds
        /// its value for that call. It turns true when green drops below -0.4 and false when green
        /// compares exactly equal to 1.0f.
        /// </summary>
        private bool swapGreen = false;
        /// <summary>
        /// Incremented once at the very end of each Render call, after InitDone is set, so it
        /// counts completed passes for this instance. A pass that throws while drawing is not
        /// counted.
        /// </summary>
        private int countFrames = 0;

        /// <summary>
        /// Red value passed alongside the "red" color name. Starts at 1.0 and steps by 0.02 per
        /// call. Falling from 1.0, it first goes below -0.4 on about the 71st call (1.0 - 71 × 0.02
        /// = -0.42), so values handed to Draw can be negative.
        /// </summary>
        private float lightingRed = 1.0f;
        /// <summary>
        /// Green value passed alongside the "green" color name. It also starts at 1.0 but stays
        /// there until red first reverses, because green moves only while swapRed and swapGreen
        /// differ.
        /// </summary>
        private float lightingGreen = 1.0f;
        /// <summary>
        /// Yellow value passed alongside the "yellow" color name. Unlike red and green it has no
        /// direction flag and no bounds. Render adds 0.04 every call, so after n calls it is 1.0 +
        /// 0.04n, for example about 5.0 after 100 calls.
        /// </summary>
        private float lightYellow = 1.0f;


        /// <summary>
        /// Advances the animation by exactly one step and then draws the whole layout, so the pulse
        /// speed depends on how often Render is called. At 60 calls per second, red needs about 71
        /// calls, roughly 1.2 seconds, to fall from 1.0 below -0.4. The steps run before the draws,
        /// so every tile in a pass sees the updated values, and all tiles of one color in the same
        /// pass share one value. Render takes no input and returns nothing; all its output goes
        /// through MainDraw.floor.
        /// </summary>
        public void Render()
        {
            // Red is stepped in its current direction before the thresholds are checked. The check
            // below therefore sees the value after this call's step, and any flip it makes takes
            // effect on the next call.
            if (swapRed == false)
            {
                lightingRed -= 0.02f;
            }
            // swapRed is not changed between this test and the one above, so exactly one of the
            // two red steps runs per call.
            if (swapRed == true)
            {
                lightingRed += 0.02f;
            }
            // Threshold test on the stepped value. Worked case, falling from 1.0: call 70 gives
            // about -0.40, which is not below -0.4 in exact arithmetic, and call 71 gives about
            // -0.42, which sets swapRed. That pass still draws red at -0.42, and call 72 raises it
            // to about -0.40. Float rounding of the repeated 0.02 steps can move the exact call by
            // one.
            if (lightingRed < -0.4f)
            {
                swapRed = true;
            }
            else if (lightingRed == 1.0f)
            {
                // Red goes back to falling only on an exact float match with 1.0f, checked after
                // the step. Because of the else, this test is skipped on any call where red is
                // below -0.4. On the first call red is already 0.98, so this branch does not fire
                // while red falls from its start value.
                swapRed = false;
            }

            // Green's step reads swapRed after the red threshold test above. So on the call where
            // red first goes below -0.4 and swapRed turns true, green already moves in that same
            // call: in the worked case, call 71 leaves red at about -0.42 and green at 0.98.
            // Moving this block above the red test would delay green by one call.
            if (swapRed == true)
            {
                // Green falls by 0.02 only while red is rising and green has not yet reached its
                // lower turn point.
                if (swapGreen == false)
                {
                    lightingGreen -= 0.02f;
                }
            }
            // Green rises only while red is falling and swapGreen is set. At the start both flags
            // are false, so neither green branch applies and green stays at 1.0 for the first 70
            // or so calls.
            if (swapRed == false)
            {
                if (swapGreen == true)
                {
                    lightingGreen += 0.02f;
                }
            }

            // Same threshold pattern as red, tested after green's step. Green only moves on calls
            // where red is rising, so it needs about 71 such calls to fall from 1.0 below -0.4.
            if (lightingGreen < -0.4f)
            {
                // From here green can rise again, but only on calls where swapRed is false, so
                // green's climb waits for red to turn back to falling.
                swapGreen = true;
            }
            else if (lightingGreen == 1.0f)
            {
                // At the start green is exactly 1.0 and held there, so this branch runs on every
                // early call and keeps swapGreen false. Later it switches green back to falling
                // only on an exact float match with 1.0f.
                swapGreen = false;
            }


            // Yellow climbs by 0.04, twice red's step, with no flag, bound or reset, so it only
            // grows for the life of this instance: 1.04 on the first pass, about 2.0 after 25
            // calls.
            lightYellow += 0.04f;

            // From here, each call draws one tile. Matrix.CreateTranslation builds a matrix that
            // moves the model's origin to (x, y, z), here x = 0, y = -0.2, z = -5. Every tile in
            // this method uses y = -0.2 and whole-number x and z, so the layout is a flat one-unit
            // grid running toward larger x and more negative z. A tile's color name and lighting
            // value go together: pairing "red" with lightingRed makes the tile pulse with the
            // other red tiles. This opening group passes 0 as the fourth argument and "solid" as
            // the last.
            MainDraw.floor.Draw(Matrix.CreateTranslation(0.0f, -0.2f, -5.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(0.0f, -0.2f, -6.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(1.0f, -0.2f, -5.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(1.0f, -0.2f, -6.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(0.0f, -0.2f, -7.0f), "red", lightingRed, 0, "solid");
            // This tile, at x = 1, z = -8, passes an empty string instead of "solid", as do most
            // later tiles. Render does not interpret that string; it only forwards it to Draw.
            MainDraw.floor.Draw(Matrix.CreateTranslation(1.0f, -0.2f, -8.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(2.0f, -0.2f, -5.0f), "red", lightingRed, 0, "solid");
            // First green tiles. They draw with lightingGreen, which stays at 1.0 during red's
            // first fall, so in early passes they show a steady value while the red tiles around
            // them change.
            MainDraw.floor.Draw(Matrix.CreateTranslation(2.0f, -0.2f, -9.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(2.0f, -0.2f, -6.0f), "green", lightingGreen, 0, "");
            // First yellow tile, at x = 1, z = -7. It gets lightYellow, the one value that only
            // climbs.
            MainDraw.floor.Draw(Matrix.CreateTranslation(1.0f, -0.2f, -7.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(2.0f, -0.2f, -8.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -8.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -6.0f), "yellow", lightYellow, 0, "");

            // Tiles continue across x = 2 to 5 at z = -7 to -9. Across the layout, z grows more
            // negative as x grows, so the tiles form a band leading away from the start area at z
            // = -5.
            MainDraw.floor.Draw(Matrix.CreateTranslation(4.0f, -0.2f, -7.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(2.0f, -0.2f, -7.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -7.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -8.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(4.0f, -0.2f, -8.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(5.0f, -0.2f, -8.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(5.0f, -0.2f, -9.0f), "red", lightingRed, 0, "");
            // This tile, at x = 6, z = -11, sits two units past the z = -9 tile at the same x. The
            // z = -10 tile at x = 6 is drawn a few calls later, so the call order does not follow
            // the grid order, and only the translation decides where a tile lands.
            MainDraw.floor.Draw(Matrix.CreateTranslation(6.0f, -0.2f, -11.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(5.0f, -0.2f, -12.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(6.0f, -0.2f, -13.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(7.0f, -0.2f, -13.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(6.0f, -0.2f, -9.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(8.0f, -0.2f, -12.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(6.0f, -0.2f, -12.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(6.0f, -0.2f, -10.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(7.0f, -0.2f, -10.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(7.0f, -0.2f, -11.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(7.0f, -0.2f, -12.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(8.0f, -0.2f, -11.0f), "red", lightingRed, 0, "");
            // Around x = 8 to 10, z = -12 to -16, the layout widens into a patch. Reordering calls
            // changes only the order in which Draw runs, not any tile's position, color or
            // lighting value for the pass.
            MainDraw.floor.Draw(Matrix.CreateTranslation(9.0f, -0.2f, -13.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(8.0f, -0.2f, -13.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(8.0f, -0.2f, -14.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(9.0f, -0.2f, -12.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(10.0f, -0.2f, -13.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(10.0f, -0.2f, -14.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(11.0f, -0.2f, -14.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(10.0f, -0.2f, -15.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(9.0f, -0.2f, -15.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(9.0f, -0.2f, -16.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(10.0f, -0.2f, -16.0f), "yellow", lightYellow, 0, "");
            // Five consecutive green tiles cover x = 11 to 12, z = -15 to -17. They all use
            // lightingGreen, so within one pass they all show the same value.
            MainDraw.floor.Draw(Matrix.CreateTranslation(12.0f, -0.2f, -15.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(11.0f, -0.2f, -15.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(11.0f, -0.2f, -16.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(12.0f, -0.2f, -16.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(11.0f, -0.2f, -17.0f), "green", lightingGreen, 0, "");

            // Group at x = 12 to 14, z = -15 to -18, on the same one-unit grid as the earlier
            // groups.
            MainDraw.floor.Draw(Matrix.CreateTranslation(12.0f, -0.2f, -18.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -15.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -15.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -16.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -16.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(12.0f, -0.2f, -17.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -17.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -17.0f), "yellow", lightYellow, 0, "");

            // Column pair at x = 13 and 14 from z = -18 to -22. The last two red tiles, at z = -21
            // and -22, lead toward the next group.
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -18.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -18.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -19.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -19.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -20.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -20.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(14.0f, -0.2f, -21.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -21.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(13.0f, -0.2f, -22.0f), "red", lightingRed, 0, "");

            // Group at x = 15 to 16, z = -19 to -23, mostly green and yellow apart from two red
            // tiles at the top.
            MainDraw.floor.Draw(Matrix.CreateTranslation(15.0f, -0.2f, -19.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(16.0f, -0.2f, -20.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(16.0f, -0.2f, -21.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(15.0f, -0.2f, -21.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(15.0f, -0.2f, -22.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(15.0f, -0.2f, -23.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(16.0f, -0.2f, -23.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(16.0f, -0.2f, -22.0f), "green", lightingGreen, 0, "");
            // These two green tiles, at x = 20, z = -22 and -23, sit apart from the x = 15 to 16
            // tiles drawn just before. The tiles between them, at x = 17 to 19, are drawn in the
            // next groups and near the end of Render, so reading the calls in sequence does not
            // show the shape.
            MainDraw.floor.Draw(Matrix.CreateTranslation(20.0f, -0.2f, -23.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(20.0f, -0.2f, -22.0f), "green", lightingGreen, 0, "");

            // Tiles from x = 16 to 20 around z = -24 to -27, ending with one yellow tile at x =
            // 19, z = -21.
            MainDraw.floor.Draw(Matrix.CreateTranslation(16.0f, -0.2f, -25.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(17.0f, -0.2f, -25.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(18.0f, -0.2f, -25.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(18.0f, -0.2f, -24.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(16.0f, -0.2f, -24.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(19.0f, -0.2f, -26.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(19.0f, -0.2f, -27.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(19.0f, -0.2f, -25.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(20.0f, -0.2f, -27.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(20.0f, -0.2f, -26.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(20.0f, -0.2f, -24.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(19.0f, -0.2f, -21.0f), "yellow", lightYellow, 0, "");

            // Continues from x = 18 to x = 24 over z = -22 to -33, mixing all three colors.
            // Because each color has its own value, neighboring tiles can differ widely in the
            // same pass: after 70 calls, red is about -0.40 beside yellow at about 3.8, with green
            // still at 1.0.
            MainDraw.floor.Draw(Matrix.CreateTranslation(19.0f, -0.2f, -22.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(18.0f, -0.2f, -23.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(19.0f, -0.2f, -23.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -25.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(21.0f, -0.2f, -26.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(21.0f, -0.2f, -25.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(21.0f, -0.2f, -27.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -25.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -26.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -27.0f), "yellow", lightYellow, 0, "");
            // The x = 22 to 24 column block runs from z = -27 to -33, with rows of three tiles at
            // each z.
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -28.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -29.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -27.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(24.0f, -0.2f, -27.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -28.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -29.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(24.0f, -0.2f, -28.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(24.0f, -0.2f, -29.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -30.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -30.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(24.0f, -0.2f, -30.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -31.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -31.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(24.0f, -0.2f, -31.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(22.0f, -0.2f, -32.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -32.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(23.0f, -0.2f, -33.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(24.0f, -0.2f, -33.0f), "red", lightingRed, 0, "");

            // A stretch at z = -31 to -34 runs from x = 25 to 31. The matrix passed for each tile
            // is a pure translation, so no rotation or scaling is applied here to any tile.
            MainDraw.floor.Draw(Matrix.CreateTranslation(25.0f, -0.2f, -33.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(26.0f, -0.2f, -33.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(27.0f, -0.2f, -33.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(28.0f, -0.2f, -33.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(29.0f, -0.2f, -33.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(25.0f, -0.2f, -31.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(26.0f, -0.2f, -31.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(27.0f, -0.2f, -31.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(25.0f, -0.2f, -32.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(26.0f, -0.2f, -32.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(27.0f, -0.2f, -32.0f), "red", lightingRed, 0, "");
            // Six green tiles in two rows of three, x = 28 to 30 at z = -31 and -32, sit beside
            // the red block at x = 25 to 27 on the same rows.
            MainDraw.floor.Draw(Matrix.CreateTranslation(28.0f, -0.2f, -31.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(29.0f, -0.2f, -31.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(30.0f, -0.2f, -31.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(28.0f, -0.2f, -32.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(29.0f, -0.2f, -32.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(30.0f, -0.2f, -32.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(30.0f, -0.2f, -34.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(29.0f, -0.2f, -34.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(31.0f, -0.2f, -34.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(31.0f, -0.2f, -33.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(30.0f, -0.2f, -33.0f), "yellow", lightYellow, 0, "");
            // Tiles from z = -35 to -39 around x = 30 to 37, alternating colors closely, so
            // brightness differs from tile to tile within a row.
            MainDraw.floor.Draw(Matrix.CreateTranslation(31.0f, -0.2f, -36.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(32.0f, -0.2f, -35.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(30.0f, -0.2f, -35.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(32.0f, -0.2f, -36.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(33.0f, -0.2f, -36.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(32.0f, -0.2f, -37.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(33.0f, -0.2f, -37.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(34.0f, -0.2f, -36.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(34.0f, -0.2f, -37.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(35.0f, -0.2f, -37.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(33.0f, -0.2f, -38.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(34.0f, -0.2f, -38.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(35.0f, -0.2f, -38.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(36.0f, -0.2f, -38.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(34.0f, -0.2f, -39.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(35.0f, -0.2f, -39.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(36.0f, -0.2f, -39.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(37.0f, -0.2f, -39.0f), "green", lightingGreen, 0, "");
            // A red patch at x = 35 to 38, z = -40 to -43, with one green tile at x = 38, z = -42,
            // followed by green tiles at z = -44 and -45. Red tiles share one value per pass, so
            // the red part brightens and darkens as one.
            MainDraw.floor.Draw(Matrix.CreateTranslation(35.0f, -0.2f, -40.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(36.0f, -0.2f, -40.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(37.0f, -0.2f, -40.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(36.0f, -0.2f, -41.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(38.0f, -0.2f, -41.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(37.0f, -0.2f, -42.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(38.0f, -0.2f, -42.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(37.0f, -0.2f, -43.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(38.0f, -0.2f, -43.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(38.0f, -0.2f, -44.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(39.0f, -0.2f, -44.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(38.0f, -0.2f, -45.0f), "green", lightingGreen, 0, "");
            // The layout jumps to x = 40 to 43 at z = -46 to -48, the start of a denser area
            // reaching x = 52 by z = -56.
            MainDraw.floor.Draw(Matrix.CreateTranslation(41.0f, -0.2f, -46.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(42.0f, -0.2f, -46.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(43.0f, -0.2f, -46.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(40.0f, -0.2f, -47.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(41.0f, -0.2f, -47.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(42.0f, -0.2f, -47.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(43.0f, -0.2f, -47.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(41.0f, -0.2f, -48.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(42.0f, -0.2f, -48.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(43.0f, -0.2f, -48.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(44.0f, -0.2f, -48.0f), "green", lightingGreen, 0, "");
            // Tiles at z = -49 to -53, from x = 42 to 49, with mostly four tiles per row.
            MainDraw.floor.Draw(Matrix.CreateTranslation(43.0f, -0.2f, -49.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(45.0f, -0.2f, -49.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(42.0f, -0.2f, -49.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(43.0f, -0.2f, -50.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(44.0f, -0.2f, -50.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(45.0f, -0.2f, -50.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(46.0f, -0.2f, -50.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(44.0f, -0.2f, -51.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(45.0f, -0.2f, -51.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(46.0f, -0.2f, -51.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(47.0f, -0.2f, -51.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(45.0f, -0.2f, -52.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(46.0f, -0.2f, -52.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(47.0f, -0.2f, -52.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(48.0f, -0.2f, -52.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(46.0f, -0.2f, -53.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(49.0f, -0.2f, -53.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(47.0f, -0.2f, -54.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(48.0f, -0.2f, -54.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(49.0f, -0.2f, -54.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(50.0f, -0.2f, -54.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(48.0f, -0.2f, -55.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(49.0f, -0.2f, -55.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(50.0f, -0.2f, -55.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(51.0f, -0.2f, -55.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(49.0f, -0.2f, -56.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(50.0f, -0.2f, -56.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(51.0f, -0.2f, -56.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(52.0f, -0.2f, -56.0f), "yellow", lightYellow, 0, "");
            // Area around x = 50 to 58, z = -57 to -62, including a red row at z = -59 from x = 53
            // to 57 and a green column at x = 57 from z = -60 to -62.
            MainDraw.floor.Draw(Matrix.CreateTranslation(50.0f, -0.2f, -57.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(51.0f, -0.2f, -57.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(52.0f, -0.2f, -57.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(53.0f, -0.2f, -57.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(51.0f, -0.2f, -58.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(52.0f, -0.2f, -58.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(53.0f, -0.2f, -58.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(54.0f, -0.2f, -58.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(52.0f, -0.2f, -59.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(53.0f, -0.2f, -59.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(54.0f, -0.2f, -59.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(55.0f, -0.2f, -59.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(56.0f, -0.2f, -59.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(57.0f, -0.2f, -59.0f), "red", lightingRed, 0, "");
            // The green column at x = 57 runs from z = -60 to -62, next to the yellow row at z =
            // -62 from x = 54 to 56.
            MainDraw.floor.Draw(Matrix.CreateTranslation(57.0f, -0.2f, -60.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(57.0f, -0.2f, -61.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(57.0f, -0.2f, -62.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(54.0f, -0.2f, -60.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(54.0f, -0.2f, -61.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(54.0f, -0.2f, -62.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(55.0f, -0.2f, -62.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(56.0f, -0.2f, -62.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(58.0f, -0.2f, -61.0f), "green", lightingGreen, 0, "");

            // Group from x = 59 to 72, z = -63 to -76, the widest run of calls between blank
            // separators.
            MainDraw.floor.Draw(Matrix.CreateTranslation(60.0f, -0.2f, -63.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(61.0f, -0.2f, -63.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(59.0f, -0.2f, -64.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(59.0f, -0.2f, -64.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(60.0f, -0.2f, -64.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(61.0f, -0.2f, -64.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -64.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(60.0f, -0.2f, -65.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(61.0f, -0.2f, -65.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -65.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(63.0f, -0.2f, -65.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(61.0f, -0.2f, -66.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -66.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(63.0f, -0.2f, -66.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(64.0f, -0.2f, -66.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(64.0f, -0.2f, -67.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(63.0f, -0.2f, -67.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -67.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(63.0f, -0.2f, -68.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(64.0f, -0.2f, -68.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(65.0f, -0.2f, -68.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(66.0f, -0.2f, -68.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(66.0f, -0.2f, -69.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(67.0f, -0.2f, -69.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(67.0f, -0.2f, -70.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -68.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -69.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -70.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(62.0f, -0.2f, -71.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(63.0f, -0.2f, -70.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(64.0f, -0.2f, -70.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(64.0f, -0.2f, -71.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(63.0f, -0.2f, -71.0f), "red", lightingRed, 0, "");
            // Tiles at x = 65 to 69, z = -70 to -76, including a yellow column at x = 69 from z =
            // -74 to -76.
            MainDraw.floor.Draw(Matrix.CreateTranslation(65.0f, -0.2f, -72.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(65.0f, -0.2f, -70.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(65.0f, -0.2f, -71.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(67.0f, -0.2f, -72.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(67.0f, -0.2f, -73.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(68.0f, -0.2f, -72.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(68.0f, -0.2f, -73.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(69.0f, -0.2f, -73.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(69.0f, -0.2f, -74.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(69.0f, -0.2f, -75.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(69.0f, -0.2f, -76.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(70.0f, -0.2f, -74.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(71.0f, -0.2f, -74.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(71.0f, -0.2f, -75.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(70.0f, -0.2f, -76.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(71.0f, -0.2f, -76.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(72.0f, -0.2f, -75.0f), "yellow", lightYellow, 0, "");
            // Group from x = 73 to 85, z = -77 to -88. Rows at a constant z run along x, for
            // example z = -81 from x = 76 to 79.
            MainDraw.floor.Draw(Matrix.CreateTranslation(74.0f, -0.2f, -77.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(73.0f, -0.2f, -78.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(74.0f, -0.2f, -78.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(75.0f, -0.2f, -77.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(76.0f, -0.2f, -78.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(75.0f, -0.2f, -78.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(76.0f, -0.2f, -79.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(75.0f, -0.2f, -79.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(74.0f, -0.2f, -79.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(77.0f, -0.2f, -80.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(76.0f, -0.2f, -80.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(75.0f, -0.2f, -80.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(79.0f, -0.2f, -81.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(78.0f, -0.2f, -81.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(77.0f, -0.2f, -81.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(76.0f, -0.2f, -81.0f), "yellow", lightYellow, 0, "");
            // Rows at z = -82 to -85 each hold three or four tiles between x = 77 and 82, shifting
            // one unit in x as z decreases.
            MainDraw.floor.Draw(Matrix.CreateTranslation(80.0f, -0.2f, -82.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(79.0f, -0.2f, -82.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(78.0f, -0.2f, -82.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(77.0f, -0.2f, -82.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(81.0f, -0.2f, -83.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(80.0f, -0.2f, -83.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(79.0f, -0.2f, -83.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(78.0f, -0.2f, -83.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(82.0f, -0.2f, -84.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(81.0f, -0.2f, -84.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(80.0f, -0.2f, -84.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(79.0f, -0.2f, -84.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(82.0f, -0.2f, -85.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(81.0f, -0.2f, -85.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(80.0f, -0.2f, -85.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(81.0f, -0.2f, -86.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(83.0f, -0.2f, -86.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(84.0f, -0.2f, -86.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(82.0f, -0.2f, -87.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(83.0f, -0.2f, -87.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(84.0f, -0.2f, -87.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(85.0f, -0.2f, -87.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(85.0f, -0.2f, -88.0f), "yellow", lightYellow, 0, "");

            // Group from x = 87 to 94, z = -90 to -97.
            MainDraw.floor.Draw(Matrix.CreateTranslation(87.0f, -0.2f, -90.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(88.0f, -0.2f, -90.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(87.0f, -0.2f, -91.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(88.0f, -0.2f, -91.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(89.0f, -0.2f, -91.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(89.0f, -0.2f, -92.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(90.0f, -0.2f, -92.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(89.0f, -0.2f, -93.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(90.0f, -0.2f, -93.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(89.0f, -0.2f, -94.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(90.0f, -0.2f, -94.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(90.0f, -0.2f, -95.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(90.0f, -0.2f, -96.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(91.0f, -0.2f, -94.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(92.0f, -0.2f, -94.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(92.0f, -0.2f, -95.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(93.0f, -0.2f, -95.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(93.0f, -0.2f, -96.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(93.0f, -0.2f, -97.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(94.0f, -0.2f, -96.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(94.0f, -0.2f, -97.0f), "yellow", lightYellow, 0, "");
            // These four red tiles, at x = 91 to 92, z = -96 to -97, pass "solid" like the opening
            // group. The string is forwarded unchanged, and the lighting value is still the shared
            // lightingRed.
            MainDraw.floor.Draw(Matrix.CreateTranslation(91.0f, -0.2f, -96.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(91.0f, -0.2f, -97.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(92.0f, -0.2f, -96.0f), "red", lightingRed, 0, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(92.0f, -0.2f, -97.0f), "red", lightingRed, 0, "solid");
            // A yellow row at z = -99 runs from x = 94 to 97, then the tiles continue to x = 98, z
            // = -104.
            MainDraw.floor.Draw(Matrix.CreateTranslation(94.0f, -0.2f, -99.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(95.0f, -0.2f, -99.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(96.0f, -0.2f, -99.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(97.0f, -0.2f, -99.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(94.0f, -0.2f, -100.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(95.0f, -0.2f, -100.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(95.0f, -0.2f, -101.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(95.0f, -0.2f, -102.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(96.0f, -0.2f, -102.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(97.0f, -0.2f, -102.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(97.0f, -0.2f, -100.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(97.0f, -0.2f, -101.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(98.0f, -0.2f, -103.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(97.0f, -0.2f, -103.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(97.0f, -0.2f, -104.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(96.0f, -0.2f, -103.0f), "red", lightingRed, 0, "");
            // Group from x = 99 to 110, z = -105 to -114.
            MainDraw.floor.Draw(Matrix.CreateTranslation(99.0f, -0.2f, -106.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(100.0f, -0.2f, -106.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(100.0f, -0.2f, -105.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(101.0f, -0.2f, -105.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(101.0f, -0.2f, -106.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(102.0f, -0.2f, -106.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(103.0f, -0.2f, -106.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(103.0f, -0.2f, -107.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(104.0f, -0.2f, -107.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(105.0f, -0.2f, -107.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(105.0f, -0.2f, -108.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(106.0f, -0.2f, -108.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(101.0f, -0.2f, -107.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(101.0f, -0.2f, -108.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(101.0f, -0.2f, -109.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(102.0f, -0.2f, -109.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(103.0f, -0.2f, -109.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(104.0f, -0.2f, -109.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(105.0f, -0.2f, -109.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(106.0f, -0.2f, -109.0f), "green", lightingGreen, 0, "");
            // Tiles at x = 105 to 110, z = -110 to -114, where rows of two to three tiles step
            // toward larger x.
            MainDraw.floor.Draw(Matrix.CreateTranslation(105.0f, -0.2f, -110.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(107.0f, -0.2f, -110.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(108.0f, -0.2f, -110.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(106.0f, -0.2f, -111.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(107.0f, -0.2f, -111.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(108.0f, -0.2f, -111.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(109.0f, -0.2f, -111.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(108.0f, -0.2f, -112.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(109.0f, -0.2f, -112.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(110.0f, -0.2f, -112.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(110.0f, -0.2f, -113.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(108.0f, -0.2f, -113.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(108.0f, -0.2f, -114.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(109.0f, -0.2f, -114.0f), "yellow", lightYellow, 0, "");
            // Last group before the out-of-order tiles: x = 111 to 113, z = -115 to -118. The tile
            // at x = 112, z = -118 lies next to the final four tiles below.
            MainDraw.floor.Draw(Matrix.CreateTranslation(111.0f, -0.2f, -116.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(112.0f, -0.2f, -116.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(112.0f, -0.2f, -115.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(113.0f, -0.2f, -116.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(113.0f, -0.2f, -115.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(113.0f, -0.2f, -117.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(112.0f, -0.2f, -117.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(112.0f, -0.2f, -118.0f), "green", lightingGreen, 0, "");

            // Tiles around x = 3 to 5, z = -9 to -11, near the start of the layout, are drawn late
            // in the pass. They use the same lighting fields, so drawing them here rather than
            // earlier gives them the same values for this pass.
            MainDraw.floor.Draw(Matrix.CreateTranslation(4.0f, -0.2f, -9.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -10.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -9.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(3.0f, -0.2f, -11.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(4.0f, -0.2f, -10.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(5.0f, -0.2f, -9.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(5.0f, -0.2f, -10.0f), "red", lightingRed, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(4.0f, -0.2f, -11.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(5.0f, -0.2f, -11.0f), "green", lightingGreen, 0, "");

            // Four tiles at x = 17 to 18, z = -21 to -23, fill the area between the x = 16 group
            // and the x = 19 tiles drawn earlier.
            MainDraw.floor.Draw(Matrix.CreateTranslation(18.0f, -0.2f, -21.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(17.0f, -0.2f, -22.0f), "yellow", lightYellow, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(17.0f, -0.2f, -21.0f), "green", lightingGreen, 0, "");
            MainDraw.floor.Draw(Matrix.CreateTranslation(17.0f, -0.2f, -23.0f), "yellow", lightYellow, 0, "");



            // Final 2 by 2 patch at x = 113 to 114, z = -118 to -119. These four calls pass 1 as
            // the fourth argument, while all the calls above pass 0, and they also pass "solid".
            // They use lightYellow, which keeps climbing, so after 1000 calls they draw with about
            // 41.0.
            MainDraw.floor.Draw(Matrix.CreateTranslation(113.0f, -0.2f, -118.0f), "yellow", lightYellow, 1, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(114.0f, -0.2f, -118.0f), "yellow", lightYellow, 1,"solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(113.0f, -0.2f, -119.0f), "yellow", lightYellow, 1, "solid");
            MainDraw.floor.Draw(Matrix.CreateTranslation(114.0f, -0.2f, -119.0f), "yellow", lightYellow, 1, "solid");



            // Set only after every Draw call above has returned, which gives readers of this
            // static flag a point after which one full pass has run. It is assigned on every call,
            // not just the first.
            InitDone = true;
            // Counted last, so a pass is counted only after drawing and InitDone are done. In C#'s
            // default unchecked context, int.MaxValue + 1 wraps to int.MinValue, so the count
            // turns negative after about 2.1 billion calls.
            countFrames++;
        }

    }
}
