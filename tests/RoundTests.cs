/*
 * Plays short rounds on the shared game's thread. StartRound adds players on a SinglePlayerScreen,
 * starts the game and runs one frame. The tests then place players through position or forceMove,
 * hold keys with GameFixture.Press, and run frames until a PostGameScreen appears. They check
 * spawn places, models and the idle clip, falling and dying, finishing on the winning platform,
 * pushing a jumping player, and which winner number each ending gives.
 */
using System;
using System.Linq;
using MGSkinnedModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using TestLevelAndMovement.Entity;
using TestLevelAndMovement.ScreenManager;
using Xunit;

namespace TestLevelAndMovement.Tests
{
    [Collection("Game")]
    public class RoundTests
    {
        // places below the camera's view with no tile under them
        static readonly Vector3 Gap = new Vector3(-4, 0.2f, -1);
        static readonly Vector3 OtherGap = new Vector3(-5, 0.2f, 0);

        readonly GameFixture game;

        public RoundTests(GameFixture game) => this.game = game;

        static GameScreen StartRound(params int[] players)
        {
            var screen = new SinglePlayerScreen();
            Setup.setScreen(screen);
            foreach (int player in players)
                screen.AddPlayer(player);
            screen.StartGame();
            GameFixture.Frame();
            return Assert.IsType<GameScreen>(Setup.currentScreen);
        }

        static PostGameScreen PlayUntilTheRoundEnds()
        {
            // Gives up after 120 frames, which is two seconds at the 1/60 s that Frame passes as
            // elapsed time, and then the type assert fails.
            for (int frame = 0; frame < 120 && !(Setup.currentScreen is PostGameScreen); frame++)
                GameFixture.Frame();
            return Assert.IsType<PostGameScreen>(Setup.currentScreen);
        }

        [Fact]
        public void StartGameStandsEachPlayerAtHisSpawnPlaceWithHisModelsIdleClip()
        {
            game.Run(() =>
            {
                StartRound(1, 2);

                Player[] players = GameScreen.playerList.ToArray();
                Assert.Equal(new[] { 1, 2 }, players.Select(p => p.playerID));
                Assert.Equal(new Vector3(-0.15f, 0.2f, -5.85f), players[0].position);
                Assert.Equal(new Vector3(0.87f, 0.2f, -4.87f), players[1].position);
                // Player 1 is drawn with the remy model and player 2 with remy_blue, and each
                // model's Tag must hold a clip named 0.
                foreach (var (player, model) in players.Zip(new[] { "remy", "remy_blue" }))
                {
                    var skinning = Assert.IsType<SkinningData>(Setup.content.Load<Model>(model).Tag);
                    Assert.Contains("0", skinning.AnimationClips.Keys);
                    Assert.True(player.isAlive);
                    Assert.True(player.idlePlaying);

                    // the hips are drawn straight above the player's place
                    var drawn = (SkinnedEffect)Setup.content.Load<Model>(model).Meshes[0].Effects[0];
                    // Inverting bone 0's inverse bind pose gives that bone's bind position, and
                    // the skin transform times the effect's World takes it to where it is drawn.
                    // Only x and z are compared, within 0.05.
                    Vector3 hips = Vector3.Transform(Matrix.Invert(skinning.InverseBindPose[0]).Translation, player.animation.SkinTransforms[0] * drawn.World);
                    Assert.InRange(Vector2.Distance(new Vector2(hips.X, hips.Z), new Vector2(player.position.X, player.position.Z)), 0, 0.05f);

                    // A new AnimationPlayer with no clip stays in the bind pose, so after the same
                    // half second its matrices must differ from the player's, which shows the idle
                    // clip moves bones.
                    var bindPose = new AnimationPlayer(skinning);
                    bindPose.Update(TimeSpan.FromSeconds(0.5), Matrix.Identity);
                    player.animation.Update(TimeSpan.FromSeconds(0.5), Matrix.Identity);
                    Assert.NotEqual(bindPose.SkinTransforms, player.animation.SkinTransforms);
                }
            });
        }

