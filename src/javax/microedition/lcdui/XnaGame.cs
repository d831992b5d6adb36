/*
 * Hosts the MIDP-style game inside the XNA framework on the phone. The constructor sets up a
 * full-screen 800x480 landscape window updated 30 times per second, Initialize creates XnaLive and
 * Main, and LoadContent fills the shared graphics statics before starting the app. Each Update
 * passes the Back button and touch or mouse input to NimbusRoot.appCanvas, starts gamer services
 * after a short delay and runs the framework components. Draw repaints the canvas before the
 * components draw. Exceptions in these steps go to HandleGeneralException, which switches off
 * gamer services and records an error on xnaLive instead of ending the app.
 */
using javax.microedition.midlet;
using javax.microedition.lcdui;

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone.Shell;

namespace javax.microedition.lcdui
{
    public class XnaGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Set in the constructor. These statics let code with no reference to the game reach the
        /// game object, device, content and batches.
        /// </summary>
        public static XnaGame instance;
        public static GraphicsDeviceManager graphicsManager;
        public static ContentManager contentManager;
        public static SpriteBatch spriteBatch;
        public static GraphicsDevice graphicsDevice;
        public static PrimitiveBatch primitiveBatch;

        private Main nimbusMain;
        public XnaLive xnaLive;
        private GamerServicesComponent gamerServiceInstance;
        protected SigninStatus signinStatus = SigninStatus.None;

        /// <summary>
        /// Stays true unless OnLaunching runs, so the start trigger in Update fires only when the
        /// process returns without a fresh launch.
        /// </summary>
        public bool tombstoning = true;
        bool wasBackDown;
        bool wasMouseDown;

        public XnaGame()
            : base()
        {
            try
            {
                PhoneApplicationService.Current.Launching += new EventHandler<LaunchingEventArgs>(OnLaunching);
                PhoneApplicationService.Current.ApplicationIdleDetectionMode = IdleDetectionMode.Enabled;

                instance = this;

                graphicsManager = new GraphicsDeviceManager(this);
                graphicsManager.IsFullScreen = true;
                Content.RootDirectory = "Content";
                contentManager = Content;

                // One update every 1/30 s, about 33.3 ms.
                TargetElapsedTime = System.TimeSpan.FromSeconds(1.0 / 30);

                graphicsManager.PreferredBackBufferWidth = 800;
                graphicsManager.PreferredBackBufferHeight = 480;

                graphicsManager.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;
                Window.OrientationChanged += OrientationChangedHandler;        
            
            }
            catch (Exception ex)
            {
                HandleGeneralException(ex);
            }
        }

        protected override void Initialize()
        {
            try
            {
                xnaLive = new XnaLive();
                xnaLive.Init();

                nimbusMain = new Main();
                // base.Initialize comes last because XNA calls LoadContent from it, and
                // LoadContent needs nimbusMain to exist already.
                base.Initialize();
            }
            catch (Exception ex)
            {
                HandleGeneralException(ex);
            }
        }

        protected override void LoadContent()
        {
            try
            {
                graphicsDevice = GraphicsDevice;
                spriteBatch = new SpriteBatch(GraphicsDevice);
                primitiveBatch = new PrimitiveBatch(GraphicsDevice);
                // startApp runs after graphicsDevice, spriteBatch and primitiveBatch are set, so
                // these statics are ready when the app starts.
                nimbusMain.startApp();
            }
            catch (Exception ex)
            {
                HandleGeneralException(ex);
            }
        }

        protected override void UnloadContent()
        {
        }
        
