using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using TestLevelAndMovement;
using TestLevelAndMovement.ScreenManager;
using Xunit;

namespace TestLevelAndMovement.Tests
{
    /// <summary>
    /// MonoGame allows one Game a process, and OpenGL only on the thread that made it:
    /// the tests share one Game1 and hand their work to its thread.
    /// </summary>
    public class GameFixture : IDisposable
    {
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Thread thread;
        public Game1 Game;
        public Screen FirstScreen;

        public GameFixture()
        {
            // One thread runs the queued actions in order until CompleteAdding in Dispose ends the
            // loop. Every Game and graphics call in the tests must go through Run.
            thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.Start();
            Run(() =>
            {
                Game = new Game1();
                // One frame lets Game1 set its first screen, which is recorded before any test
                // switches screens.
                Game.RunOneFrame();
                FirstScreen = Setup.currentScreen;
            });
        }

        public void Run(Action action)
        {
            // An exception is caught on the game's thread and thrown again here, so the test that
            // caused it fails and the thread keeps serving the next test.
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { failure = e; }
                    done.Set();
                });
                // Run blocks until the action is done, so the test and the game stay in step.
                done.Wait();
            }
            if (failure != null)
                throw new Exception("on the game's thread", failure);
        }

        /// <summary>one frame of the game as Game1 runs it: Update, then Render</summary>
        public static void Frame()
        {
            // Each frame counts as 1/60 of a second, about 0.0167 s, and the total time comes from
            // Setup.doubleCountTime.
            Setup.Update(new GameTime(TimeSpan.FromSeconds(Setup.doubleCountTime), TimeSpan.FromSeconds(1 / 60.0)));
            Setup.Render();
        }

        /// <summary>holds these keys down, and no other: MonoGame's Keyboard reads the list that SDL's key events fill</summary>
        public static void Press(params Keys[] keys)
        {
            // If SetKeys cannot be found, GetMethod returns null and Invoke then throws a
            // NullReferenceException.
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(keys) });
        }

        public void Dispose()
        {
            // The game is disposed through Run while the thread is still reading the queue;
            // closing the queue first would leave Run waiting forever.
            Run(() => Game.Dispose());
            work.CompleteAdding();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }
}
