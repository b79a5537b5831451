// Creates the game, runs its loop until it exits, then disposes it through the using declaration.
using var game = new TestLevelAndMovement.Game1();
game.Run();
