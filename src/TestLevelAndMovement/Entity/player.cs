/*
 * A keyboard-controlled, animated player figure for a multi-player level. It moves on diagonal
 * axes, jumps along a parabola, falls off platforms, shoves or lands on other players and flickers
 * while temporarily immune. Update runs each frame's chain in a fixed order: clear the key flags,
 * check for falling, apply the four directional moves, start a jump, advance the jump arc, pick
 * the animation, expire immunity, apply the camera-edge push, then advance the skeleton. Every
 * position change also shifts boundingSphereOtherPlayers by the same amount, so that sphere keeps
 * tracking the figure. Other players are reached through GameScreen.playerList at index playerID -
 * 1, so IDs 1 to 4 must match the list order.
 */
using System;
using System.Linq;
using TestLevelAndMovement.ScreenManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MGSkinnedModel;
using Microsoft.Xna.Framework.Input;


namespace TestLevelAndMovement.Entity {
	public class Player
	{

		/// <summary>
		/// The skinning data comes from the model's Tag and feeds the AnimationPlayer. The absolute
		/// bone transforms are used only to place each mesh's bounding sphere.
		/// </summary>
		SkinningData skinningData;
		Model model;
		Matrix[] modelTransforms;
		public AnimationPlayer animation { get; private set; }

		public Vector3 position;
		public Vector3 rotation = Vector3.Zero;
		public Vector3 scale = Vector3.One;
		public Vector3 resetPosition;
		/// <summary>
		/// Each step is scaled by this value. Update resets it to 0.04 after the moves and adds
		/// 0.02 before them while jumping, so a jumping step up is (1,0,-1)*0.06.
		/// </summary>
		public float velocity;

		/// <summary>
		/// Set when a jump starts and cleared by the landing test in JumpCalculation. While it is
		/// set, CheckFalling does not pull the figure down.
		/// </summary>
		private bool hasJumped;
		/// <summary>
		/// Cleared while the figure is falling, which blocks JumpMovement until the ground sphere
		/// touches a floor box again.
		/// </summary>
		private bool enableJumping;
		private bool first;
		public bool disableJumpFromBeingHit;
		
		/// <summary>
		/// Holds Setup.doubleCountTime at the start of the jump. It is reset whenever the figure
		/// lands on another player, which restarts the arc.
		/// </summary>
		private double jumpTime;
		private bool keypressed;
		/// <summary>
		/// While this is set, each step is halved and Render makes the figure flicker.
		/// </summary>
		private bool untargatable;
		private double timeUntargatable;
		private int untargatbleFrameCounter;
		private int showUntargatableFrames;

        /// <summary>
        /// Starts true so that CheckFalling leaves a freshly spawned figure in place until its
        /// first move.
        /// </summary>
        private bool hasentMoved;
		/// <summary>
		/// Holds the ID of the player last hit by checkCollisionPlayer, or 0 once move finds both
		/// axes free.
		/// </summary>
		private int collidedWith;
		private bool lockedMovement;
		public float knockBackAngle;
		public bool denyBackwardsMovement;

		/// <summary>
		/// The facing yaw in degrees, fed to the bone transform in Update. Up is 135, down 315,
		/// right 45 and left 225, and Left/Right add or subtract 45 when combined with Up or Down.
		/// </summary>
		public float degrees;
		public Keys UP;
		public Keys DOWN;
		public Keys Left;
		public Keys right;
		public Keys jump;
		public Keys hit;

		/// <summary>
		/// These record whether Up or Down moved the figure this frame. Update clears them first,
		/// and MoveLeft and MoveRight read them to build diagonals.
		/// </summary>
		private bool UPKEYPRESSED;
		private bool DOWNKEYPRESSED;

		public bool moving;
		public bool movingPlaying;
		public bool hasMovedDuringFrame;
		public bool punchPlaying;
		private bool hasMoved;
		private bool cancelJump;

		public BoundingSphere boundingSphereOtherPlayers = new BoundingSphere(Vector3.Zero, 0f);
		public BoundingSphere boundingSphereGround = new BoundingSphere(Vector3.Zero, 0f);

		public bool playDeathSound = true;
		public int playerID;
        public bool alreadyDead;
		public bool hasfinished;
        public bool winHandled;
        public bool idlePlaying = true;


