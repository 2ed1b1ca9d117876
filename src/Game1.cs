/*
 * Runs a two-player side-scrolling game inside one XNA Game subclass, and every piece of state
 * lives in its fields. Draw picks one screen from a set of flags: title (interfac), credits (end),
 * result (take), black-hole death (dood), countdown (isstart false) and play. Update advances the
 * state behind whichever screen is active, so a flag set in either method changes the other's
 * behaviour on the next frame. In play, Q and O move two runners between a top lane and a bottom
 * lane while blocks, a black hole, a clock and a bomb scroll in from the right. A round ends when
 * a runner is pushed off the left edge or is swallowed, and a restart from the result screen only
 * raises oneround, which the next Update turns into a full reset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame3
{
    /// <summary>
    /// Keeps all game state in fields. Many of them are static, so they belong to the type, not the
    /// instance, and only the reset block in Update puts them back to their starting values.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        
        
        private Texture2D tex_wall;
        private Texture2D tex_ground1;
        /// <summary>
        /// Holds 200 entries, one per block slot in block1, and Initialize loads every entry from
        /// the same asset name.
        /// </summary>
        private Texture2D[] block = new Texture2D[200];
        private Texture2D ball;
        private Texture2D gameover;
        private Texture2D black;
        private Texture2D cartoon;
        private Texture2D cartoon2;
        private Texture2D p1w;
        private Texture2D p2w;
        private Texture2D draw;
        private Texture2D bomb;
        private Texture2D[] startpic = new Texture2D[4];
        private Song soundback;
        private SoundEffect jump;
        private SoundEffect bomb2;
        /// <summary>
        /// Set when runner one loses, either by leaving the left edge or by touching the black
        /// hole. p2 is the same for runner two, and the result screen treats both being set as a
        /// draw.
        /// </summary>
        public bool p1 = false;
        public bool p2 = false;
        /// <summary>
        /// True once a round has ended. Together with dood, it stops the play branch of Update.
        /// </summary>
        private static bool gameover1 = false;
        /// <summary>
        /// Scale of each countdown picture, indexed like startpic. Update shrinks the entry at
        /// numstart from 1 towards 0 by 0.02 a frame.
        /// </summary>
        private static float[] sizestart = new float[4];
        public bool isstart = false;
        /// <summary>
        /// Spawn period for blocks: a block appears on frames where timedelay is an exact multiple
        /// of this value.
        /// </summary>
        private static int boxtime = 300;
        /// <summary>
        /// Hit box of the black hole. Each play frame rebuilds it from blackh as a 55 by 120
        /// rectangle that sits up and to the left of the hole's drawn centre.
        /// </summary>
        private Rectangle black_ho;
        private Texture2D tex;
        private Texture2D space;
        private Texture2D gra;
        private Texture2D mac;
        private Texture2D wallpapercradit;
        private Texture2D end1 ;
        private Texture2D end2;
        private Texture2D end3;
        private Texture2D end4 ;
        private Texture2D endp1 ;
        private Texture2D endp2 ;
        private Texture2D endp3 ;
        private Texture2D endp4 ;
        private Texture2D endp5;
        private Texture2D endp6 ;
        private Texture2D endp7;
        private Texture2D endp8;
        private Texture2D endp9;
        private Texture2D howtoplay;
        private Texture2D howitem1;
        private Texture2D howitem2;
        private Texture2D howitem3;
        private Texture2D spacebar2;
        private Texture2D restart;
        private Texture2D cradit;
        private Texture2D weapon;
        private Texture2D clock;
       
        /// <summary>
        /// True while the title screen is active. Update clears it when Space is pressed after the
        /// zoom, and the result screen sets it again for a restart.
        /// </summary>
        private static bool interfac = true;
        /// <summary>
        /// Raised by the result screen. The next Update on the title restores the round's starting
        /// values and then lowers it.
        /// </summary>
        private static bool oneround = false;
        private float r=0.0f;
        private static bool weapon_go = false;
        /// <summary>
        /// Milliseconds since Q last moved runner one. A press counts only at 100 or more, so
        /// holding Q acts at most every 100 ms, and the start value of 250 lets the first press
        /// through at once.
        /// </summary>
        private int keydelay = 250;
        /// <summary>
        /// Play clock in milliseconds, starting at -1000. The black-hole and block spawns fire when
        /// it is an exact multiple of their period, and because C# % keeps the dividend's sign,
        /// negative multiples such as -600 with boxtime 300 also fire.
        /// </summary>
        private int timedelay = -1000;
        private int timedalay2 = 0;
        private int timedelay3 = 0;
        private int timedelay4 = 0;
        private int timedelay6 = 0;
        private int timedelay5 = 0;
        private int timedelay7 = 0;
        private int timedelay8 = 0;
        KeyboardState key = Keyboard.GetState();
        KeyboardState key2 = Keyboard.GetState();
        /// <summary>
        /// Runner one's vertical step, subtracted from y on every frame it moves: 5 carries it up
        /// the screen and -5 carries it down.
        /// </summary>
        private static int n = 5;
        /// <summary>
        /// Runner two's vertical step. It starts at -5 because runner two starts in the top lane
        /// and its first move is downward.
        /// </summary>
        private static int n2 = -5;
        /// <summary>
        /// Exactly one of ball_up and ball_down is set at any time. ball_down pairs with n = 5
        /// (moving up, stopping near y 101) and ball_up pairs with n = -5 (moving down, stopping
        /// near y 419).
        /// </summary>
        private static bool ball_up = false;
        private static bool ball_down = true;
        /// <summary>
        /// While true, runner one moves by n each frame. Reaching a lane clears it; a Q press or a
        /// block edge sets it.
        /// </summary>
        private static bool ball_cash = false;
        private static bool ball_up2 = true;
        private static bool ball_down2 = false;
        private static bool ball_cash2 = false;
        /// <summary>
        /// Index of the block slot spawned last. It starts at -1 so the first spawn uses slot 0,
        /// and after slot 199 it wraps to 1.
        /// </summary>
        private static int numblock1 = -1;
        /// <summary>
        /// Spin counter for the black hole; each play frame adds 3.
        /// </summary>
        private static int count= 0;
        /// <summary>
        /// Scroll speed in pixels per frame, shared by the background, blocks, black hole, clock,
        /// bomb and weapon. It is also the size of the runners' vertical steps.
        /// </summary>
        private static int time = 5;
        private static bool timestart = false;
        private static bool timestart2 = false;
        private SpriteFont font;
        private static int keydelay2 = 250;
        private static int timeboxdelay = 0;
        /// <summary>
        /// Set when a runner touches the black hole. It halts play while the swallowed runner
        /// shrinks through size, and then gives way to gameover1.
        /// </summary>
        private static bool dood = false;
        /// <summary>
        /// Index of the countdown picture being shown, counting down from 3. Reaching -1 starts
        /// play.
        /// </summary>
        private static int numstart = 3;
        /// <summary>
        /// Set when runner one touches the clock and cleared when timedelay7 next lands on a
        /// multiple of 1000 ms. toto2 mirrors it for runner two.
        /// </summary>
        private static bool toto = false;
        private static bool toto2 = false;
        private static float rot = 0.0f;
        private int t = 0;
        KeyboardState key3;
        /// <summary>
        /// Zoom of the title background. Once Space is pressed it grows by 0.05 a frame, and at 3
        /// or more, about 40 frames later, the how-to-play page appears.
        /// </summary>
        private float Z = 1f;
        /// <summary>
        /// Latches the first Space press on the title so the zoom keeps running after the key is
        /// released.
        /// </summary>
        private bool pass = false;
        /// <summary>
        /// 1 while the result screen should show. Draw clears it when leaving for the credits or
        /// for a restart.
        /// </summary>
        private static int take = 0;
        /// <summary>
        /// Asset name that Draw loads each frame for runner one's sprite sheet, switched by Update
        /// with the runner's direction. textcartoon2 does the same for runner two.
        /// </summary>
        private static string textcartoon = "cartoon2";
        private static string textcartoon2 = "cartoon4";
        /// <summary>
        /// True once Escape opens the credits. From then on the credits run through every picture
        /// and the game exits.
        /// </summary>
        private bool end = false;
        /// <summary>
        /// Current scale of the credits picture. It grows every frame, and once it passes 6 it
        /// drops back to 0 for the next picture.
        /// </summary>
        private float endnum = 0f;
        /// <summary>
        /// Growth rate of endnum: each frame adds 1e-14 times endt squared to endnum, then endt
        /// rises by 2000 plus extra for each endnum threshold passed. Starting from 2, the first
        /// frame adds 4e-14 and the second about 4e-8, so the scale climbs roughly with the cube of
        /// the frame count and faster after each threshold.
        /// </summary>
        private float endt = 2f;
        /// <summary>
        /// Number of the credits picture being shown, from 1 to 13. Draw exits the game when it
        /// reaches 14.
        /// </summary>
        private float endq = 1f;
        private int timeend = 0;
        /// <summary>
        /// Rotation of two how-to-play items in radians, swinging between 0 and about -1.57, a
        /// quarter turn.
        /// </summary>
        private float howi = 0f;
        /// <summary>
        /// Scale of the black hole in play. At 0 it is invisible, and the first spawn sets it to 1.
        /// </summary>
        private static float sizeblack = 0f;
        /// <summary>
        /// Direction of howi's swing, -1 or 1. It flips once howi passes either end.
        /// </summary>
        private int p = -1;
        /// <summary>
        /// Scale of the swallowed runner. It shrinks from 1 by 0.01 a frame, and after about 100
        /// frames the round ends.
        /// </summary>
        private float size = 1f;
        /// <summary>
        /// Background layer whose l is the left edge of the source rectangle cut from tex_wall, so
        /// raising l scrolls the picture. ground1 does the same for tex_ground1.
        /// </summary>
        private position wall1 = new position(0,0,0,0,800,600,false);
        private position ground1 = new position(0, 0, 0, 0, 800, 600,false);
        /// <summary>
        /// Block slots. A slot with blockgo set moves left each frame until it passes x -50; then
        /// the flag is cleared and the slot stays there until a spawn reuses it.
        /// </summary>
        private position[] block1 = new position[201];
        private position weapon1 = new position(801, 100, 0, 0, 50, 50,false);
        private position ball1 = new position(400, 450, 0, 0, 50, 50,false);
        private position gameo = new position(400, 300, 0, 0, 640, 225,false);
        /// <summary>
        /// Black hole. Its size fields stay 0 until the first spawn in Update.
        /// </summary>
        private position blackh = new position(801, 50, 0, 0, 0, 0,false);
        /// <summary>
        /// Runner one, moved with Q. Update stops its y near 101 and 419 and ends the round if its
        /// x drops below -50; cartoonprop2 is runner two, moved with O.
        /// </summary>
        private position cartoonprop = new position(400,420,0,0,44,78,false);
        private position cartoonprop2 = new position(400, 100, 0, 0, 44, 78,false);
        /// <summary>
        /// Clock pickup. Touching it pushes the other runner back.
        /// </summary>
        private position clock1 = new position(-71,101,0,0,50,50,false);
        /// <summary>
        /// Milliseconds of Draw calls since the last restart. The result screen ignores Space until
        /// it reaches 250.
        /// </summary>
        private int timer=0;
        /// <summary>
        /// Bomb pickup. Touching it clears every block off the screen.
        /// </summary>
        private position bomb1 = new position(-71, 101, 0, 0, 70, 70,false);
        /// <summary>
        /// Only creates the graphics manager and sets the content root; everything else is set up
        /// in Initialize.
        /// </summary>
        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Sets an 800 by 600 window, starts the looping title music and loads every texture and
        /// sound. All of this happens before base.Initialize, which in turn calls LoadContent.
        /// </summary>
        protected override void Initialize()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            IsMouseVisible = true;
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;
            graphics.IsFullScreen = false;
            

            // Applies the window settings now, so the back buffer is 800 by 600 before anything is
            // drawn.
            graphics.ApplyChanges();
       
           soundback = Content.Load<Song>("title1");
           jump = Content.Load<SoundEffect>("jump");
           MediaPlayer.Play(soundback);
           MediaPlayer.IsRepeating = true;

            //load picture
           draw = Content.Load<Texture2D>("Draw");
           tex_wall = Content.Load<Texture2D>("wall");
           tex_ground1 = Content.Load<Texture2D>("wall1");
           p1w = Content.Load<Texture2D>("p1win");
           p2w = Content.Load<Texture2D>("p2win");
           weapon  = Content.Load<Texture2D>("weapon");
            ball = Content.Load<Texture2D>("ball");
            bomb2= Content.Load<SoundEffect>("rock");
            for(int i = 0;i<200;i++)
                block[i] = Content.Load<Texture2D>("block");
            // Each slot is built with the same 801 and 101 that spawns use and with its flag
            // false, so it waits off screen until Update spawns it.
            for(int i = 0;i<200;i++)
                block1[i] = new position(801, 101, 0, 0, 50, 50,false);
            for(int i = 0;i<200;i++)
                block1[i].rec(block1[i].x,block1[i].y,block1[i].w,block1[i].h);
            black = Content.Load<Texture2D>("blackhole");
            cartoon = Content.Load<Texture2D>("cartoon");
            cartoon2 = Content.Load<Texture2D>("cartoon");
            gameover = Content.Load<Texture2D>("GAMEOVER");
            jump = Content.Load<SoundEffect>("jump");
            startpic[0] = Content.Load<Texture2D>("start");
            startpic[1] = Content.Load<Texture2D>("1");
            startpic[2] = Content.Load<Texture2D>("2");
            startpic[3] = Content.Load<Texture2D>("3");
            black_ho = new Rectangle(blackh.x - 20, blackh.y - 60, blackh.w - 40,blackh.h + 20);
            tex = Content.Load<Texture2D>("back");
            space = Content.Load<Texture2D>("tnt");
            spacebar2 = Content.Load<Texture2D>("spacebar2");
            gra = Content.Load<Texture2D>("gra2222");
            mac = Content.Load<Texture2D>("mac");
            end1 = Content.Load<Texture2D>("end1");
            end2 = Content.Load<Texture2D>("end11");
            end3 = Content.Load<Texture2D>("end12");
            end4 = Content.Load<Texture2D>("end13");
            endp1 = Content.Load<Texture2D>("endp1");
            endp2 = Content.Load<Texture2D>("endp2");
            endp3 = Content.Load<Texture2D>("endp3");
            endp4 = Content.Load<Texture2D>("endp4");
            endp5 = Content.Load<Texture2D>("endp5");
            endp6 = Content.Load<Texture2D>("endp6");
            endp7 = Content.Load<Texture2D>("endp7");
            endp8 = Content.Load<Texture2D>("endp8");
            endp9 = Content.Load<Texture2D>("endp9");
            howtoplay = Content.Load<Texture2D>("howtoplay");
            howitem1 = Content.Load<Texture2D>("howitem1");
            howitem2 = Content.Load<Texture2D>("howitem2");
            howitem3 = Content.Load<Texture2D>("howitem3");
            bomb = Content.Load<Texture2D>("bomb");
            wallpapercradit= Content.Load<Texture2D>("wallpapercradit");
            restart = Content.Load<Texture2D>("restart11");
            cradit = Content.Load<Texture2D>("exit11");
            clock = Content.Load<Texture2D>("clock");
            base.Initialize();
        }

        protected override void LoadContent()
        {
           
            // Initialize made the first batch; free it before this one takes its place.
            spriteBatch.Dispose();
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        protected override void UnloadContent()
        {
            
        }

        /// <summary>
        /// Advances one frame in this order: credits scaling, then either the title logic or the
        /// countdown and play logic, and finally the parts that run in every state (swallow
        /// shrinking, clock pickups, bomb). Play logic runs only while isstart is true and neither
        /// gameover1 nor dood is set.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Runs on every frame once the credits have started, whatever other screen flags are
            // still set.
            if (end == true)
            {
                if (end == true)
                {
                    endnum += 0.00000000000001f * endt *endt;
                    endt += 2000f;
                    if (endnum > 0.2)
                        endt += 5000f;
                    if (endnum > 0.25)
                        endt += 5000f;
                    if (endnum > 0.3)
                        endt += 10000f;
                    if (endnum > 0.4)
                        endt += 20000f;
                    if (endnum > 0.5)
                        endt += 20000f;
                    if (endnum > 1)
                        endt += 20000f;
                    if (endnum > 2)
                        endt += 20000f;
                    if (endnum > 2)
                        endt += 20000f;
                    if (endnum > 3)
                        endt += 30000f;
                    if (endnum > 4)
                        endt += 40000f;
                    if (endnum > 5)
                        endt += 50000f;
                }
                // Once a picture's scale passes 6, moves on to the next picture and restarts the
                // growth from endt 2.
                if (endnum > 6)
                {
                    endq += 1;
                    endnum = 0;
                    endt = 2;
                }
            }
          
            if (interfac == true)
            {
             
                // Restart: puts the round's fields back to their starting values before the title
                // runs again. block1 is replaced with a fresh array and refilled with parked
                // slots, as in Initialize.
                if (oneround == true)
                {
                    
                    
                    
                    //reset
                    toto = false;
                    toto2 = false;
                    timedelay6 = 0;
                   p1 = false;
                    p2 = false;
                     isstart = false;
                    gameover1 = false;
                    sizestart = new float[4];
                    boxtime = 300;
                     keydelay = 250;
                     timedelay = -1000;
                     timedalay2 = 0;
                     timedelay3 =0;
                     timedelay4 = 0;
                     timedelay5 = 0;
                     key = Keyboard.GetState();
                     key2 = Keyboard.GetState();
                     n = 5;
                     n2 = -5;
                     ball_up = false;
                     ball_down = true;
                     ball_cash = false;
                     ball_up2 = true;
                     ball_down2 = false;
                     ball_cash2 = false;
                     numblock1 = -1;
                     count = 0;
                      time = 5;
                     timestart = false;
                     timestart2 = false;
                     keydelay2 = 250;
                     timeboxdelay = 0;
                     dood = false;
                    numstart = 3;
                    t = 0;
                     Z = 1f;
                     pass = false;
                     weapon_go = false;
                     endnum = 0f;
                     endt = 2f;
                     endq = 1f;
                     timeend = 0;
                     howi = 0f;
                     p = -1;
                     isstart = false;
                   gameover1 = false;
                    oneround = false;
                    size = 1f;
                     wall1 = new position(0, 0, 0, 0, 800, 600, false);
                    ground1 = new position(0, 0, 0, 0, 800, 600, false);
                   block1 = new position[201];
                     ball1 = new position(400, 450, 0, 0, 50, 50, false);
                     gameo = new position(400, 300, 0, 0, 640, 225, false);
                     blackh = new position(801, 50, 0, 0, 0, 0, false);
                      cartoonprop = new position(400, 420, 0, 0, 44, 78, false);
                     cartoonprop2 = new position(400, 100, 0, 0, 44, 78, false);
                     take = 0;
                     textcartoon = "cartoon2";
                     textcartoon2 = "cartoon4";
                     sizeblack = 0f;
                     timer = 0;
                    for (int a =0; a<200;a++)
                        block1[a] = new position(801, 101, 0, 0, 50, 50, false);
                    for (int a = 0; a < 200; a++)
                        block1[a].rec(block1[a].x, block1[a].y, block1[a].w, block1[a].h);

                    // Parks the clock off screen to the left, as at the start, until its first spawn.
                    clock1 = new position(-71, 101, 0, 0, 50, 50, false);
                    timedelay7 = 0;
                    timedelay8 = 0;
                }
                timeend += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                t += 1;
                key3 = Keyboard.GetState();
                // After the first press, Z grows on every title frame. The restart clears pass and
                // Z, but a Space key still held on that frame sets pass again at once.
                if (key3.IsKeyDown(Keys.Space) || pass ==true)
                {
                    Z += 0.05f;
                    pass = true;
                }
                
                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                    Exit();
               
                
                // Slow spin of the title background, 0.0008 radians a frame. The same value also
                // drives one of the how-to-play items.
                r += 0.0008f;
                howi += p * 0.03f;
                // Reversing below -1.57 and above 0 keeps howi within about a quarter turn. With
                // steps of 0.03, it overshoots each end by at most one step.
                if (howi < -1.57 || howi > 0)
                {
                    p *= -1;
                }
                // Escape on the title opens the credits. The !end test keeps a held key from
                // resetting timeend on every frame.
                if (key3.IsKeyDown(Keys.Escape)&& !end)
                {
                    end = true;
                    timeend = 0;
                }
                // Second credits scaling pass using a tenth of the first factor. While interfac is
                // still set, both passes add to endnum in the same frame.
                if(end == true)
                {
                    endnum += 0.000000000000001f * endt * endt;
                    endt += 2000f;
                    if (endnum > 0.3)
                        endt += 20000f;
                    if (endnum > 0.4)
                        endt += 20000f;
                    if (endnum > 0.5)
                        endt += 20000f;
                    if (endnum > 1)
                        endt += 20000f;
                    if (endnum > 2)
                        endt += 20000f;
                    if (endnum > 2)
                        endt += 20000f;
                    if (endnum > 3)
                        endt += 30000f;
                    if (endnum > 4)
                        endt += 40000f;
                    if (endnum > 5)
                        endt += 50000f;
                }
                if (endnum > 6)
                {
                    endq += 1;
                    endnum = 0;
                    endt = 2;
                }
                // Space leaves the title only after the zoom reaches 3. The first press starts the
                // zoom, and a later or still-held press starts the countdown.
                if (key3.IsKeyDown(Keys.Space) && Z >= 3)
                {
                    interfac = false;
                }
            }
            else
            {
                if (isstart == false)
                {
                    // An entry still at 0 has not been shown yet, so it starts at full scale.
                    if (sizestart[numstart] == 0)
                        sizestart[numstart] = 1;
                    // At 0.02 a frame, each picture lasts about 50 frames.
                    sizestart[numstart] -= 0.02f;
                    if (sizestart[numstart] <= 0)
                        numstart--;
                    // This check runs in the same frame as the decrement, so sizestart is never
                    // indexed at -1 on the next frame.
                    if (numstart == -1)
                    {
                        isstart = true;
                    }
                }
                else 
                {
                    if (gameover1 == false && dood == false && isstart == true)
                    {
                        key = Keyboard.GetState();
                        key2 = Keyboard.GetState();
                        if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                            Exit();
                        //time

                        timeboxdelay += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // Every play timer adds this frame's elapsed milliseconds, cut to a whole
                        // number.
                        keydelay += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        keydelay2 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        timedelay += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        timedalay2 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        timedelay5 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        timedelay6 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                        //back ground
                        wall1.l += time;
                        ground1.l += time;
                        // Recovery: a runner pushed left of x 400 but still on screen creeps back
                        // 1 pixel a frame once 2000 ms pass without a push. A block side hit, or
                        // the clock taken by runner two, resets timedelay3.
                        if (cartoonprop.x < 400 && cartoonprop.x > -50)
                        {
                            timestart = true;
                            if (timestart == true)
                                timedelay3 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                            if (timedelay3 >= 2000)
                                cartoonprop.x += 1;
                        }
                        else
                        {
                            timestart = false;
                            timedelay3 = 0;
                        }
                        // The weapon moves only while weapon_go is set and it has not passed x
                        // -50; otherwise the flag is cleared.
                        if (weapon1.x >= -50 && weapon_go == true)
                        {
                            weapon1.x -= time;
                        }
                        else
                            weapon_go = false;

                        // One step every 80 ms takes boxtime from 300 down to 29 in 271 steps,
                        // about 21.7 seconds of play, so blocks arrive faster over time.
                        if(boxtime >= 30 && timeboxdelay >= 80)
                        {
                            boxtime -= 1;
                            timeboxdelay = 0;
                        }
                            // Runner one pushed past x -50 loses at once, and the result screen
                            // shows player two's win picture.
                            if (cartoonprop.x < -50)
                            {
                                take = 1;
                                p1 = true;
                                gameover1 = true;
                                
                            }
                        // Q starts runner one moving towards the other lane. The sheet becomes
                        // "cartoon" while ball_down is set and "cartoon2" otherwise.
                        if (key.IsKeyDown(Keys.Q) && keydelay >= 100)
                        {
                            ball_cash = true;
                            keydelay = 0;
                            if (ball_down == true)
                                textcartoon = "cartoon";
                            else
                                textcartoon = "cartoon2";
                            jump.Play();
                        }
                        
                        // Same recovery rule for runner two, timed by timedelay4.
                        if(cartoonprop2.x < 400 && cartoonprop2.x > -50)
                        {
                            timestart2 = true;
                            if (timestart2 == true)
                                timedelay4 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                            if (timedelay4 >= 2000)
                                cartoonprop2.x += 1;
                        }
                        else
                        {
                            timestart2 = false;
                            timedelay4 = 0;
                        }

                        // Runner two leaving the left edge ends the round with p2 set.
                        if (cartoonprop2.x < -50)
                        {
                            take = 1;
                            p2 = true;
                            gameover1 = true;

                        }

                        //roop back
                        if (wall1.l >= 3000)
                            wall1.l = 0;
                        // The wall wraps at 3000 and the ground at 2000, so the two layers repeat
                        // at different lengths.
                        if (ground1.l >= 2000)
                            ground1.l = 0;
                        // O moves runner two, with its own 100 ms repeat guard in keydelay2.
                        if (key2.IsKeyDown(Keys.O) && keydelay2 >=100)
                        {
                            ball_cash2 = true;
                            keydelay2 = 0;
                            if (ball_down2 == true)
                                textcartoon2 = "cartoon4";
                            else
                                textcartoon2 = "cartoon3";
                            jump.Play();
                        }
                        //block move
                        for (int i = 0; i < 200; i++)
                        {
                            // Moving blocks shift left by time. Once a block is past x -50 its
                            // slot is marked free, though the block stays where it stopped.
                            if (block1[i].x >= -50 && block1[i].blockgo == true)
                            {
                                block1[i].x -= time;
                            }
                            else
                                block1[i].blockgo = false;
                        }
                        //black hole move
                        if (timedelay % 3000 == 0)
                        {
                            // Black-hole respawn at the right edge: it is sized 100 by 100 and
                            // made visible through sizeblack.
                            blackh.x = 801;
                            // The lane is 50 plus 500 times position.ran(2). For example, a result
                            // of 1 gives y 550 and a result of 0 gives y 50.
                            blackh.y = 50 + 500 * position.ran(2);
                            blackh.w = 100;
                            blackh.h = 100;
                            sizeblack = 1f;
                        }
                        blackh.x -= time;
                        // The hit box is smaller than the 100 by 100 sprite. With blackh at (700,
                        // 50), it covers x 685 to 740 and y -10 to 110.
                        black_ho = new Rectangle(blackh.x - 15, blackh.y -60, blackh.w - 45, blackh.h + 20);
                        // Runner one's box uses width 44 and its own height. A touch starts the
                        // swallow and marks runner one as the loser.
                        Rectangle cartoon1 = cartoonprop.rec(cartoonprop.x,cartoonprop.y,44,cartoonprop.h);
                        if (black_ho.Intersects(cartoon1))
                        {
                            dood = true;
                            p1 = true;
                        }

                        black_ho = new Rectangle(blackh.x - 15, blackh.y - 60, blackh.w - 45, blackh.h + 20);
                        // Runner two is tested with a box built from its own x, y and height,
                        // passed through cartoonprop.rec.
                        cartoon1 = cartoonprop.rec(cartoonprop2.x, cartoonprop2.y, 44, cartoonprop2.h);
                        if (black_ho.Intersects(cartoon1))
                        {
                            dood = true;
                            p2 = true;
                        }
                        //new block
                        if (timedelay % boxtime == 0)
                        {
                            // Each spawn takes the next slot in turn and overwrites whatever that
                            // slot held.
                            numblock1 += 1;
                            if (numblock1 >= 200)
                                numblock1 = 1;
                            block1[numblock1].blockgo = true;
                            block1[numblock1].x = 801;
                            // Blocks enter at x 801 in lanes 50 pixels apart starting at y 101,
                            // with the lane chosen by position.ran(8).
                            block1[numblock1].y = 101 + 50 * position.ran(8);
                            block1[numblock1].w = 50;
                            block1[numblock1].h = 50;
                        }
                       
                        // The clock respawns whenever timedelay6 is a multiple of 3000, in the
                        // same lanes as blocks, resized to 78 by 98.
                        if (timedelay6 % 3000 == 0)
                        {
                            clock1.x = 801;
                            clock1.y = 101 + 50 * position.ran(8);
                            clock1.w = 78;
                            clock1.h = 98;
                        }
                        clock1.x -= time;

                        // The bomb respawns on multiples of 5000, so at 15000 ms it can come in on
                        // the same frame as the clock.
                        if (timedelay6 % 5000 == 0)
                        {
                            bomb1.x = 801;
                            bomb1.y = 101 + 50 * position.ran(8);
                            bomb1.w = 70;
                            bomb1.h = 70;
                        }
                        bomb1.x -= time;
                        //anmi
                        if (timedalay2 >= 50)
                        {
                            // Sprite-sheet animation: every 50 ms, l steps by 42 across two
                            // columns and t steps by 78 down two rows, cycling through (0,0),
                            // (42,0), (0,78), (42,78).
                            cartoonprop.l += 42;
                            timedalay2 = 0;
                        }
                        // These equality tests rely on l and t only ever changing in steps of 42
                        // and 78 from 0.
                        if (cartoonprop.l == 84)
                        {
                            cartoonprop.l = 0;
                            cartoonprop.t += 78;
                        }
                        if (cartoonprop.t == 156)
                        {
                            cartoonprop.l = 0;
                            cartoonprop.t = 0;
                        }
                        if (timedelay5 >= 50)
                        {
                            cartoonprop2.l += 42;
                            timedelay5 = 0;
                        }
                        if (cartoonprop2.l == 84)
                        {
                            cartoonprop2.l = 0;
                            cartoonprop2.t += 78;
                        }
                        if (cartoonprop2.t == 156)
                        {
                            cartoonprop2.l = 0;
                            cartoonprop2.t = 0;
                        }
                        //cartoon down
                        if (ball_cash == true)
                            cartoonprop.y -= n;
                        // Top stop: reaching y 101 or less while moving up parks the runner, sets
                        // n to -5 for the next trip down and plays the jump sound. From 420, steps
                        // of 5 reach 100 after 64 frames, so the runner parks at 100.
                        if (cartoonprop.y <= 101 && ball_down == true)
                        {
                            n = -time;
                            ball_down = false;
                            ball_up = true;
                            ball_cash = false;
                            jump.Play();
                        }

                        // Bottom stop at y 419, mirroring the top stop. From 100, 64 steps of 5
                        // land on 420.
                        if (cartoonprop.y >= 419 && ball_up == true)
                        {
                            n = time;
                            ball_down = true;
                            ball_up = false;
                            ball_cash = false;
                           
                            jump.Play();
                        }
                        // Each block is tested three ways: its left edge pushes the runner back,
                        // and its bottom or top edge reverses the runner's vertical move.
                        for (int a = 0; a < 200; a++)
                        {
                            // A width of 0 turns this box into the block's left edge, so only a
                            // runner box of width 44 that overlaps that line counts as a side hit.
                            Rectangle block2 = block1[a].rec(block1[a].x,block1[a].y,0,block1[a].h);
                            Rectangle cartoonbox = cartoonprop.rec(cartoonprop.x, cartoonprop.y, 44, cartoonprop.h);
                            if (block2.Intersects(cartoonbox))
                            {
                                // The runner is pushed back by time plus 1, one pixel more than
                                // the block moves, so it pulls a pixel a frame away from the
                                // block; the recovery timer restarts.
                                cartoonprop.x -= time;
                                cartoonprop.x -= 1;
                                timedelay3 = 0;
                            }
                            // A height of 0 at y + 50 gives the block's bottom edge, matching the
                            // 50-pixel height that blocks spawn with. The next test uses the top
                            // edge at y.
                            block2 = block1[a].rec(block1[a].x, (block1[a].y + 50), block1[a].w, 0);
                            cartoonbox = cartoonprop.rec(cartoonprop.x, cartoonprop.y, cartoonprop.w, cartoonprop.h);
                            if (block2.Intersects(cartoonbox))
                            {
                                // A runner touching either horizontal edge turns around mid-trip
                                // and keeps moving, even if it was resting, then completes the
                                // trip at the opposite lane. The sheet name is picked after the
                                // flags change, so it follows the new direction.
                                if (ball_down == true)
                                {
                                    n = -time;
                                    ball_down = false;
                                    ball_up = true;
                                    ball_cash = true;
                                    jump.Play();
                                    if (ball_down == true)
                                        textcartoon = "cartoon";
                                    else
                                        textcartoon = "cartoon2";
                                } else if(ball_up == true){
                                    n = time;
                                    ball_down = true;
                                    ball_up = false;
                                    ball_cash = true;
                                    
                                    jump.Play();
                                    if (ball_down == true)
                                        textcartoon = "cartoon";
                                    else
                                        textcartoon = "cartoon2";
                                }
                            }

                            block2 = block1[a].rec(block1[a].x,block1[a].y,block1[a].w,0); 
                           cartoonbox = cartoonprop.rec(cartoonprop.x, cartoonprop.y, cartoonprop.w,cartoonprop.h);
                            if (block2.Intersects(cartoonbox))
                            {
                                if (ball_down == true)
                                {
                                    n = -time;
                                     ball_down = false;
                                     ball_up = true;
                                     ball_cash = true;
                                    jump.Play();
                                    if (ball_down == true)
                                        textcartoon = "cartoon";
                                    else
                                        textcartoon = "cartoon2";
                                }
                                else if (ball_up == true)
                                {
                                    n = time;
                                    ball_down = true;
                                    ball_up = false;
                                    ball_cash = true;
                                    
                                    jump.Play();
                                    if (ball_down == true)
                                        textcartoon = "cartoon";
                                    else
                                        textcartoon = "cartoon2";
                                }
                            }
                        }

                        //cartoon down
                        if (ball_cash2 == true)
                            cartoonprop2.y -= n2;
                        // Runner two follows the same stop rules using n2 and its own flags. It
                        // starts in the top lane with ball_up2 set.
                        if (cartoonprop2.y <= 101 && ball_down2 == true)
                        {
                            n2 = -time;
                             ball_down2 = false;
                              ball_up2 = true;
                              ball_cash2 = false;
                            jump.Play();
                        }

                        if (cartoonprop2.y >= 419 && ball_up2 == true)
                        {
                            n2 = time;
                              ball_down2 = true;
                               ball_up2 = false;
                               ball_cash2 = false;
                           

                           
                            jump.Play();
                        }

                        // Same three block tests for runner two; a side hit resets timedelay4.
                        for (int a = 0; a < 200; a++)
                        {
                            Rectangle block2 = block1[a].rec(block1[a].x, block1[a].y, 0, block1[a].h);
                            Rectangle cartoonbox = cartoonprop2.rec(cartoonprop2.x, cartoonprop2.y, 44, cartoonprop2.h);
                            if (block2.Intersects(cartoonbox))
                            {
                                cartoonprop2.x -= time;
                                 cartoonprop2.x -= 1;
                                timedelay4 = 0;
                            }
                            block2 = block1[a].rec(block1[a].x, (block1[a].y + 50), block1[a].w, 0);
                            cartoonbox = cartoonprop2.rec(cartoonprop2.x, cartoonprop2.y, cartoonprop2.w, cartoonprop2.h);
                            if (block2.Intersects(cartoonbox))
                            {
                                if (ball_down2== true)
                                {
                                    n2 = -time;
                                    ball_down2 = false;
                                     ball_up2 = true;
                                     ball_cash2 = true;
                                    jump.Play();
                                    if (ball_down2 == true)
                                        textcartoon2 = "cartoon4";
                                    else
                                        textcartoon2 = "cartoon3";
                                }
                                else if (ball_up2 == true)
                                {
                                    n2 = time;
                                    ball_down2 = true;
                                    ball_up2 = false;
                                    ball_cash2 = true;
                                   
                                    jump.Play();
                                    if (ball_down2 == true)
                                        textcartoon2 = "cartoon4";
                                    else
                                        textcartoon2 = "cartoon3";
                                }
                            }

                            block2 = block1[a].rec(block1[a].x, block1[a].y, block1[a].w, 0);
                            cartoonbox = cartoonprop2.rec(cartoonprop2.x, cartoonprop2.y, cartoonprop2.w, cartoonprop2.h);
                            if (block2.Intersects(cartoonbox))
                            {
                                if (ball_down2 == true)
                                {
                                    n2 = -time;
                                ball_down2 = false;
                                 ball_up2 = true;
                                 ball_cash2 = true;
                                    jump.Play();
                                    if (ball_down2 == true)
                                        textcartoon2 = "cartoon4";
                                    else
                                        textcartoon2 = "cartoon3";
                                }
                                else if (ball_up2 == true)
                                {
                                    n2 = time;
                                 ball_down2 = true;
                                  ball_up2 = false;
                                  ball_cash2 = true;
                               
                                    jump.Play();
                                    if (ball_down2 == true)
                                        textcartoon2 = "cartoon4";
                                    else
                                        textcartoon2 = "cartoon3";
                                }
                            }
                        }
                        //black hole turn
                        count += 3;
                        // Turns the black hole 3 degrees a frame, converted to radians. count %
                        // 361 keeps the angle within 0 to 360 degrees.
                        rot = (float)((count % 361) * (Math.PI) / 180);
                    }

                }
            }
            // Runs in any state. Once a runner is swallowed, size falls by 0.01 a frame, and at 0,
            // about 100 frames from 1, the result screen takes over.
            if (dood == true)
            {
                size -= 0.01f;
                if (size <= 0)
                {
                    take = 1;
                    dood = false;
                    gameover1 = true;
                }
            }
            // Clock pickups are checked every frame in any state, using the runners' full boxes.
            // Runner one taking the clock moves it to x -50 and starts toto.
            Rectangle cartoon3 = new Rectangle(cartoonprop.x, cartoonprop.y, cartoonprop.w, cartoonprop.h);
             Rectangle cartoon32 = new Rectangle(clock1.x, clock1.y, clock1.w, clock1.h);
            if (cartoon3.Intersects(cartoon32))
            {
                 clock1.x = -50;
                 toto = true;
            }
             // While slowed, runner two is pushed back 1 pixel per frame.
             if (toto == true)
            {
                // timedelay7 measures how long toto has been running; the else branch keeps it at
                // 0 while idle.
                timedelay7 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                cartoonprop2.x -= 1;
                timedelay4 = 0;
            }
            else
            {
                 toto = false;
                timedelay7 = 0;
            }
            // The effect ends on the first frame where timedelay7 lands exactly on a multiple of
            // 1000. While idle, timedelay7 is 0, which passes this test and leaves toto false.
            if (timedelay7 % 1000 ==0 )
            {
                 toto = false;
            }

             // Mirror for runner two: the clock goes to x -70, toto2 starts, and runner one is
             // pushed back 1 pixel a frame with its recovery timer held at 0.
             cartoon3 = new Rectangle(cartoonprop2.x, cartoonprop2.y, cartoonprop2.w, cartoonprop2.h);
             cartoon32 = new Rectangle(clock1.x, clock1.y, clock1.w, clock1.h);
            if (cartoon3.Intersects(cartoon32))
            {
                 clock1.x = -70;
                 toto2 = true;
            }
            if (toto2 == true)
            {
                timedelay8 += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                cartoonprop.x -= 1;
                timedelay3 = 0;
            }
            else
            {
                toto2 = false;
                timedelay8 = 0;
            }
            if (timedelay8 % 1000 == 0)
            {
                toto2 = false;
            }
            // Either runner touching the bomb plays its sound, parks the bomb at x -71 and moves
            // every block to x -51. That is just past the -50 limit, so the next play frame frees
            // all slots.
            cartoon3 = new Rectangle(cartoonprop2.x, cartoonprop2.y, cartoonprop2.w, cartoonprop2.h);
            Rectangle bombbox = new Rectangle(bomb1.x, bomb1.y, bomb1.w, bomb1.h);
            cartoon32 = new Rectangle(cartoonprop.x, cartoonprop.y, cartoonprop.w, cartoonprop.h);
            if (cartoon3.Intersects(bombbox) || cartoon32.Intersects(bombbox))
            {
                bomb2.Play();
                bomb1.x = -71;
                for (int a = 0; a < 200; a++)
                {
                    block1[a].x = -51;
                }
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws one screen chosen by the flags in order: credits, title, result, black-hole death,
        /// countdown, play. Draw also changes state on the result screen.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Loads the font and both runners' sheets every frame. ContentManager returns its
            // cached asset for a name it has already loaded, so this only switches which sheet is
            // drawn.
            font = Content.Load<SpriteFont>("font");
            GraphicsDevice.Clear(Color.White);
            // timer counts Draw time and gates the restart key below.
            timer += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            cartoon = Content.Load<Texture2D>(textcartoon);
            cartoon2 = Content.Load<Texture2D>(textcartoon2);
            // Title: a spinning background zoomed by Z, the logo and a blinking prompt, followed
            // by the how-to-play page once the zoom reaches 3.
            if (interfac == true && !end)
            {
               
                spriteBatch.Begin();
                // The texture point (800, 531) is placed at the screen centre, so both the
                // rotation by r and the scaling by Z pivot on it.
                spriteBatch.Draw(tex, new Vector2(400, 300), null, Color.White, r, new Vector2(800, 531), Z, SpriteEffects.None, 0);
                spriteBatch.Draw(gra, new Vector2(100, 50), null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                // t counts Update frames. The prompt shows during the first 50 of every 100, so it
                // blinks.
                if (t <= 50)
                {
                    spriteBatch.Draw(space, new Vector2(200, 400), new Rectangle(0, 0, 400, 100), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                }
                if (t > 100)
                    t = 0;
                spriteBatch.Draw(gra, new Vector2(100, 50), null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                if (Z >= 3)
                {
                    spriteBatch.Draw(mac, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(howtoplay, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                    // Two items rock back and forth by howi; the third spins with r times -50,
                    // which is 0.04 radians a frame.
                    spriteBatch.Draw(howitem1, new Vector2(90, 450), null, Color.White, howi, new Vector2(35, 35), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(howitem2, new Vector2(485, 455), null, Color.White, howi, new Vector2(39, 49), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(howitem3, new Vector2(255, 378), null, Color.White, r * -50, new Vector2(50, 50), 1, SpriteEffects.None, 0);
                    // The same t timing picks one of two 100-pixel rows of the spacebar sheet,
                    // alternating every 50 frames.
                    if (t <= 50)
                    {
                        spriteBatch.Draw(spacebar2, new Vector2(40, 475), new Rectangle(0,0,800,100), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(spacebar2, new Vector2(40, 485), new Rectangle(0, 100, 800, 100), Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                    }
                    if (t > 100)
                        t = 0;
                }
                spriteBatch.End();
            }
            else if(end== true)
            {
                spriteBatch.Begin();
                spriteBatch.Draw(wallpapercradit, new Vector2(0,0), null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                // Exit is checked before drawing, so the game closes once the thirteenth picture
                // finishes growing.
                if (endq == 14)
                    Exit();
                // Each picture is drawn at the screen centre from its own origin and scaled by
                // endnum, so it grows from nothing to 6 times its size.
                if (endq == 13)
                    spriteBatch.Draw(endp9, new Vector2(400, 300), null, Color.White, 0, new Vector2(1030, 300), endnum, SpriteEffects.None, 0);
                if (endq == 12)
                    spriteBatch.Draw(endp8, new Vector2(400, 300), null, Color.White, 0, new Vector2(830, 330), endnum, SpriteEffects.None, 0);
                if (endq == 11)
                    spriteBatch.Draw(end4, new Vector2(400, 300), null, Color.White, 0, new Vector2(2547, 290), endnum , SpriteEffects.None, 0);
                if (endq == 10)
                    spriteBatch.Draw(endp7, new Vector2(400, 300), null, Color.White, 0, new Vector2(1325, 350), endnum, SpriteEffects.None, 0);
                if (endq == 9)
                    spriteBatch.Draw(endp6, new Vector2(400, 300), null, Color.White, 0, new Vector2(1300, 350), endnum, SpriteEffects.None, 0);
                if (endq == 8)
                    spriteBatch.Draw(endp5, new Vector2(400, 300), null, Color.White, 0, new Vector2(1260, 325), endnum , SpriteEffects.None, 0);
                if (endq == 7)
                    spriteBatch.Draw(end3, new Vector2(400, 300), null, Color.White, 0, new Vector2(1602, 314), endnum , SpriteEffects.None, 0);
                if (endq == 6)
                    spriteBatch.Draw(endp4, new Vector2(400, 300), null, Color.White, 0, new Vector2(1325, 350), endnum, SpriteEffects.None, 0);
                if (endq == 5)
                    spriteBatch.Draw(endp3, new Vector2(400, 300), null, Color.White, 0, new Vector2(1055, 318), endnum , SpriteEffects.None, 0);
                if (endq == 4)
                    spriteBatch.Draw(endp2, new Vector2(400, 300), null, Color.White, 0, new Vector2(1350, 350), endnum , SpriteEffects.None, 0);
                if (endq == 3)
                    spriteBatch.Draw(endp1, new Vector2(400, 300), null, Color.White, 0, new Vector2(1200, 350), endnum , SpriteEffects.None, 0);
                if (endq == 2)
                    spriteBatch.Draw(end2, new Vector2(400, 300), null, Color.White, 0, new Vector2(736, 314), endnum , SpriteEffects.None, 0);
                if (endq == 1)
                    spriteBatch.Draw(end1, new Vector2(400, 300), null, Color.White, 0, new Vector2(1500, 300), endnum , SpriteEffects.None, 0);
                spriteBatch.End();
            }
            else if (take == 1)
            {
                // Result screen. It reads the keyboard itself because Update's play branch no
                // longer runs.
                key3 = Keyboard.GetState();
                spriteBatch.Begin();
                spriteBatch.Draw(tex_wall, new Vector2(wall1.x, wall1.y), new Rectangle(wall1.l, wall1.t, wall1.w, wall1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                spriteBatch.Draw(tex_ground1, new Vector2(ground1.x, ground1.y), new Rectangle(ground1.l, ground1.t, ground1.w, ground1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                spriteBatch.Draw(gameover, new Vector2(gameo.x, gameo.y), null, Color.White, 0, new Vector2(400, 300), 1f, SpriteEffects.None, 1);
                // p1 and p2 mark the losers, so p1 shows player two's win picture and both
                // together show the draw picture.
                if (p1 == true && p2 == true)
                {

                    spriteBatch.Draw(draw, new Vector2(50, 200), Color.White);
                }
                else
                {
                    if (p1 == true)
                    {
                        spriteBatch.Draw(p2w, new Vector2(50, 200), Color.White);
                    }
                    else if (p2 == true)
                    {
                        spriteBatch.Draw(p1w, new Vector2(50, 200), Color.White);
                    }
                }
                spriteBatch.Draw(restart, new Vector2(50, 450), Color.White);
                spriteBatch.Draw(cradit, new Vector2(50, 400), Color.White);
                // Escape goes to the credits.
                if (key3.IsKeyDown(Keys.Escape))
                {
                    end = true;
                    take = 0;
                    timeend = 0;
                }
                // Space restarts: interfac returns to the title and oneround makes the next Update
                // reset the round. The 250 ms test ignores presses made in the first moments after
                // a restart.
                if (key3.IsKeyDown(Keys.Space) && timer >= 250)
                {
                    interfac = true;
                    take = 0;
                    end = false;
                    oneround = true;
                    timer = 0;
                }
                spriteBatch.End();
            }
            else if (dood == true)
            {
               
                spriteBatch.Begin();
                spriteBatch.Draw(tex_wall, new Vector2(wall1.x, wall1.y), new Rectangle(wall1.l, wall1.t, wall1.w, wall1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                spriteBatch.Draw(tex_ground1, new Vector2(ground1.x, ground1.y), new Rectangle(ground1.l, ground1.t, ground1.w, ground1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);


                // Swallow screen: the caught runner is drawn at the black hole's position, scaled
                // by size, and the other runner where it stood.
                if (p1 == true)
                {
                   spriteBatch.Draw(black, new Vector2(blackh.x, blackh.y), null, Color.White, rot, new Vector2(50, 50), 1, SpriteEffects.None, 1);
                    spriteBatch.Draw(cartoon, new Vector2(blackh.x,blackh.y), new Rectangle(cartoonprop.l, cartoonprop.t, 42, 78), Color.White, 0, new Vector2(0, 0), size, SpriteEffects.None, 1);
                    spriteBatch.Draw(cartoon2, new Vector2( cartoonprop2.x,cartoonprop2.y), new Rectangle(cartoonprop.l, cartoonprop.t, 42, 78), Color.White);
                }
                if (p2 == true)
                {
                    spriteBatch.Draw(black, new Vector2(blackh.x, blackh.y), null, Color.White, rot, new Vector2(50, 50),1, SpriteEffects.None, 1);
                    spriteBatch.Draw(cartoon2, new Vector2(blackh.x, blackh.y), new Rectangle(cartoonprop2.l, cartoonprop2.t, 42, 78), Color.White, 0, new Vector2(0, 0), size , SpriteEffects.None, 1);
                    spriteBatch.Draw(cartoon, new Vector2(cartoonprop.x,cartoonprop.y), new Rectangle(cartoonprop.l, cartoonprop.t, 42, 78), Color.White);
                }


                spriteBatch.End();
            }
            else if (isstart == false)
            {
                // Countdown: all four pictures are drawn in the same place, and those not yet
                // reached have scale 0.
                spriteBatch.Begin();
                spriteBatch.Draw(tex_wall, new Vector2(wall1.x, wall1.y), new Rectangle(wall1.l, wall1.t, wall1.w, wall1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                spriteBatch.Draw(tex_ground1, new Vector2(ground1.x, ground1.y), new Rectangle(ground1.l, ground1.t, ground1.w, ground1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                spriteBatch.Draw(startpic[0], new Vector2(250, 200), null, Color.White, 0, new Vector2(0,0), sizestart[0], SpriteEffects.None, 1);
                spriteBatch.Draw(startpic[1], new Vector2(250, 200), null, Color.White, 0, new Vector2(0, 0), sizestart[1], SpriteEffects.None, 1);
                spriteBatch.Draw(startpic[2], new Vector2(250, 200), null, Color.White, 0, new Vector2(0, 0), sizestart[2], SpriteEffects.None, 1);
                spriteBatch.Draw(startpic[3], new Vector2(250, 200), null, Color.White, 0, new Vector2(0, 0), sizestart[3], SpriteEffects.None, 1);
                spriteBatch.End();
            }
            else
            {
               
                spriteBatch.Begin();
                spriteBatch.Draw(tex_wall, new Vector2(wall1.x, wall1.y), new Rectangle(wall1.l, wall1.t, wall1.w, wall1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                spriteBatch.Draw(tex_ground1, new Vector2(ground1.x, ground1.y), new Rectangle(ground1.l, ground1.t, ground1.w, ground1.h), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 1);
                // Runners are cut from 42 by 78 cells of their sheets, and both take their cell
                // from cartoonprop's l and t.
                spriteBatch.Draw(cartoon, new Vector2(cartoonprop.x,cartoonprop.y), new Rectangle(cartoonprop.l, cartoonprop.t, 42, 78), Color.White);
                spriteBatch.Draw(cartoon2, new Vector2(cartoonprop2.x, cartoonprop2.y), new Rectangle(cartoonprop.l, cartoonprop.t, 42, 78), Color.White);

                // All 200 slots are drawn every frame. Parked slots sit at x 801, just off the
                // 800-pixel screen, and freed ones left of -50.
                for (int i = 0; i < 200; i++)
                    spriteBatch.Draw(block[i], new Vector2(block1[i].x, block1[i].y), Color.White);
                // Origin (50, 50) centres the hole on blackh, where its hit box is built.
                // sizeblack keeps it invisible before the first spawn.
                spriteBatch.Draw(black, new Vector2(blackh.x, blackh.y), null, Color.White, rot, new Vector2(50, 50), sizeblack , SpriteEffects.None, 1);
                spriteBatch.Draw(clock, new Vector2(clock1.x, clock1.y), Color.White);
                spriteBatch.Draw(bomb, new Vector2(bomb1.x, bomb1.y), Color.White);
                spriteBatch.End();
            }
            base.Draw(gameTime);
        }
    }
}