        [Fact]
        public void ASinglePlayerWithNoTileUnderHimFallsDiesAndNobodyWins()
        {
            game.Run(() =>
            {
                StartRound(1);
                Player player = GameScreen.playerList[0];
                player.position = Gap;

                PostGameScreen end = PlayUntilTheRoundEnds();

                // A lone fall must end with the player dead below y -3 and winner 0.
                Assert.False(player.isAlive);
                Assert.True(player.position.Y < -3);
                Assert.Equal(0, end.winner);
                Assert.True(Setup.game.IsMouseVisible);
            });
        }

        [Fact]
        public void APlayerOnTheWinningPlatformFinishesAndWinsTheRound()
        {
            game.Run(() =>
            {
                StartRound(1);
                Player player = GameScreen.playerList[0];
                player.position = new Vector3(112, 0.2f, -118);
                GameFixture.Frame();
                // from the last tile onto the platform
                player.forceMove(new Vector3(1, 0, 0));

                PostGameScreen end = PlayUntilTheRoundEnds();

                Assert.True(player.hasfinished);
                Assert.True(player.isAlive);
                Assert.Equal(1, end.winner);
            });
        }

        [Fact]
        public void AGroundedPlayerWhoWalksIntoAJumpingOneStillJumpsAfterwards()
        {
            game.Run(() =>
            {
                StartRound(1, 2);
                Player one = GameScreen.playerList[0], two = GameScreen.playerList[1];
                // The offset that puts player two's sphere for other players 0.04 to the right of
                // player one's position, applied only in x and z.
                Vector3 toTheRightOfOne = one.position + new Vector3(0.04f, 0, 0) - two.boundingSphereOtherPlayers.Center;
                two.forceMove(new Vector3(toTheRightOfOne.X, 0, toTheRightOfOne.Z));
                // Right Alt is player two's jump key on the Controls screen, so two jumps while
                // one stands still.
                GameFixture.Press(Keys.RightAlt);
                GameFixture.Frame();
                float twoBefore = two.position.X;
                // Press replaces the held keys, so only D, one of player one's move keys, is down
                // and Right Alt is released.
                GameFixture.Press(Keys.D);
                GameFixture.Frame();
                // The push is how far two moved in x in that one frame. The assert expects 0.04 to
                // three decimal places.
                float pushed = two.position.X - twoBefore;
                // Moves two away by 1 in x and z before one tries his own jump.
                two.forceMove(new Vector3(1, 0, 1));
                GameFixture.Press(Keys.Space);
                GameFixture.Frame();
                // Press with no keys releases them all, so the held Space does not carry into
                // later tests that share the game.
                GameFixture.Press();

                Assert.Equal(0.04f, pushed, 3);
                // One standing above the spawn height of 0.2 shows that his jump still worked
                // after the collision.
                Assert.True(one.position.Y > 0.2f);
            });
        }

        [Fact]
        public void TheLastOfTwoAliveWinsWhenTheOtherFalls()
        {
            game.Run(() =>
            {
                StartRound(1, 2);
                GameScreen.playerList[0].position = Gap;

                Assert.Equal(2, PlayUntilTheRoundEnds().winner);
            });
        }

        [Fact]
        public void WhenTheLastTwoFallInOneFrameNobodyWins()
        {
            game.Run(() =>
            {
                StartRound(1, 2);
                GameScreen.playerList[0].position = Gap;
                GameScreen.playerList[1].position = OtherGap;

                // Both fall within the same frames, so nobody is left alive alone and the winner
                // is 0.
                Assert.Equal(0, PlayUntilTheRoundEnds().winner);
            });
        }

        [Fact]
        public void APlayerCannotBeRemovedWhileTheNextOneIsIn()
        {
            game.Run(() =>
            {
                var screen = new SinglePlayerScreen();
                Setup.setScreen(screen);
                screen.AddPlayer(1);
                screen.AddPlayer(2);
                // Remove(1) while 2 is in must leave both players, and the two frames after
                // StartGame must run without throwing.
                screen.Remove(1);
                screen.StartGame();

                Assert.Equal(new[] { 1, 2 }, GameScreen.playerList.Select(p => p.playerID));
                GameFixture.Frame();
                GameFixture.Frame();
            });
        }
    }
}