		public bool isAlive = true;
		/// <summary>
		/// The order of calls matters here. playerID must be set before LoadModel picks the asset,
		/// LoadTransforms needs the model, and BuildBoundingSphere needs both the bone transforms
		/// and the position.
		/// </summary>
		public Player(Vector3 pos, Keys UP, Keys DOWN, Keys Left, Keys right,Keys jump,Keys hit,int playerID)
		{
			this.UP = UP;
			this.DOWN = DOWN;
			this.Left = Left;
			this.right = right;
			this.jump = jump;
			this.hit = hit;
			this.playerID = playerID;
			resetPosition = pos;
			hasMoved = false; ;
			hasentMoved = true;
			degrees = 135;
			enableJumping = true;
			hasJumped = false;
			position = pos;
			velocity = 0.04f; 
			cancelJump = false;
			LoadModel();
			LoadTransforms();
			BuildBoundingSphere();
			// The Setup flags limit setNewEffect to the first Player created with each ID. Its
			// cast expects the original BasicEffect on every mesh part.
			SetAnimation(playerID);
		}

		private void LoadTransforms() {
			modelTransforms = new Matrix[model.Bones.Count];

			model.CopyAbsoluteBoneTransformsTo(modelTransforms);

			skinningData = model.Tag as SkinningData;
			animation = new AnimationPlayer(skinningData);
			idlePlaying = true;
			movingPlaying = false; ;
		}
		/// <summary>
		/// Only IDs 1 to 4 load a model. Any other ID leaves the model null, and LoadTransforms
		/// then fails on model.Bones.
		/// </summary>
		private void LoadModel() {
			switch (playerID) {
				case (1):
					model = Setup.content.Load<Model>("remy");
					break;
				case (2):
					model = Setup.content.Load<Model>("remy_blue");
					break;
				case (3):
					model = Setup.content.Load<Model>("remy_orange");
					break;
				case (4):
					model = Setup.content.Load<Model>("remy_white");
					break;
			}
		}

		private void SetAnimation(int playerID) {
			switch (playerID) {
				case (1):
					if (!Setup.PlayerOneAnimationSet) {
						setNewEffect();
						Setup.PlayerOneAnimationSet = true;
					}
					break;
				case (2):
					if (!Setup.PlayerTwoAnimationSet) {
						setNewEffect();
						Setup.PlayerTwoAnimationSet = true;
					}
					break;
				case (3):
					if (!Setup.PlayerThreeAnimationSet) {
						setNewEffect();
						Setup.PlayerThreeAnimationSet = true;
					}
					break;
				case (4):
					if (!Setup.PlayerFourAnimationSet) {
						setNewEffect();
						Setup.PlayerFourAnimationSet = true;
					}
					break;

			}
		}

        /// <summary>
        /// Merges every mesh sphere, placed by its parent bone, into one sphere starting from an
        /// empty sphere at the origin. It then scales the result by 0.001 and moves it to 0.05
        /// below the position. The ground sphere has radius 0.15 and sits 0.3 below the position,
        /// the same offset Draw uses for the feet.
        /// </summary>
        private void BuildBoundingSphere()
        {
            BoundingSphere sphere = new BoundingSphere();
            foreach (ModelMesh mesh in model.Meshes) {
                BoundingSphere transformed = mesh.BoundingSphere.Transform(modelTransforms[mesh.ParentBone.Index]);
                sphere = BoundingSphere.CreateMerged(sphere, transformed);
            }
            boundingSphereGround = new BoundingSphere(new Vector3(position.X, position.Y-0.3f, position.Z), 0.15f);
            boundingSphereOtherPlayers = sphere;
            boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateScale(0.001f) * Matrix.CreateTranslation(new Vector3(position.X, position.Y - 0.05f, position.Z)));
        }