        protected override void Update(GameTime gameTime)
        {
            try
            {
                // Once Main reports that it was destroyed, the game exits before any input is
                // handled.
                if (nimbusMain.isDestroyed)
                {
                    Exit();
                    return;
                }

                // Fires once: when the platform is ready and the splash screens have been shown,
                // PLATFORM_START is sent and the flag is cleared.
                if (NimbusRoot.Instance.hook_isPlatformInitializedAndSplashScreensShown() && tombstoning)
                {
                    StateMachineSupport.trigger(CCommands.PLATFORM_START);
                    tombstoning = false;
                }
                // Back (Escape on the desktop) counts once per press, on the frame it goes down.
                bool backDown = GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape);
                bool backPressed = backDown && !wasBackDown;
                wasBackDown = backDown;
                // Outside the splash screen and main menu, Back reaches the canvas as key 4; on
                // those two screens a new press exits the game.
                if (NimbusRoot.Instance.hook_isPlatformInitializedAndSplashScreensShown() && StateMachineSupport.getCurrentState() != CStates.SPLASH_SCREEN && StateMachineSupport.getCurrentState() != CStates.MAIN_MENU)
                {
                    // Release is sent on every frame while the button is up.
                    if (backPressed)
                        NimbusRoot.appCanvas.keyPressed(4);
                    else if (!backDown)
                        NimbusRoot.appCanvas.keyReleased(4);
                }
                else if (backPressed)
                {
                    NimbusMIDlet.exitGame();
                }

                UpdatePointer(gameTime);

                switch(signinStatus)
                {
                    case SigninStatus.None:
                    
                        // set this to 5 for a delay in the signin...useful to get debugger to connect!
                        if (gameTime.TotalGameTime.Seconds > 2)
                        {
                            InitializeGamerServices();
                            signinStatus = SigninStatus.SigningIn;
                        }
                        break;
                }

                // A nested try lets a required-update error take its own path instead of being
                // handled as a general exception.
                try
                {
                    base.Update(gameTime);
                }
                catch (GameUpdateRequiredException ex)
                {
                    this.HandleGameUpdateRequired(ex);
                }
            }
            catch (Exception ex)
            {
                HandleGeneralException(ex);
            }
        }

        /// <summary>
        /// Stops gamer services and marks xnaLive as needing an update and as offline. The status
        /// UpdateNeeded keeps the delayed sign-in in Update from starting again.
        /// </summary>
        public void HandleGameUpdateRequired(GameUpdateRequiredException e)
        {
            if (gamerServiceInstance != null)
                gamerServiceInstance.Enabled = false;

            if (xnaLive != null)
                xnaLive.updateRequired = true;

            if (xnaLive != null)
                xnaLive.liveConnection = false;

            signinStatus = SigninStatus.UpdateNeeded;

        }
            
        /// <summary>
        /// Records the failure without rethrowing, so only the current step ends and the game keeps
        /// running.
        /// </summary>
        public void HandleGeneralException(Exception e)
        {
            if (gamerServiceInstance != null)
                gamerServiceInstance.Enabled = false;

            if (xnaLive != null)
                xnaLive.generalError = true;

            if (xnaLive != null)
                xnaLive.liveConnection = false;
    
        }

        /// <summary>
        /// Hooks sign-in and sign-out before adding the component, so its first events reach these
        /// handlers.
        /// </summary>
        protected void InitializeGamerServices()
        {
            SignedInGamer.SignedIn += new EventHandler<SignedInEventArgs>(SignedInGamer_SignedIn);
            SignedInGamer.SignedOut += new EventHandler<SignedOutEventArgs>(SignedInGamer_SignedOut);
            gamerServiceInstance = new GamerServicesComponent(this);
            this.Components.Add(gamerServiceInstance);
        }


        /// <summary>
        /// A null gamer counts as an error; otherwise the status records whether the sign-in is on
        /// LIVE or local only.
        /// </summary>
        protected void SignedInGamer_SignedIn(object sender, SignedInEventArgs args)
        {
            SignedInGamer gamer = args.Gamer;
            if (gamer != null)
            {
                if (gamer.IsSignedInToLive)
                    signinStatus = SigninStatus.LIVE;
                else
                    signinStatus = SigninStatus.Local;
            }

            else
                signinStatus = SigninStatus.Error;
        }

        protected void SignedInGamer_SignedOut(object sender, SignedOutEventArgs args)
        {
            signinStatus = SigninStatus.None;
        }
 
        protected override void Draw(GameTime gameTime)
        {
            try
            {
                GraphicsDevice.Clear(Color.White);
                // Have to repaint buffer first - before graphics device have been used by anything else
                NimbusRoot.appCanvas._repaintGraphics();
                base.Draw(gameTime);
            }
            catch (Exception ex)
            {
                HandleGeneralException(ex);
            }
        }

        //If we don't use Touch - we need not update the pointer
        private void UpdatePointer(GameTime gameTime)
        {
            TouchPanelCapabilities tc = TouchPanel.GetCapabilities();
            if (tc.IsConnected)
            {
                TouchCollection touchPanelState = TouchPanel.GetState();


                // Every touch point is forwarded with its own id, so the canvas receives several
                // fingers as separate pointers.
                foreach (TouchLocation tl in touchPanelState)
                {
                    UpdatePointerForLocation(tl);
                }
            }
            else
            {
                // No touch panel (desktop): the left mouse button is touch 0, held = moved, as a finger.
                MouseState ms = Mouse.GetState();
                bool down = ms.LeftButton == ButtonState.Pressed;
                // Example: the first held frame sends Pressed, later held frames send Moved, and
                // the first frame with the button up sends one Released. Frames with the button up
                // both before and now send nothing.
                if (down || wasMouseDown)
                    UpdatePointerForLocation(new TouchLocation(0, !down ? TouchLocationState.Released : wasMouseDown ? TouchLocationState.Moved : TouchLocationState.Pressed, new Vector2(ms.X, ms.Y)));
                wasMouseDown = down;
            }
        }

        private void UpdatePointerForLocation(TouchLocation tl)
        {
            // States other than Pressed, Moved and Released are ignored, and positions are
            // truncated to whole pixels.
            switch (tl.State)
            {
                case TouchLocationState.Pressed:
                    {
                        float tlx = tl.Position.X;
                        float tly = tl.Position.Y;
                        NimbusRoot.appCanvas.pointerPressed((int)tlx, (int)tly, tl.Id);
                        break;
                    }
                case TouchLocationState.Moved:
                    {
                        NimbusRoot.appCanvas.pointerDragged((int)tl.Position.X, (int)tl.Position.Y, tl.Id);
                        break;
                    }
                case TouchLocationState.Released:
                    {
                        float tlx = tl.Position.X;
                        float tly = tl.Position.Y;
                        NimbusRoot.appCanvas.pointerReleased((int)tlx, (int)tly, tl.Id);
                        break;
                    }
            }
        }

        void OnLaunching(object sender, LaunchingEventArgs e)
        {
            tombstoning = false;
        }

        protected override void OnActivated(object sender, EventArgs args)
        {
            base.OnActivated(sender, args);
            // The phone showed and hid the canvas as the game gained and lost the screen.
            if (NimbusRoot.appCanvas != null)
                NimbusRoot.appCanvas.showNotify();
        }
        
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            base.OnDeactivated(sender, args);
            // The null check covers a deactivation that arrives before the canvas exists.
            if (NimbusRoot.appCanvas != null)
                NimbusRoot.appCanvas.hideNotify();
        }
        

        protected void OrientationChangedHandler(object sender, EventArgs args)
        {
            DisplayOrientation orientation = Window.CurrentOrientation;
            switch (orientation)
            {

            }
        }

        /// <summary>
        /// Sign-in progress. Update acts only on None; the other values record where sign-in or
        /// error handling left it.
        /// </summary>
        protected enum SigninStatus
        {
            None,
            SigningIn,
            Local,
            LIVE,
            Error,
            UpdateNeeded,
        }



    }
}