        /// <summary>
        /// Moves the figure diagonally up-screen. With velocity 0.04 the step is (0.04,0,-0.04), or
        /// (0.02,0,-0.02) while untargatable.
        /// </summary>
        private void MoveUP() {
            if (Keyboard.GetState().IsKeyDown(UP))
            {
                moving = true;
                // The walk clip "0" restarts only when it isn't already running and no punch is
                // playing, so holding several keys doesn't restart it each call.
                if (moving && !movingPlaying && !punchPlaying) {
                    animation.Stop();
                    animation.StartClip("0", true);
                    movingPlaying=true;
                    idlePlaying = false;

                }
                hasMovedDuringFrame = true;
                hasentMoved = false;
                keypressed = true;
                Vector3 step = Vector3.Zero;
                if(untargatable) {
    				step = new Vector3(0.5f,0,-0.5f) * velocity;
    			}
                else {
    				step = new Vector3(1,0,-1) * velocity;
    			}
                degrees = 135;
                UPKEYPRESSED = true;
                move(step);
                hasMoved = true;
            }
        }

        /// <summary>
        /// This move is skipped while CheckIfInFrustum has set denyBackwardsMovement, which keeps
        /// the figure from walking back past the bottom of the view.
        /// </summary>
        private void MoveDOWN()
        {
            if (Keyboard.GetState().IsKeyDown(DOWN) && denyBackwardsMovement == false)
            {
                moving = true;
                if (moving && !movingPlaying && !punchPlaying) {
                    animation.Stop();
                    animation.StartClip("0", true);
                    movingPlaying = true;
                    idlePlaying = false;
                }
                hasMovedDuringFrame = true;
                hasentMoved = false;
                DOWNKEYPRESSED = true;
                keypressed = true;
                Vector3 step = Vector3.Zero;
                if(untargatable) {
    				step = new Vector3(-0.5f,0,0.5f) * velocity;
    			}
                else {
    				step = new Vector3(-1,0,1) * velocity;
    			}
                degrees = 315;
                move(step);
                hasMoved = true;
            }
        }
		/// <summary>
		/// Starting a jump only records the start time and sets the flag. The vertical motion
		/// itself happens in JumpCalculation, later in the same Update.
		/// </summary>
		private void JumpMovement() {
			if(Keyboard.GetState().IsKeyDown(jump)) {
				if((enableJumping && !hasJumped) && !disableJumpFromBeingHit)
				{
					moving = true;
					if (moving && !movingPlaying && !punchPlaying) {
						animation.StartClip("0", true);
						movingPlaying = true;
                        idlePlaying = false;
                    }
					hasMovedDuringFrame = true;
					hasJumped = true;
					jumpTime = Setup.doubleCountTime;
					Setup.asset.m_PunchSound.Play();
				}
			}
		}
        /// <summary>
        /// Runs after MoveUP, MoveDOWN and MoveLeft, so keypressed shows whether one of them
        /// already moved the figure. For Up+Right, (0.04,0,-0.04) plus (0,0,0.04) gives (0.04,0,0)
        /// with degrees 90. For Down+Right, (-0.04,0,0.04) plus (0.04,0,0) gives (0,0,0.04) with
        /// degrees 360.
        /// </summary>
        private void MoveRight()
        {
            if (Keyboard.GetState().IsKeyDown(right))
            {
                moving = true;
                if (moving && !movingPlaying && !punchPlaying) {
                    animation.Stop();
                    animation.StartClip("0", true);
                    movingPlaying = true;
                    idlePlaying = false;
                }
                hasMovedDuringFrame = true;
                hasentMoved = false;
                Vector3 step = Vector3.Zero;
                // When only Left was held, keypressed is true but neither flag is set, so the step
                // stays zero and Right adds nothing.
                if (keypressed) {
                    if (UPKEYPRESSED)
                    {
                        if (untargatable) {
        					step = new Vector3(0,0,0.5f) * velocity;
        				}
                        else {
                            step = new Vector3(0,0,1) * velocity;
        				}
                        degrees -= 45;
                    
                    }
                    else if (DOWNKEYPRESSED)
                    {
                        if (untargatable) {
        					step = new Vector3(0.5f,0,0) * velocity;
        				}
                        else {
            				step = new Vector3(1,0,0) * velocity;
        				}
                        degrees += 45;
                    }
                }
                else
                {
                    if (untargatable) {
        					step = new Vector3(0.5f,0,0.5f) * velocity;
        				}
                        else {
					        step = new Vector3(1,0,1) * velocity;
				        }
                    keypressed = true;
                    degrees = 45;
                }
                move(step);
                hasMoved = true;
            }
        }
        /// <summary>
        /// Combined with Up or Down, this uses fixed steps of 0.03 (0.015 while untargatable) that
        /// are not scaled by velocity. For Up+Left, (0.04,0,-0.04) plus (-0.03,0,0) gives
        /// (0.01,0,-0.04) with degrees 180.
        /// </summary>
        private void MoveLeft()
        {
            if (Keyboard.GetState().IsKeyDown(Left))
            {
                moving = true;
                if (moving && !movingPlaying && !punchPlaying) {
                    animation.Stop();
                    animation.StartClip("0", true);
                    movingPlaying = true;
                    idlePlaying = false;
                }
                hasMovedDuringFrame = true;
                hasentMoved = false;
                Vector3 step = Vector3.Zero;
                if (keypressed) {
                    if (UPKEYPRESSED)
                    {
                        if (untargatable) {
                            step = new Vector3(-0.015f, 0, 0);
                        }
                        else {
							step = new Vector3(-0.03f,0,0);
						}
                        degrees += 45;
                    }
                    else if (DOWNKEYPRESSED)
                    {
                        if (untargatable) {
							step = new Vector3(0,0,-0.015f);
						}
                        else {
							step = new Vector3(0,0,-0.03f);
						}
                        degrees -= 45;
                        Console.WriteLine(degrees);
                    }
                }
                else
                {
                    if (untargatable) {
						step = new Vector3(-0.5f,0,-0.5f) * velocity;
					}
                    else {
						step = new Vector3(-1,0,-1) * velocity;
					}
                    keypressed = true;
                    degrees = 225;
                }
                move(step);
                hasMoved = true;
            }
        }
        /// <summary>
        /// checkCollision tests the ground sphere, which Render re-centres, so this reflects the
        /// position at the last draw. Without floor contact, a figure that is not jumping sinks
        /// 5*0.04 = 0.2 per frame and is marked dead below Y = -3.
        /// </summary>
        private void CheckFalling() {
			if(!checkCollision(position) && !hasJumped && !hasentMoved) {
				move(new Vector3(0, -5, 0) * velocity);
				enableJumping = false;
				if(position.Y < -3) {
					Console.WriteLine("dead");
					isAlive = false;
				}
				hasMoved = true;
			}
			else {
				if(first == true) {
					first = false;
					position.Y = 0.2f;
				}
				enableJumping = true;
			}
		}
        /// <summary>
        /// Switches to the idle clip "1" once a frame passes with no movement and no punch. The
        /// idlePlaying flag keeps the clip from restarting every frame.
        /// </summary>
        private void PlayAnimation() {
			if(animation.PunchingDone == true) {
				punchPlaying = false;
            }
            if (!hasMovedDuringFrame && !idlePlaying && !punchPlaying)
            {
                idlePlaying = true;
                movingPlaying = false;
                animation.Stop();
                animation.StartClip("1", true);
            }
        }
		/// <summary>
		/// Each key is read by its own method in a fixed order, and the diagonal logic relies on Up
		/// and Down running before Left and Right. hasMovedDuringFrame and hasMoved are cleared at
		/// the end, so other players' move calls only see this player's hasMoved while its own
		/// moves are still running.
		/// </summary>
		public virtual void Update()
		{
			UPKEYPRESSED = false;
			DOWNKEYPRESSED = false;
			keypressed = false;
			if(!lockedMovement) {
				CheckFalling();
				// This raises the step size for this frame's moves only; the reset to 0.04 follows
				// right after them.
				if(hasJumped) {
					velocity = velocity + 0.02f;
				}
				MoveUP();
				MoveDOWN();
				MoveLeft();
				MoveRight();
				JumpMovement();
				velocity = 0.04f;
				JumpCalculation(playerID);
			}
			PlayAnimation();
			UpdateUntargatableState();
			CheckIfInFrustum();
            hasMovedDuringFrame = false;
            hasMoved = false;
            // Only scale and yaw go into the animation update. Draw adds the translation through
            // the effect's World matrix.
            Matrix boneTransform = Matrix.CreateScale(0.05f) * Matrix.CreateRotationY(MathHelper.ToRadians(degrees)); // Draw places the figure
			animation.Update(Setup.gameTime.ElapsedGameTime, boneTransform);
		}
		/// <summary>
		/// When the ground sphere touches the bottom plane of the view (only counted if movement
		/// isn't locked) or lies in front of it, the figure is pushed one up-step of (0.04,0,-0.04)
		/// without collision checks and Down is blocked. Otherwise Down is allowed again.
		/// </summary>
		private void CheckIfInFrustum() {
			if((GameScreen.camera.frustum.Bottom.Intersects(boundingSphereGround) == PlaneIntersectionType.Intersecting && !lockedMovement) || GameScreen.camera.frustum.Bottom.Intersects(boundingSphereGround) == PlaneIntersectionType.Front) {

				forceMove(new Vector3(1, 0, -1) * velocity);
				hasentMoved = false;
				denyBackwardsMovement = true;
			}
			else {
				denyBackwardsMovement = false;
			}
		}
		/// <summary>
		/// The arc is applied as a per-frame height change f(t) = 0.35(t+0.2) - 0.7(t+0.2)^2, where
		/// t is the time since the jump started. At t=0 that is 0.07 - 0.028 = 0.042 up. It reaches
		/// zero at t=0.3, and at t=0.5 it is 0.245 - 0.343 = -0.098.
		/// </summary>
		public void JumpCalculation(int playerID)
		{ 
			if (hasJumped && !cancelJump)
			{
                float jump = (float)((0.35f * ((Setup.doubleCountTime - jumpTime + 0.2f)) - 0.7f * Math.Pow((Setup.doubleCountTime - jumpTime + 0.2f), 2)));
				// Only while descending, this tests the point below for another player's sphere. A
				// hit restarts the arc, bouncing this figure, and makes the player underneath
				// untargatable.
				if (jump < 0) {
					Tuple<bool, int> detectCollision = checkCollisionPlayer(new Vector3(position.X, position.Y + jump, position.Z));
					if (detectCollision.Item1) {
						jumpTime = Setup.doubleCountTime;
						MakeUntargatable(detectCollision.Item2, "jump");
	
			}
		}
				position.Y += jump;
				boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, jump, 0)));
			}
			// Once cancelJump is set, the figure drops a fixed 0.1 per frame in addition to the
			// arc term until the landing test passes.
			if (cancelJump && hasJumped)
			{
				position.Y -= 0.1f;
				boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, -0.1f, 0)));
			}
			// A jump ends when time has advanced past jumpTime and Y is at or below 0.25, roughly
			// the floor height used after falling.
			if (Setup.doubleCountTime - jumpTime > 0 && position.Y <= 0.25f && hasJumped)
			{
                Console.WriteLine(position.Y);
				hasJumped = false;
				cancelJump = false;
			}
		}
		/// <summary>
		/// Acts on the player at playerID - 1, not necessarily on this one. "knockback" locks that
		/// player's movement and sets its knockBackAngle to the collider's facing, replacing this
		/// player's degrees; collider must be a valid 1-based ID. "jump" grants immunity without
		/// locking. Any other string does nothing.
		/// </summary>
		public void MakeUntargatable(int playerID, String knockback, int collider = 0)
		{
			if (knockback == "knockback") {
				GameScreen.playerList[playerID-1].lockedMovement = true;
				GameScreen.playerList[playerID-1].knockBackAngle = degrees;
				GameScreen.playerList[playerID-1].untargatable = true;
				GameScreen.playerList[playerID-1].timeUntargatable = Setup.doubleCountTime;
				GameScreen.playerList[playerID-1].disableJumpFromBeingHit = true;
				GameScreen.playerList[playerID-1].knockBackAngle = GameScreen.playerList[collider-1].degrees;
				collidedWith = 0;
			}
			else if (knockback == "jump") {
				GameScreen.playerList[playerID-1].untargatable = true;
				GameScreen.playerList[playerID-1].timeUntargatable = Setup.doubleCountTime;
				GameScreen.playerList[playerID-1].disableJumpFromBeingHit = true;
			}
		}
		/// <summary>
		/// Compares whole units only. A start time of 10.7 clears immunity while the time is in
		/// [13, 14), which is about 2.3 units later, and only if Update runs in that window.
		/// </summary>
		public void UpdateUntargatableState() {
			if ((int)GameScreen.playerList[playerID-1].timeUntargatable + 3 == (int)Setup.doubleCountTime ) {
				GameScreen.playerList[playerID-1].untargatable = false;
				GameScreen.playerList[playerID-1].disableJumpFromBeingHit = false;
			}
		}
		/// <summary>
		/// Shifts the figure and its sphere together without any collision or frustum checks.
		/// </summary>
		public void forceMove(Vector3 v) {
			position += v;
			boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(v));
		}
		/// <summary>
		/// The X and Z moves are tested separately, so a blocked axis doesn't stop sliding along
		/// the other. The whole step is dropped if the moved sphere would cross the top plane of
		/// the view. A blocking player that hasn't moved this frame and isn't untargatable is
		/// shoved along by the same amount.
		/// </summary>
		private void move(Vector3 v, int param = 0) {
			Tuple<bool, int> detectCollisionX = checkCollisionPlayer(new Vector3(position.X + v.X, position.Y, position.Z));
			Tuple<bool, int> detectCollisionZ = checkCollisionPlayer(new Vector3(position.X, position.Y, position.Z + v.Z));
			if (!IntersectsFrustum(v.Z, v.X)) {
				if (!detectCollisionX.Item1 && !detectCollisionZ.Item1 && !detectCollisionZ.Item1)
				{
					collidedWith = 0;
				}
				if (!detectCollisionX.Item1) {
					position.X += v.X;
					boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(v.X, 0, 0)));
				}
				else if (!GameScreen.playerList[detectCollisionX.Item2 - 1].hasMoved && !GameScreen.playerList[detectCollisionX.Item2 - 1].untargatable) {
					position.X += v.X;
					boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(v.X, 0, 0)));
					GameScreen.playerList[detectCollisionX.Item2 - 1].position.X += v.X;
					GameScreen.playerList[detectCollisionX.Item2 - 1].boundingSphereOtherPlayers = GameScreen.playerList[detectCollisionX.Item2 - 1].boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(v.X, 0, 0)));
				}
				if (!detectCollisionZ.Item1) {
					position.Z += v.Z;
					boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, 0, v.Z)));
				}
				else if (!GameScreen.playerList[detectCollisionZ.Item2 - 1].hasMoved && !GameScreen.playerList[detectCollisionZ.Item2 - 1].untargatable) {
					position.Z += v.Z;
					boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, 0, v.Z)));
					GameScreen.playerList[detectCollisionZ.Item2 - 1].position.Z += v.Z;
					GameScreen.playerList[detectCollisionZ.Item2 - 1].boundingSphereOtherPlayers = GameScreen.playerList[detectCollisionZ.Item2 - 1].boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, 0, v.Z)));
				}
				// collidedWith still holds the ID of the blocking player here, because it is
				// cleared only when neither axis is blocked. If that player is also airborne, this
				// jump is cancelled instead of being moved vertically.
				if(hasJumped && (detectCollisionZ.Item1 || detectCollisionX.Item1)) {
					if (GameScreen.playerList[collidedWith - 1].hasJumped) {
						cancelJump = true;
				}
				else {
						position.Y += v.Y;
						boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, v.Y, 0)));
					}
				}
				else {
					position.Y += v.Y;
					boundingSphereOtherPlayers = boundingSphereOtherPlayers.Transform(Matrix.CreateTranslation(new Vector3(0, v.Y, 0)));
				}
			}
		}

		/// <summary>
		/// Returns the first other player whose sphere contains the point, and records that
		/// player's ID in collidedWith. Returns (false, 0) when there is no hit, including when the
		/// list holds only this player.
		/// </summary>
		private Tuple<bool,int> checkCollisionPlayer(Vector3 vec)
		{
			foreach (Player v in GameScreen.playerList) {
				if (v.playerID != playerID) {
					if (v.boundingSphereOtherPlayers.Contains(vec) == ContainmentType.Contains) {
						collidedWith = v.playerID;
						return new Tuple<bool,int>(true,v.playerID);
					}
				}
			}
			return new Tuple<bool, int>(false,0);			
		}
		/// <summary>
		/// Only the top plane counts, and only a sphere straddling it returns true; a sphere
		/// already entirely past the plane is not blocked.
		/// </summary>
		private bool IntersectsFrustum(float Z,float X) {
			BoundingSphere c = boundingSphereOtherPlayers;
			c = c.Transform(Matrix.CreateTranslation(new Vector3(X, 0, Z)));
			if (GameScreen.camera.frustum.Top.Intersects(c) == PlaneIntersectionType.Intersecting) {
				return true;
			}
			else {
				return false;
			}
		}
	
		/// <summary>
		/// The pos argument is not used; the test runs on the ground sphere. Touching a winning
		/// platform locks movement and marks the player finished, independently of the floor
		/// result.
		/// </summary>
		public bool checkCollision(Vector3 pos) {
			bool collided = false;
			foreach (BoundingBox B in World.Floor.gameWinningPlattform) {
				if (B.Intersects(boundingSphereGround)) {
					lockedMovement = true;
					hasfinished = true;
					Console.WriteLine("Spieler {0} gewinnt", playerID);
				}
			}
			foreach (BoundingBox B in World.Floor.collosionRects) {
				if (B.Intersects(boundingSphereGround)) {
					collided = true;
					break;
				}
			}
			return collided;
		}
		/// <summary>
		/// Re-centres the ground sphere on the current position before any collision test on the
		/// next frame. While untargatable, a frame with counter % 6 == 0 and the frame after it are
		/// skipped. Counters 0 and 1 are hidden and 2 through 5 are drawn, so 2 of every 6 frames
		/// are hidden.
		/// </summary>
		public void Render()
		{
			boundingSphereGround.Center = new Vector3(position.X, position.Y-0.3f, position.Z);
			boundingSphereGround.Radius = 0.15f;
			if (untargatable) {
			    if (untargatbleFrameCounter % 6 != 0 && showUntargatableFrames <= 0)
			    {
					Draw();
				}
				else {
					showUntargatableFrames++;
					if(showUntargatableFrames == 2) {
						showUntargatableFrames = 0;
					}
				}
			}
			else {
					Draw();
			}
			untargatbleFrameCounter++;
		}
		/// <summary>
		/// The yaw from degrees reaches the mesh only through SkinTransforms, which Update
		/// computes. World adds scale and moves the feet to 0.3 below the position.
		/// </summary>
		public void Draw() {
			GameScreen.effect.DirectionalLight0.DiffuseColor = new Vector3(1, 1, 1);
			GameScreen.effect.DirectionalLight0.Direction = new Vector3(0,-1,0);
			var boneTransform = Matrix.CreateScale(0.05f) * Matrix.CreateFromYawPitchRoll(0,0,0) * Matrix.CreateTranslation(new Vector3(position.X, position.Y-0.3f, position.Z));
			foreach (ModelMesh mesh in model.Meshes)
			{
				foreach(SkinnedEffect effect in mesh.Effects) {
					effect.SetBoneTransforms(animation.SkinTransforms);
					effect.World = boneTransform;
					effect.View = GameScreen.camera.view;
					effect.Projection = GameScreen.camera.projection;
				}
				mesh.Draw();
			}
		} 

		/// <summary>
		/// Replaces each mesh part's BasicEffect with a SkinnedEffect that keeps its ambient and
		/// diffuse colours and texture, with black specular. Draw depends on this because it
		/// iterates the effects as SkinnedEffect.
		/// </summary>
		private void setNewEffect() {
			foreach (ModelMesh mesh in model.Meshes)
			{
				foreach (ModelMeshPart meshPart in mesh.MeshParts)
				{
					SkinnedEffect effect = new SkinnedEffect(Setup.gDevice);
					BasicEffect oldMeshEffect = (BasicEffect)meshPart.Effect;
					effect.EnableDefaultLighting();
					effect.SpecularColor = Color.Black.ToVector3();
					effect.AmbientLightColor = oldMeshEffect.AmbientLightColor;
					effect.DiffuseColor = oldMeshEffect.DiffuseColor;
					effect.Texture = oldMeshEffect.Texture;
					meshPart.Effect = effect;
				}
			}

		}

        public void Stop()
        {
            animation.Stop();
        }
    }
}
