/*
 * Runs a side-scrolling shooter on the XNA Game loop. Update and Draw both branch on the string
 * gamephase: logo, cutscene, title, options, menu, loading, game, game over, boss defeated and
 * gallery. During "game", Update calls PlayerFlight and PlayerShots, then (outside practice)
 * SegmentStart, EnemyWaves, Bosses, ShotsHit and MissionItems in that order, all sharing the
 * fields and the fixed-size parallel arrays indexed by slot. A level is a two-character string:
 * the chapter digit, then the segment digit. NextMissionItems moves to the next segment and sets
 * halt, so nothing launches until SegmentStart sees every enemy slot empty. Player shots, enemy
 * bullets and missiles are recycled ring slots, where a Y of 800 marks a free slot, and all input
 * goes through ButtonHeld and ButtonPressed using the remappable button_map names.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace littlerocketgirl
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The device manager made in the constructor. Initialize asks it for a 1280 by 720 back
        /// buffer, the size that every screen-edge test in this class (1280 across, 720 down) is
        /// written against.
        /// </summary>
        GraphicsDeviceManager graphics;//LR declarations
        SpriteBatch spriteBatch;
        /// <summary>
        /// Frames left before the next change of climb or fall speed in PlayerFlight. Each change
        /// reloads it with 10, so y_rise or y_drop grows by one about every eleven frames while
        /// thrust is held or let go.
        /// </summary>
        int y_count = 10;
        /// <summary>
        /// Fall speed in pixels per frame, 0 to 8. PlayerFlight adds y_drop minus y_rise to her
        /// screen Y, so a positive net value moves her down the screen.
        /// </summary>
        int y_drop = 0;
        /// <summary>
        /// Climb speed in pixels per frame, 0 to 8. Thrust sets it to at least 1 on the first frame
        /// held, so a press answers at once and then builds up.
        /// </summary>
        int y_rise = 0;
        /// <summary>
        /// Frames left before x_scroll changes. Its reload value sets the pace: 10 while
        /// accelerating or decelerating, 30 while coasting, and 5 while climbing back up to speed
        /// 1.
        /// </summary>
        int x_count = 30;
        /// <summary>
        /// Pixels the world moves left each frame. It drives every layer, enemy, missile, coin,
        /// heart and item drift, as well as the speed needle. Accelerate takes it from 1 to 10, and
        /// segment "52" sets it to 20.
        /// </summary>
        int x_scroll = 1;
        /// <summary>
        /// Step added to x_scroll on each acceleration tick.
        /// </summary>
        int x_increase = 1;
        /// <summary>
        /// Next machine-gun slot to fill in bullet_vector, wrapping from 19 back to 0. A slot is
        /// reused only once its bullet has been parked.
        /// </summary>
        int bullet_count = 0;
        /// <summary>
        /// Offset in pixels written by Trajectory from player_rotation, from -60 to 60.
        /// ActivateFire uses it to start a shot near the tip of the tilted pinwheel.
        /// </summary>
        int bullet_trajectory = 0;
        /// <summary>
        /// Next flame slot in flame_vector and flame_rectangle, wrapping from 19 back to 0.
        /// </summary>
        int flame_count = 0;
        /// <summary>
        /// The flare's Y measured from the top of the main layer (back_vector_3.Y). When ShiftWorld
        /// moves the view, the flare keeps its place in the world rather than on the screen.
        /// </summary>
        int flare_follow = 0;
        int section1_t = -462;
        int section1_b = -1125;
        int section2_t = -1360;
        int section2_b = -2022;
        int section3_t = -2260;
        int section3_b = -2921;
        /// <summary>
        /// Frames a cutscene picture panel stays up. NextPanel sets it to 120, or to -1 for text
        /// panels; those then wait for A, because the "wait" step counts down only while it is
        /// positive.
        /// </summary>
        int spot = 1;
        /// <summary>
        /// Each enemy's Y measured from the top of the main layer. Enemies on "enter" orders, and
        /// boss 2 once it has entered, rebuild their screen Y from it every frame. 3000 marks a
        /// parked slot.
        /// </summary>
        int[] enemy_follow;
        /// <summary>
        /// Frames until EnemyWaves next tries to launch an enemy. It starts at 100 and is reloaded
        /// with 60 to 149 after each try.
        /// </summary>
        int enemy_launch = 100;
        /// <summary>
        /// Next slot of the 100-entry enemy bullet ring. EnemyFires wraps it with a modulo, so when
        /// all slots are busy the oldest bullet is reused.
        /// </summary>
        int enemy_bullet_count = 0;
        /// <summary>
        /// Per enemy, frames until it fires its next aimed bullet. It is 60 when launched and 90
        /// after each shot.
        /// </summary>
        int[] enemy_bullet_countdown;
        /// <summary>
        /// A per-enemy counter whose meaning depends on the enemy type: frames of a deathray's
        /// stop, boss 1's flame cycle, or boss 2's time spent on one side of her.
        /// </summary>
        int[] enemy_increaser;
        /// <summary>
        /// Per enemy, missiles fired so far. Rotorcopters and gun boats stop once they have fired
        /// three.
        /// </summary>
        int[] enemy_increaser_count;
        /// <summary>
        /// Next missile slot, shared by every missile-firing enemy, wrapping modulo 30.
        /// </summary>
        int missile_count = 0;
        /// <summary>
        /// Per enemy, frames between one-pixel steps of enemy_follow toward her height: 1 for
        /// helicopters, 3 for the other launched enemies, and 4 for bosses started by StartBoss.
        /// </summary>
        int[] enemy_catchup;
        /// <summary>
        /// Per enemy hit points. When a hit takes this to zero or below, EnemyReset starts an
        /// explosion instead of removing the enemy quietly.
        /// </summary>
        int[] enemy_health;
        /// <summary>
        /// Per enemy hit box in texture pixels. x and y are the left and top edges; w and h are the
        /// right and bottom edges, not sizes, which is how BulletHitsEnemy, FlareHitsEnemy and the
        /// contact test compare them.
        /// </summary>
        int[] enemy_box_x;
        int[] enemy_box_y;
        int[] enemy_box_w;
        int[] enemy_box_h;
        /// <summary>
        /// Frames since an item was last in play, compared with mission_item_countmax before the
        /// next item is placed. In segment "51" it collects scrolled pixels instead, 100 to a
        /// distance unit.
        /// </summary>
        int mission_item_count = 0;
        /// <summary>
        /// Hit points of the mission item in play. Most items get 10; the satellite gets 3570 and
        /// the warship 5500 from NextMissionItems.
        /// </summary>
        int mission_item_health = 100;
        /// <summary>
        /// Frames left of the mission item's red hit flash.
        /// </summary>
        int mission_item_color_count = 0;
        /// <summary>
        /// Per enemy, frames left of its hit flash; EnemyColor counts it down.
        /// </summary>
        int[] enemy_color_count;
        int[] enemy_catchup_count;
        /// <summary>
        /// Her hit points. The red bar in Draw is this many pixels wide, so 200 is both the heal
        /// cap and a full bar.
        /// </summary>
        int player_health = 200;
        /// <summary>
        /// Frames left of her red hit flash. While it is above zero, enemy contact and enemy flames
        /// do no damage, but enemy bullets and missiles still do.
        /// </summary>
        int player_color_count = 0;
        /// <summary>
        /// Index into the chapter's launch list of the last enemy type chosen. EnemyStats reads it
        /// when it sets up a helicopter.
        /// </summary>
        int random_enemy;
        /// <summary>
        /// Title countdown. The long title text shows once it drops below 0, which is 200 frames
        /// after StartCutscene's intro resets it to 199.
        /// </summary>
        int wave_change = 199;
        /// <summary>
        /// Frame counter that drives the item's bobbing and the buoy light's rocking.
        /// </summary>
        int mission_item_bob = 0;
        /// <summary>
        /// A shared value whose meaning follows gamephase: the highlighted menu line, the fade
        /// alpha in cutscenes and the logo, or the picture number in the gallery.
        /// </summary>
        int selection = 0;
        /// <summary>
        /// The logo's frame count, then the current cutscene panel number. NextPanel reads it to
        /// decide jumps and exits, and Draw reads it to pick what to show.
        /// </summary>
        int selection_count = 0;
        /// <summary>
        /// Which options page is showing (1 main, 3 controls). In cutscenes it carries the fade
        /// alpha instead.
        /// </summary>
        int options_screen = 1;
        /// <summary>
        /// Fade alpha for the palace pictures in cutscenes, copied from selection_limit.
        /// </summary>
        int back_palace = 0;
        /// <summary>
        /// Frames the objectives screen has been shown; the level starts once it passes 120.
        /// </summary>
        int loading_count = 1;
        /// <summary>
        /// Per enemy slot, frames since its last missile; a missile leaves when this reaches 80.
        /// </summary>
        int[] missile_countdown;
        /// <summary>
        /// Per missile, frames of its blast: four images of six frames each, ended at 23.
        /// </summary>
        int[] missile_explode_count;
        /// <summary>
        /// Frames with no item in play before the next item is placed; LevelSetup sets it to 200.
        /// </summary>
        int mission_item_countmax;
        int mission_item_inplace;
        /// <summary>
        /// Items still to destroy in this segment; NextMissionItems runs when it reaches 0. In
        /// segment "51" it counts the distance left in units of 100 scrolled pixels.
        /// </summary>
        int mission_item_left;
        /// <summary>
        /// Frames the current flame image has been shown; the image changes every 3 frames.
        /// </summary>
        int flame_anim = 0;
        /// <summary>
        /// Number of the flame image now showing, 1 to 9 with 6 skipped.
        /// </summary>
        int flame_graphic = 1;
        /// <summary>
        /// Alpha of the flare's glow, pulsing between 155 and 255.
        /// </summary>
        int flare_alpha = 255;
        int flare_alpha_count = 0;
        /// <summary>
        /// Next explosion slot for destroyed mission items. It shares the enemy explosion arrays
        /// and wraps from 14 back to 0.
        /// </summary>
        int explode_count = 0;
        int thrust_anim = 0;
        /// <summary>
        /// Alpha of the black veil over play. It is 255 when a level starts and falls 3 a frame, so
        /// the veil takes about 85 frames to clear.
        /// </summary>
        int veil_alpha = 0;
        /// <summary>
        /// Flare recharge, 0 to 200, rising one a frame. A flare only fires at 200, and the blue
        /// bar is this many pixels wide.
        /// </summary>
        int flare_timer = 200;
        /// <summary>
        /// Frames since the fire sound last started. A sound plays only when it is 0, and
        /// PlayerShots zeroes it when fire is let go.
        /// </summary>
        int fire_sound_timer = 0;
        /// <summary>
        /// Coins taken; all six unlock the gallery pictures.
        /// </summary>
        int coin_count = 0;
        int[] missile_randomize_1;
        int[] missile_randomize_2;
        int[] missile_randomize_3;
        int[] missile_randomize_4;
        int inbetween_alpha;
        /// <summary>
        /// Per enemy bullet, pixels moved per frame in X and Y.
        /// </summary>
        int[] enemy_bullet_trajectoryX;
        int[] enemy_bullet_trajectoryY;
        int wave_counter; 
        /// <summary>
        /// Hit box of the mission item relative to mission_item_vector: x and y are left and top
        /// offsets, w and h are right and bottom offsets.
        /// </summary>
        int mission_x;
        int mission_y;
        int mission_w;
        int mission_h;
        /// <summary>
        /// Cutscene fade level, 0 to 255 in steps of 15. On the title it fades the picture in by 5
        /// a frame.
        /// </summary>
        int selection_limit;
        /// <summary>
        /// Per explosion slot, the image index (0 to 3) and the frames that image has been shown;
        /// each image lasts six frames.
        /// </summary>
        int[] enemy_explode_anim;
        int[] enemy_explode_count;
        /// <summary>
        /// Per smoke slot (one per missile), its image and the frames it has lived; 999 marks no
        /// smoke.
        /// </summary>
        int[] smoke_anim;
        int[] smoke_count;
        /// <summary>
        /// Alpha of the heart's glow, and the frame counter that drives it.
        /// </summary>
        int heart_transparent;
        int heart_count;
        int[] effects_count;
        /// <summary>
        /// Per enemy, frames since boss 2 became active; it times boss 2's sound and propeller
        /// images.
        /// </summary>
        int[] enemy_sound_timer;
        /// <summary>
        /// A quarter of the boss's starting health. Below it, the boss flashes black instead of red
        /// when hit.
        /// </summary>
        int enemy_health_low;
        /// <summary>
        /// Index of the coin last seen moving; only the debug text shows it.
        /// </summary>
        int coin_current;
        /// <summary>
        /// Trigger values saved by every ButtonHeld call.
        /// </summary>
        float trigger_check_right;
        float trigger_check_left;
        /// <summary>
        /// Pinwheel angle in radians, which is also the aim. At rest it is minus the stick's Y,
        /// from -1 (up) to 1 (down); during a weapon change it swings out to about ±2.4.
        /// </summary>
        float player_rotation;
        /// <summary>
        /// Rotations of the speed and height needles, in radians.
        /// </summary>
        float needle_speed_rotate = 0;
        float needle_height_rotate = 0;
        /// <summary>
        /// Stick Y as last read for aiming; only the debug text shows it.
        /// </summary>
        float thumb_check_left_y;
        float thumb_check_right_y;
        /// <summary>
        /// Vertical pixels per frame for shot k, shared by bullet k and flame k; index 20 belongs
        /// to the flare. 999 means not aimed yet, and the next move fills it from BulletPath.
        /// </summary>
        float[] bullet_path;
        float[] enemy_addition_rotation;
        float[] enemy_rotation_limit;
        /// <summary>
        /// Rotation in radians of the buoy light.
        /// </summary>
        float mission_item_rotate;
        float[] enemy_sound_float;
        /// <summary>
        /// Play is frozen while this is true. It starts true, LevelSetup clears it, Start toggles
        /// it, and Draw sets it when the guide is open or the pad is disconnected.
        /// </summary>
        bool gamepause = true;
        /// <summary>
        /// Set while Start is held, so one hold toggles the pause only once.
        /// </summary>
        bool pauselock = false;
        /// <summary>
        /// Which of the 15 enemy slots are in play. Slot 0 holds bosses, and launches use only
        /// slots 1 to 5.
        /// </summary>
        bool[] enemy_active;
        /// <summary>
        /// When true, the second layer stops wrapping and scrolls off to the left.
        /// </summary>
        bool end_layer_2 = false;
        /// <summary>
        /// "yes" for enemies that fire aimed bullets.
        /// </summary>
        string[] enemy_shoot;
        string[] enemy_bullet_direction;
        /// <summary>
        /// Per enemy movement mode: "enter", "head on", or boss 2's "above" and "below".
        /// </summary>
        string[] enemy_orders;
        /// <summary>
        /// Per enemy type name. It picks movement, missiles, explosion size and flash colour.
        /// </summary>
        string[] enemy_type;
        /// <summary>
        /// Per missile state: "x" free, "left" homing missile, "torpedo", or "explode 1" while its
        /// blast plays.
        /// </summary>
        string[] missile_direction;
        /// <summary>
        /// Per explosion slot: "x" none, "a" small, "b" large.
        /// </summary>
        string[] enemy_explode_check;
        /// <summary>
        /// True once a segment's items are done. No enemies launch while it is set, and
        /// SegmentStart begins the next part only when every slot is empty.
        /// </summary>
        bool halt = false;
        /// <summary>
        /// True while slot 0 holds a boss. Launches stop, and slot 0 is kept on screen instead of
        /// being removed when it drifts away.
        /// </summary>
        bool boss = false;
        /// <summary>
        /// Set by Y on the about page. It gives 100 health, one item per segment and a shorter
        /// satellite, and prints values on screen.
        /// </summary>
        bool debug = false;
        string drop_switch = "char";
        /// <summary>
        /// Weapon change in progress: "no", "clock" or "counter". While it is anything but "no",
        /// the stick does not aim and fire does nothing.
        /// </summary>
        string weapon_switch = "no";
        /// <summary>
        /// Current weapon: "machine", "flame" or "flare".
        /// </summary>
        string weapon_type = "machine";
        /// <summary>
        /// Second layer mode: "0" hidden; "12" the lead-in image, then the repeating one; "22" the
        /// repeating image twice; "21" the repeating image, then the end image; "test" for
        /// practice.
        /// </summary>
        string activate_layer_2 = "0";
        /// <summary>
        /// When true, Draw shows the inbetween layers; LevelSetup turns it on for "31" and "51".
        /// </summary>
        bool parallax_scrolling;
        /// <summary>
        /// True while the controls page waits for a button to give the highlighted line.
        /// </summary>
        bool button_edit = false;
        /// <summary>
        /// True when any listed button was down at the end of the last frame, or a press has
        /// already been reported this frame. ButtonPressed then reports nothing.
        /// </summary>
        bool deactivateA = false;
        /// <summary>
        /// Which debug list Draw shows, picked with the D-pad or the right stick.
        /// </summary>
        string debug_show = "none";
        /// <summary>
        /// Current level (chapter digit, then segment digit), cutscene name, or "instructions" for
        /// the about page; "test" is practice.
        /// </summary>
        string level = "instructions";
        /// <summary>
        /// The phase that both Update and Draw switch on.
        /// </summary>
        string gamephase = "logo";
        /// <summary>
        /// Cutscene fade step: "in", "wait" or "out".
        /// </summary>
        string fade = "in";
        bool check_fire_attack = false;
        bool crank_play = true;
        bool end_nude_pics = false;
        /// <summary>
        /// True while the veil and the objectives text fade after a level starts.
        /// </summary>
        bool transition = true;
        /// <summary>
        /// Button names that ButtonHeld understands, one per job. RemapButton keeps thrust and
        /// accelerate on the two triggers, and the other five jobs on the other buttons.
        /// </summary>
        string button_map_thrust = "RT", button_map_accel = "LT", button_map_break = "RB", button_map_decel = "LB", button_map_fire = "A", button_map_clock = "B", button_map_counter = "X";
        /// <summary>
        /// State of each of the six coins: null if not taken, "wait", "move" or "pocket". It
        /// outlives levels, so a taken coin stays taken.
        /// </summary>
        string[] coin_status;
        /// <summary>
        /// Top-left of her sprite in screen pixels. PlayerTouches uses the box from +6 to +81
        /// across and +25 to +86 down from here.
        /// </summary>
        Vector2 player_vector;//Player declarations
        /// <summary>
        /// Main layer position. X wraps within -1280 to 0; Y runs from -3600 (view at the bottom of
        /// the level) to 0 (view at the top). A point's world Y is its screen Y minus this Y.
        /// </summary>
        Vector2 back_vector_3;
        /// <summary>
        /// Second layer position; its Y is always 4080 below the main layer's top.
        /// </summary>
        Vector2 back_vector_2;//Backgrounds declarations
        /// <summary>
        /// Centre of the pinwheel, 70 and 55 pixels from her sprite's corner. Shots start from
        /// here.
        /// </summary>
        Vector2 pinwheel_vector;
        /// <summary>
        /// Machine-gun bullet positions; a Y of 800 marks a free slot.
        /// </summary>
        Vector2[] bullet_vector;
        /// <summary>
        /// Flame centres; each flame_rectangle grows around its centre.
        /// </summary>
        Vector2[] flame_vector;
        /// <summary>
        /// Enemy top-left corners in screen pixels. An X of 1301 parks a slot just past the right
        /// edge.
        /// </summary>
        Vector2[] enemy_vector;
        /// <summary>
        /// Enemy bullet positions; a Y of 800 marks a free slot.
        /// </summary>
        Vector2[] enemy_bullet_vector;
        Vector2[] enemy_addition_vector;
        Vector2[] enemy_addition_vector2;
        /// <summary>
        /// Missile positions; a Y of 800 with direction "x" marks a free slot.
        /// </summary>
        Vector2[] missile_vector;
        /// <summary>
        /// Mission item top-left; (-400, -800) parks it.
        /// </summary>
        Vector2 mission_item_vector;
        /// <summary>
        /// A second position for the item, used for the buoy body in "41".
        /// </summary>
        Vector2 mission_item_addition_vector;
        Vector2[] enemy_addition_origin;
        /// <summary>
        /// Positions of the four parallax layers, nearest first.
        /// </summary>
        Vector2 inbetween_vector_1;
        Vector2 inbetween_vector_2;
        Vector2 inbetween_vector_3;
        Vector2 inbetween_vector_4;
        /// <summary>
        /// Pan offset of cutscene pictures, wrapped within ±1280.
        /// </summary>
        Vector2 empress_back;
        /// <summary>
        /// Fixed position of the lower cutscene picture.
        /// </summary>
        Vector2 servants_back;
        Vector2[] smoke_vector;
        /// <summary>
        /// One position shared by whichever coin is moving.
        /// </summary>
        Vector2 coin_vector;
        /// <summary>
        /// Flame boxes, both drawn and hit-tested; a Y of 800 marks a free slot.
        /// </summary>
        Rectangle[] flame_rectangle;
        /// <summary>
        /// The flare's box, parked at (-400, 800). In the end cutscene it frames a picture instead.
        /// </summary>
        Rectangle flare_rectangle;
        Rectangle[] enemy_rectangle;
        /// <summary>
        /// Per missile box, used for hits and for drawing torpedoes and blasts.
        /// </summary>
        Rectangle[] torpedo_rectangle;
        /// <summary>
        /// The heart pickup and its glow, which is 8 pixels larger on each side; an X of -100 means
        /// no heart.
        /// </summary>
        Rectangle icon_heart_rectangle;
        Rectangle icon_heart_rectangle2;
        Rectangle[] enemy_explode_rectangle;
        /// <summary>
        /// Box for the gallery pictures.
        /// </summary>
        Rectangle cutscene_rectangle;
        /// <summary>
        /// Box for boss 2's propellers, rebuilt every frame by Bosses.
        /// </summary>
        Rectangle enemy_addition_rectangle2;        
        /// <summary>
        /// The pad whose Start opened the menu; all later input reads this pad.
        /// </summary>
        public static PlayerIndex playercontroller = PlayerIndex.One;        
        Texture2D player_texture;//Player declarations
        /// <summary>
        /// The three background textures are reused by every phase: logo frames, cutscene pictures,
        /// menus, the gallery and the level layers.
        /// </summary>
        Texture2D back_texture_3;//Backgrounds declarations, the number is what layer its suppose to be drawn on.
        Texture2D back_texture_2;
        Texture2D back_texture_12;
        Texture2D pinwheel_texture;
        Texture2D bullet_texture;
        Texture2D flame_texture;
        Texture2D flare_texture;
        Texture2D flare_texture_back;
        /// <summary>
        /// Per enemy sprite. LevelSetup sets each slot to enemy_bullet_texture, so every slot
        /// always has something to draw.
        /// </summary>
        Texture2D[] enemy_texture;
        /// <summary>
        /// Per enemy extra images. The first is drawn behind the enemy (boss 1's flame); the second
        /// is drawn in front (the flamethrower's flame, boss 2's propellers).
        /// </summary>
        Texture2D[] enemy_addition_texture;
        Texture2D[] enemy_addition_texture2;
        Texture2D enemy_bullet_texture;
        /// <summary>
        /// Per missile image: missile, torpedo or blast frame.
        /// </summary>
        Texture2D[] enemy_missile_texture;
        Texture2D mission_item_texture;
        Texture2D mission_item_addition_texture;
        Texture2D inbetween_texture_1;
        Texture2D inbetween_texture_2;
        Texture2D inbetween_texture_3;
        Texture2D inbetween_texture_4;
        Texture2D icon_heart_texture;
        Texture2D icon_heart_texture_back;
        Texture2D wave_texture;
        /// <summary>
        /// Overlay drawn in the "text test" phase.
        /// </summary>
        Texture2D safezone;
        Texture2D titlecard;
        Texture2D window_shot;
        Texture2D[] enemy_explode_texture;
        Texture2D[] smoke_texture;
        Texture2D player_boundry;
        Texture2D player_afterburner;
        /// <summary>
        /// The white texture, drawn tinted black as the level veil.
        /// </summary>
        Texture2D veil;
        /// <summary>
        /// Stretched into the health and flare bars.
        /// </summary>
        Texture2D bar;
        Texture2D life_bar_back;
        Texture2D flare_bar_back;
        Texture2D meter_speed;
        Texture2D meter_height;
        Texture2D needle;
        Texture2D coin_texture;
        
        /// <summary>
        /// arial is used for debug text, arial2 for the menu pages, gotham and gotham2 for menus
        /// and panels, and engravers for the item counter.
        /// </summary>
        SpriteFont arial;
        SpriteFont arial2;
        SpriteFont gotham;
        SpriteFont gotham2;
        SpriteFont engravers;
        SpriteEffects[] enemy_effect;
        SpriteEffects[] missile_effect;
        SpriteEffects mission_item_effect;
        /// <summary>
        /// Per enemy tint set by EnemyColor: white, red or black.
        /// </summary>
        Color[] enemy_color;
        Color[] missile_color;
        Color debug_color = Color.White;
        Color player_color = Color.White;
        Color mission_item_color = Color.White;

        /// <summary>
        /// Sound for the next explosion. Code that starts an explosion loads explosion_2 or
        /// explosion_3 into it, and ShotsHit plays it on that explosion's first frame.
        /// </summary>
        SoundEffect explosion_sound;
        SoundEffect machinegun_sound;
        SoundEffect heart_sound;
        SoundEffect crank_sound;
        SoundEffect flamethrower_sound;
        /// <summary>
        /// Per enemy looping sound; only boss 2 gets one.
        /// </summary>
        SoundEffect[] enemy_custom_sound;
        SoundEffect flare_sound;
        SoundEffect pop;
        SoundEffect explode;
        Song song;


        /// <summary>
        /// Runs before Initialize. The gamer services component must be in Components for the Guide
        /// calls used by the menus and Draw.
        /// </summary>
        public Game1()
        {
            
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Every screen position in this class assumes 1280 by 720.
            graphics.PreferredBackBufferWidth = 1280;//Change screen resolution
            graphics.PreferredBackBufferHeight = 720;
            graphics.ApplyChanges();
            // Allocated here rather than in LevelSetup, so taken coins last across levels and
            // retries until the game closes.
            coin_status= new string[6];

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            //arrays for all enemies
            arial = Content.Load<SpriteFont>("SpriteFont1");
            // Fonts are loaded once and kept for the whole run.
            arial2 = Content.Load<SpriteFont>("SpriteFont2");
            gotham = Content.Load<SpriteFont>("gotham");
            gotham2 = Content.Load<SpriteFont>("gotham2");
            engravers = Content.Load<SpriteFont>("engravers");
            // Fixed pools: 20 player shots, 15 enemy slots, 100 enemy bullets, and 30 missiles
            // with their smoke. Every loop in this class is written against these bounds.
            bullet_vector = new Vector2[20];
            // One longer than the shot pool, because index 20 holds the flare's path.
            bullet_path = new float[21];
            flame_vector = new Vector2[20];
            flame_rectangle = new Rectangle[20];
            enemy_follow = new int[15];
            enemy_texture = new Texture2D[15];
            enemy_vector = new Vector2[15];
            enemy_effect = new SpriteEffects[15];
            enemy_active = new bool[15];
            enemy_vector = new Vector2[15];
            enemy_bullet_vector = new Vector2[100];
            enemy_shoot = new string[15];
            enemy_bullet_countdown = new int[15];
            enemy_bullet_direction = new string[100];
            enemy_orders = new string[15];
            enemy_increaser = new int[15];
            enemy_increaser_count = new int[15];
            enemy_catchup = new int[15];
            enemy_health = new int[15];
            enemy_box_x = new int[15];
            enemy_box_y = new int[15];
            enemy_box_w = new int[15];
            enemy_box_h = new int[15];
            enemy_color = new Color[15];
            enemy_color_count = new int[15];
            enemy_catchup_count = new int[15];
            enemy_addition_texture = new Texture2D[15];
            enemy_addition_texture2 = new Texture2D[15];
            enemy_addition_vector = new Vector2[15];
            enemy_addition_vector2 = new Vector2[15];
            enemy_type = new string[15];
            missile_vector = new Vector2[30];
            missile_effect = new SpriteEffects[30];
            missile_color = new Color[30];
            missile_direction = new string[30];
            missile_countdown = new int[30];
            missile_explode_count = new int[30];
            enemy_rectangle = new Rectangle[15];
            enemy_addition_rotation = new float[15];
            enemy_rotation_limit = new float[15];
            enemy_addition_origin = new Vector2[15];
            missile_randomize_1 = new int[30];
            missile_randomize_2 = new int[30];
            missile_randomize_3 = new int[30];
            missile_randomize_4 = new int[30];
            torpedo_rectangle = new Rectangle[30];
            enemy_missile_texture = new Texture2D[30];
            enemy_bullet_trajectoryX = new int[100];
            enemy_bullet_trajectoryY = new int[100];
            enemy_explode_texture = new Texture2D[15];
            enemy_explode_rectangle = new Rectangle[15];
            enemy_explode_anim = new int[15];
            enemy_explode_count = new int[15];
            enemy_explode_check = new string[15];
            smoke_texture = new Texture2D[30];
            smoke_vector = new Vector2[30];
            smoke_anim = new int[30];
            smoke_count = new int[30];
            effects_count = new int[15];
            enemy_sound_timer = new int[15];
            enemy_custom_sound = new SoundEffect[15];
            enemy_sound_float = new float[15];
            //imports all images
            player_texture = Content.Load<Texture2D>("testing");
            bullet_texture = Content.Load<Texture2D>("machinegun_bullet");            
            flare_texture_back = Content.Load<Texture2D>("flare_back");
            enemy_bullet_texture = Content.Load<Texture2D>("enemy_bullet");
            safezone = Content.Load<Texture2D>("safezone");
            titlecard = Content.Load<Texture2D>("titlecard");
            window_shot = Content.Load<Texture2D>("lion_building_-1");
            // Each Load leaves its asset in the content manager's cache. Only the last image stays
            // in the field, but when Update loads the logo frames by name during the logo they
            // come from the cache.
            back_texture_3 = Content.Load<Texture2D>("logo_01");
            back_texture_3 = Content.Load<Texture2D>("logo_02");
            back_texture_3 = Content.Load<Texture2D>("logo_03");
            back_texture_3 = Content.Load<Texture2D>("logo_04");
            back_texture_3 = Content.Load<Texture2D>("logo_05");
            back_texture_3 = Content.Load<Texture2D>("logo_06");
            back_texture_3 = Content.Load<Texture2D>("logo_07");
            back_texture_3 = Content.Load<Texture2D>("logo_08");
            back_texture_3 = Content.Load<Texture2D>("logo_09");
            
            // The white texture, drawn over the logo as a fading veil.
            back_texture_2 = Content.Load<Texture2D>("white");
            // Flame images, loaded the same way. flame1 is loaded last so the field starts on the
            // first frame of the sequence; there is no flame6.
            flame_texture = Content.Load<Texture2D>("flame2");
            flame_texture = Content.Load<Texture2D>("flame3");
            flame_texture = Content.Load<Texture2D>("flame4");
            flame_texture = Content.Load<Texture2D>("flame5");
            flame_texture = Content.Load<Texture2D>("flame7");
            flame_texture = Content.Load<Texture2D>("flame8");
            flame_texture = Content.Load<Texture2D>("flame9");
            flame_texture = Content.Load<Texture2D>("flame1");
            flare_texture = Content.Load<Texture2D>("flare");            
            // Enemy images are loaded into slot 0 one after another only to fill the cache.
            // LevelSetup replaces every slot before play.
            enemy_texture[0] = Content.Load<Texture2D>("finalboss");
            enemy_texture[0] = Content.Load<Texture2D>("follower");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_helicopter");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_autogyro");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_biplane");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_rotor");
            enemy_texture[0] = Content.Load<Texture2D>("bomber");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_robot1");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_helicopter");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_autogyro");
            enemy_texture[0] = Content.Load<Texture2D>("gunboat");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_helicopter");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_autogyro");
            enemy_texture[0] = Content.Load<Texture2D>("blimp1");
            enemy_texture[0] = Content.Load<Texture2D>("spider2");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_rotor");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_biplane");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_deathray_laser");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_biplane_front");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_robot1");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_helicopter");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_autogyro");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_autogyro");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_helicopter");
            enemy_texture[0] = Content.Load<Texture2D>("level1_boss");
            enemy_texture[0] = Content.Load<Texture2D>("level2_boss");
            enemy_texture[0] = Content.Load<Texture2D>("level2_boss_front");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_flamethrower");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_robot2");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_rail_bomber");
            enemy_texture[0] = Content.Load<Texture2D>("enemy_robot1");
            // Propeller images for boss 2; Bosses loads them by name every frame.
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_propp1");
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_propp2");
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_propp3");
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_propp4");
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_prpp_1");
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_prpp_2");
            enemy_addition_texture[0] = Content.Load<Texture2D>("boss2_prpp_3");

            // Coin frames, loaded again by name in PlayerFlight as the coin turns.
            coin_texture = Content.Load<Texture2D>("coin_1");
            coin_texture = Content.Load<Texture2D>("coin_2");
            coin_texture = Content.Load<Texture2D>("coin_3");
            coin_texture = Content.Load<Texture2D>("coin_4");

            // Starting positions for the cutscene pictures.
            empress_back = new Vector2(0, 0);
            servants_back = new Vector2(0, 340);
            icon_heart_texture = Content.Load<Texture2D>("heart");
            icon_heart_texture_back = Content.Load<Texture2D>("heart_out");
            // The heart starts parked left of and below the screen. The glow box is 16 larger in
            // both directions so it can sit 8 pixels out on each side.
            icon_heart_rectangle = new Rectangle(-100, 800, 64, 64);
            icon_heart_rectangle2 = new Rectangle(-100, 800, 80, 80);
            player_boundry = Content.Load<Texture2D>("player_outline");
            player_afterburner = Content.Load<Texture2D>("player_propp1");
            // Replaced every frame by Bosses while boss 2 is in play.
            enemy_addition_rectangle2 = new Rectangle(0, 0, 200, 200);
            // The same white image as the logo veil, drawn tinted black.
            veil = Content.Load<Texture2D>("white");
            mission_item_effect = SpriteEffects.None;
            bar = Content.Load<Texture2D>("bar_life");
            life_bar_back = Content.Load<Texture2D>("health_bar_back");
            flare_bar_back = Content.Load<Texture2D>("flare_bar_back");
            meter_speed = Content.Load<Texture2D>("meter_2");
            meter_height = Content.Load<Texture2D>("meter_1");
            needle = Content.Load<Texture2D>("needle_red");

            explosion_sound = Content.Load<SoundEffect>("explode_1");
            machinegun_sound = Content.Load<SoundEffect>("machinegun_sound");
            heart_sound= Content.Load<SoundEffect>("heart_sound");
            crank_sound = Content.Load<SoundEffect>("crank");
            flamethrower_sound = Content.Load<SoundEffect>("flamethrower_sound");
            flare_sound = Content.Load<SoundEffect>("hum");
            explode = Content.Load<SoundEffect>("explosion_3");
            // The title song. Volume stays 0 here and is raised to 0.3 when boss 2 appears.
            song = Content.Load<Song>("lrg_title");
            MediaPlayer.Volume = 0.0f;
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)//LR logic, a branch for each gamephase
        {
            // Logo phase. A new logo image shows every 10 frames (frame 0 shows logo_01, frame 80
            // logo_09). From frame 46 the white veil's alpha climbs 5 a frame, reaching 225 at
            // frame 90, when the intro starts.
            if (gamephase == "logo")//the logo plays while the white veil comes in
            {
                if (selection_count % 10 == 0)
                    back_texture_3 = Content.Load<Texture2D>("logo_0" + (selection_count / 10 + 1));
                // Counted after the image check, so frame 0 loads the first image.
                selection_count++;
                if (selection_count > 45)
                    selection += 5;
                if (selection_count == 90)
                    StartCutscene("intro", 0);
            }
            else if (gamephase == "cutscene")
            {
                // Pans the palace 2 pixels a frame to the right, or to the left in "52". Wrapping
                // by 1280 keeps it where two copies drawn 1280 apart still cover the screen.
                empress_back.X += level == "52" ? -2 : 2;//pans the palace
                if (empress_back.X >= 1280)
                    empress_back.X -= 1280;
                if (empress_back.X <= -1280)
                    empress_back.X += 1280;
                // Each panel fades in, waits, then fades out. A full fade takes 17 frames at 15 a
                // step.
                switch (fade)
                {
                    case "in":
                        selection_limit += 15;
                        if (selection_limit >= 255)
                        {
                            selection_limit = 255;
                            fade = "wait";
                        }
                        break;
                    // Picture panels have spot 120 and leave after 120 frames or on A. Text panels
                    // have spot -1 and leave only on A.
                    case "wait"://text panels wait for A, pictures for spot to run out
                        if (spot > 0)
                            spot--;
                        if (ButtonPressed("A") || spot == 0)
                            fade = "out";
                        break;
                    case "out":
                        // When the fade-out finishes, NextPanel picks the next panel or leaves the
                        // cutscene.
                        selection_limit -= 15;
                        if (selection_limit <= 0)
                        {
                            selection_limit = 0;
                            NextPanel();
                        }
                        break;
                }
                // NextPanel may have moved to a phase where selection and options_screen mean menu
                // lines and pages. So the fade alpha is copied into them only while still in a
                // cutscene.
                if (gamephase == "cutscene")
                {
                    selection = selection_limit;
                    options_screen = selection_limit;
                    back_palace = selection_limit;
                }
            }
            else if (gamephase == "title")
            {
                // The title picture fades in over 51 frames while wave_change counts down to the
                // long text.
                if (selection_limit < 255)
                    selection_limit += 5;
                if (wave_change >= 0)
                    wave_change--;
                // Any of the four pads can start the game. The first Start press seen claims
                // playercontroller, and the phase check stops later pads in the same loop once
                // StartMenu has run.
                for (PlayerIndex Uplayer = PlayerIndex.One; Uplayer <= PlayerIndex.Four; Uplayer++)//whoever presses start plays
                {
                    // deactivateA, left from the last frame, keeps a Start still held from an
                    // earlier screen from counting as a new press.
                    if (GamePad.GetState(Uplayer).Buttons.Start == ButtonState.Pressed && deactivateA == false && gamephase == "title")
                    {
                        playercontroller = Uplayer;
                        StartMenu();
                    }
                }
            }
            else if (gamephase == "options")
            {
                // Tries each button in this order. ButtonPressed sets deactivateA on the first
                // press found, so only one button is taken per frame; a button RemapButton refuses
                // leaves edit mode on.
                if (button_edit)//the next button pressed takes the line's job
                {
                    foreach (string Ubutton in new string[] { "A", "B", "X", "Y", "LB", "RB", "LT", "RT" })
                    {
                        if (ButtonPressed(Ubutton))
                            RemapButton(selection, Ubutton);
                    }
                }
                else
                {
                    if (ButtonPressed("Up") && selection > 1)
                        selection--;
                    if (ButtonPressed("Down") && ((options_screen == 1 && selection < 4) || (options_screen == 3 && selection < 7)))
                        selection++;
                    // In trial mode, X on the main page opens the marketplace for this pad.
                    if (options_screen == 1 && Guide.IsTrialMode && ButtonPressed("X"))
                        Guide.ShowMarketplace(playercontroller);
                    if (ButtonPressed("A"))
                    {
                        if (options_screen == 1)
                        {
                            // Main page lines: 1 plays the story from the first instructions panel
                            // with debug off, 2 starts practice, 3 opens the controls page, 4
                            // exits the game.
                            switch (selection)
                            {
                                case 1:
                                    debug = false;
                                    StartCutscene("instructions", 1);
                                    break;
                                case 2:
                                    LevelSetup("test");
                                    break;
                                case 3:
                                    options_screen = 3;
                                    selection = 1;
                                    break;
                                case 4:
                                    Exit();
                                    break;
                            }
                        }
                        else if (selection == 7)
                        {
                            options_screen = 1;
                            selection = 3;
                        }
                        else
                            button_edit = true;
                    }
                }
            }
            else if (gamephase == "menu")//about this game and the chapters
            {
                // Y on the about page turns on debug for this run. LevelSetup, MissionItemSetup
                // and NextMissionItems read it later.
                if (level == "instructions" && ButtonPressed("Y"))//the secret
                    debug = true;
                // From the about page, the first press shows the chapter 1 page. From a chapter
                // page, it goes to the objectives screen.
                if (ButtonPressed("Start") || ButtonPressed("A"))
                {
                    if (level == "instructions")
                        level = "11";
                    else
                    {
                        gamephase = "loading";
                        loading_count = 1;
                    }
                }
            }
            else if (gamephase == "loading")
            {
                // The objectives show for 120 frames, about two seconds at XNA's default 60
                // updates a second.
                loading_count++;
                if (loading_count > 120)
                    LevelSetup(level);
            }
            else if (gamephase == "game")
            {
                // Pause uses ButtonHeld, not ButtonPressed, because deactivateA stays set while
                // thrust or fire is held. pauselock makes one hold of Start toggle the pause once.
                if (ButtonHeld("Start"))
                {
                    if (pauselock == false)
                        gamepause = !gamepause;
                    pauselock = true;
                }
                else
                    pauselock = false;
                // Back leaves for the menu at once, even while paused.
                if (ButtonHeld("Back"))
                    StartMenu();
                else if (gamepause == false)
                {
                    // The veil falls 3 a frame; at 0 the objectives text stops being drawn.
                    if (transition)//the objectives fade out
                    {
                        veil_alpha -= 3;
                        if (veil_alpha <= 0)
                        {
                            veil_alpha = 0;
                            transition = false;
                        }
                    }
                    // Flight runs first, so ShiftWorld has moved the view before shots and enemies
                    // are placed and tested this frame.
                    PlayerFlight();
                    PlayerShots();
                    // Practice has flight and shooting only: no enemies, items or damage.
                    if (level != "test")
                    {
                        // While halted, SegmentStart waits for the last enemy to go before
                        // starting the next part of the level.
                        if (halt)
                            SegmentStart();
                        EnemyWaves();
                        Bosses();
                        ShotsHit();
                        MissionItems();
                    }
                    // Checked after all of this frame's damage has been dealt.
                    if (player_health <= 0)
                        gamephase = "game over";
                }
            }
            else if (gamephase == "game over")
            {
                // Retries from the chapter's first segment, so "32" restarts at "31"; practice
                // restarts practice.
                if (ButtonPressed("Start"))
                {
                    if (level == "test")
                        LevelSetup("test");
                    else
                        LevelSetup(level.Substring(0, 1) + "1");
                }
                if (ButtonPressed("Back"))
                    StartMenu();
            }
            else if (gamephase == "boss defeated")
            {
                if (ButtonPressed("Start"))
                {
                    // Bosses has already moved level to the next chapter, so "31" here means
                    // chapter 2's boss was just beaten. Trial play ends at that point.
                    if (Guide.IsTrialMode && level == "31")//the trial ends here
                        StartMenu();
                    else
                        StartCutscene("empress", level == "21" ? 0 : level == "31" ? 218 : level == "41" ? 400 : 500);
                }
            }
            else if (gamephase == "gallery")
            {
                // With all six coins, A steps through gallery_1 to gallery_6. selection % 6 + 1
                // turns 0 into 1 and 6 back into 1.
                if (coin_count == 6 && ButtonPressed("A"))
                {
                    selection = selection % 6 + 1;
                    back_texture_3 = Content.Load<Texture2D>("gallery_" + selection);
                    cutscene_rectangle = new Rectangle(0, 0, 1280, 720);
                }
                if (ButtonPressed("B"))
                    StartMenu();
            }

            // Recomputed every frame from what is held now. A press is therefore reported once,
            // and nothing more until every listed button (triggers and stick included) is let go.
            deactivateA = false;//a press acts once: nothing more until every button is let go
            foreach (string Ubutton in new string[] { "A", "B", "X", "Y", "LB", "RB", "LT", "RT", "Start", "Back", "Up", "Down" })
            {
                if (ButtonHeld(Ubutton))
                    deactivateA = true;
            }

            base.Update(gameTime);
        }

        public bool ButtonHeld(string BHbutton)//a named button of the player's controller; a trigger counts past half way
        {
            // The pad is read fresh on every call.
            GamePadState BHpad = GamePad.GetState(playercontroller);
            trigger_check_right = BHpad.Triggers.Right;
            trigger_check_left = BHpad.Triggers.Left;
            switch (BHbutton)
            {
                case "A":
                    return BHpad.Buttons.A == ButtonState.Pressed;
                case "B":
                    return BHpad.Buttons.B == ButtonState.Pressed;
                case "X":
                    return BHpad.Buttons.X == ButtonState.Pressed;
                case "Y":
                    return BHpad.Buttons.Y == ButtonState.Pressed;
                case "LB":
                    return BHpad.Buttons.LeftShoulder == ButtonState.Pressed;
                case "RB":
                    return BHpad.Buttons.RightShoulder == ButtonState.Pressed;
                case "LT":
                    // Triggers are analogue, so more than half a pull counts as held.
                    return trigger_check_left > 0.5f;
                case "RT":
                    return trigger_check_right > 0.5f;
                case "Start":
                    return BHpad.Buttons.Start == ButtonState.Pressed;
                case "Back":
                    return BHpad.Buttons.Back == ButtonState.Pressed;
                case "Up":
                    // Up and Down take the D-pad or the left stick past half way.
                    return BHpad.DPad.Up == ButtonState.Pressed || BHpad.ThumbSticks.Left.Y > 0.5f;
                case "Down":
                    return BHpad.DPad.Down == ButtonState.Pressed || BHpad.ThumbSticks.Left.Y < -0.5f;
            }
            // Names not listed, and an empty string, count as not held.
            return false;
        }

        public bool ButtonPressed(string BPbutton)//true once for a press, in menus
        {
            // Reported only when no listed button was down at the end of the last frame and no
            // other press has been reported this frame.
            if (deactivateA || ButtonHeld(BPbutton) == false)
                return false;
            // Blocks further presses this frame; the end of Update keeps it set while the button
            // stays down.
            deactivateA = true;
            return true;
        }

        public void RemapButton(int RBline, string RBbutton)//the controls screen: the button takes the line's job and the line's old button the job it leaves
        {
            if (RBline == 1)//thrust and accelerate share the triggers
            {
                if (RBbutton == "LT" || RBbutton == "RT")
                {
                    button_map_accel = button_map_thrust == RBbutton ? button_map_accel : button_map_thrust;
                    button_map_thrust = RBbutton;
                    button_edit = false;
                }
                return;
            }
            if (RBbutton == "LT" || RBbutton == "RT")
                return;
            string RBold = new string[] { "", "", button_map_break, button_map_decel, button_map_fire, button_map_clock, button_map_counter }[RBline];
            // Any job already on the new button takes the line's old button, so no button does two
            // jobs. Example: fire A, clock B, give fire B: clock gets A, then fire gets B.
            if (button_map_break == RBbutton)
                button_map_break = RBold;
            if (button_map_decel == RBbutton)
                button_map_decel = RBold;
            if (button_map_fire == RBbutton)
                button_map_fire = RBold;
            if (button_map_clock == RBbutton)
                button_map_clock = RBold;
            if (button_map_counter == RBbutton)
                button_map_counter = RBold;
            // Then the line itself takes the new button.
            switch (RBline)
            {
                case 2:
                    button_map_break = RBbutton;
                    break;
                case 3:
                    button_map_decel = RBbutton;
                    break;
                case 4:
                    button_map_fire = RBbutton;
                    break;
                case 5:
                    button_map_clock = RBbutton;
                    break;
                case 6:
                    button_map_counter = RBbutton;
                    break;
            }
            // The remap is done; the line goes back from orange to red.
            button_edit = false;
        }

        public void StartMenu()
        {
            // Called from the title, play, game over, the trial end and the gallery.
            gamephase = "options";
            options_screen = 1;
            // Music stops so the menu is silent.
            MediaPlayer.Stop();
            selection = 1;
            button_edit = false;
            // The menu picture goes into back_texture_3, which every phase reuses.
            back_texture_3 = Content.Load<Texture2D>("start_menu");
        }

        public void StartCutscene(string SCname, int SCpanel)//loads a cutscene's pictures and shows its first panel
        {
            // Play state is left as it is; LevelSetup resets it when a level starts.
            gamephase = "cutscene";
            level = SCname;
            // Set one below the first panel, because NextPanel adds one first.
            selection_count = SCpanel - 1;
            // Each cutscene name needs three images: name_3, name_2 and name_12.
            back_texture_3 = Content.Load<Texture2D>(SCname + "_3");
            back_texture_2 = Content.Load<Texture2D>(SCname + "_2");
            back_texture_12 = Content.Load<Texture2D>(SCname + "_12");
            // The pan restarts at the left.
            empress_back = new Vector2(0, 0);
            // Only the end scene draws into this box; LevelSetup parks it again before play.
            flare_rectangle = new Rectangle(400, 200, 480, 320);//where the credits show her
            NextPanel();
        }

        public void NextPanel()//the next panel of a cutscene, or what comes after its last
        {
            // Each call starts a fresh fade-in with a 120-frame picture timer. The switch then
            // makes jumps, marks text panels with spot -1, and leaves the scene after its last
            // panel.
            selection_count++;
            fade = "in";
            selection_limit = 0;
            spot = 120;
            switch (level)
            {
                case "intro":
                    // The intro shows panel 0, jumps from 1 to 6, then goes to the title at 7.
                    if (selection_count == 1)
                        selection_count = 6;
                    if (selection_count == 7)
                    {
                        gamephase = "title";
                        back_texture_3 = Content.Load<Texture2D>("title");
                        // Restarts the title countdown so the long text waits 200 frames.
                        wave_change = 199;
                    }
                    break;
                case "instructions":
                    // Panels 1 to 5 play, then 6 jumps to 10 and panels run to 22. The listed
                    // panels are text and wait for A; panel 23 goes to the about page.
                    if (selection_count == 6)
                        selection_count = 10;
                    if (new int[] { 1, 10, 12, 17, 20, 22 }.Contains(selection_count))
                        spot = -1;
                    if (selection_count == 23)
                    {
                        gamephase = "menu";
                        level = "instructions";
                    }
                    break;
                case "empress":
                    // Text panels of the four empress scenes, which wait for A.
                    if (new int[] { 4, 6, 7, 8, 10, 12, 14, 15, 17, 221, 223, 225, 227, 229, 230, 232, 403, 405, 407, 409, 411, 412, 414, 503, 505, 506, 508, 510, 512, 513, 515, 516, 518, 519, 521 }.Contains(selection_count))
                        spot = -1;
                    // Exits: panel 18 goes to chapter 2's page, 233 to chapter 3, 415 to chapter
                    // 4, and 522 starts the "51" scene.
                    if (selection_count == 18)
                    {
                        gamephase = "menu";
                        level = "21";
                    }
                    if (selection_count == 233)
                    {
                        gamephase = "menu";
                        level = "31";
                    }
                    if (selection_count == 415)
                    {
                        gamephase = "menu";
                        level = "41";
                    }
                    if (selection_count == 522)
                        StartCutscene("51", 0);
                    break;
                case "51":
                    // The "51" scene has panels 0 to 3 before chapter 5's page.
                    if (selection_count == 4)
                    {
                        gamephase = "menu";
                        level = "51";
                    }
                    break;
                case "52"://the Empress herself comes
                    // Reached from NextMissionItems, which starts "52" at panel 0 without
                    // StartCutscene. At panel 6 play resumes with the final boss in slot 0.
                    if (selection_count == 6)
                    {
                        gamephase = "game";
                        level = "52";
                        StartBoss("finalboss", "Final Boss", 2000);
                        // Coin 0 comes in from the right during the fight unless it was taken
                        // before.
                        if (coin_status[0] != "pocket")
                        {
                            coin_status[0] = "move";
                            coin_vector = new Vector2(1280, 200);
                        }
                    }
                    break;
                case "end":
                    // The end scene leaves for the gallery after panel 14; a selection of 0 shows
                    // its first screen.
                    if (selection_count == 15)
                    {
                        gamephase = "gallery";
                        selection = 0;
                        back_texture_3 = Content.Load<Texture2D>("gallery");
                    }
                    break;
            }
        }

        public void LevelSetup(string LSlevel)//every way into a level starts here, at the level's first segment
        {
            int k;
            // Every way into play, including retries, goes through here with a chapter's first
            // segment or "test".
            level = LSlevel;
            gamephase = "game";
            MediaPlayer.Stop();
            gamepause = false;
            // Set so that a Start still held from the menu does not pause at once.
            pauselock = true;
            transition = true;
            // With transition set, the veil and the objectives text fade out over the first frames
            // of play.
            veil_alpha = 255;
            halt = false;
            boss = false;
            end_layer_2 = false;
            // Debug starts with half health.
            player_health = debug ? 100 : 200;
            player_color_count = 0;
            player_color = Color.White;
            player_vector = new Vector2(200, 300);
            player_rotation = 0;
            x_scroll = 1;
            x_count = 30;
            y_rise = 0;
            y_drop = 0;
            weapon_type = "machine";
            weapon_switch = "no";
            crank_play = true;
            pinwheel_texture = Content.Load<Texture2D>("pinwheel");
            flare_timer = 200;
            // A Y of 800 parks each shot, and 999 clears its aim.
            for (k = 0; k <= 19; k++)//every shot parked off screen
            {
                bullet_vector[k].Y = 800;
                flame_rectangle[k].Y = 800;
                bullet_path[k] = 999;
            }
            // Parks the flare; its box takes the flare texture's size.
            flare_rectangle = new Rectangle(-400, 800, flare_texture.Width, flare_texture.Height);
            bullet_path[20] = 999;
            // Empties all 15 slots. Health 1 means a later EnemyReset on them starts no explosion,
            // and enemy_bullet_texture gives Draw something to draw.
            for (k = 0; k <= 14; k++)
            {
                enemy_active[k] = false;
                enemy_health[k] = 1;
                enemy_texture[k] = enemy_bullet_texture;
                enemy_vector[k].X = 1301;
                enemy_follow[k] = 3000;
                enemy_explode_check[k] = "x";
            }
            // Enemy bullets parked.
            for (k = 0; k <= 99; k++)
                enemy_bullet_vector[k].Y = 800;
            // Missiles parked and free; a smoke_count of 999 means no smoke.
            for (k = 0; k <= 29; k++)
            {
                missile_vector[k].Y = 800;
                missile_direction[k] = "x";
                enemy_missile_texture[k] = enemy_bullet_texture;
                smoke_count[k] = 999;
            }
            // The first enemy comes 100 frames in.
            enemy_launch = 100;
            // No heart and no coin on screen.
            icon_heart_rectangle.X = -100;
            coin_vector = new Vector2(-100, 800);
            // Item parked. The placeholder second image is drawn at its parked position, off
            // screen.
            mission_item_vector = new Vector2(-400, -800);
            mission_item_addition_vector = new Vector2(-400, -800);
            mission_item_addition_texture = enemy_bullet_texture;
            mission_item_count = 0;
            // The first item comes after 200 empty frames.
            mission_item_countmax = 200;
            // A coin still moving when the level restarted was not taken; null lets its segment
            // offer it again.
            for (k = 0; k <= 5; k++)//a coin still going by is missed
            {
                if (coin_status[k] == "move")
                    coin_status[k] = null;
            }
            // Coin 2 sits dim in "21" and waits. PlayerFlight sets it moving once the segment is
            // no longer "21".
            if (LSlevel == "21" && coin_status[2] != "pocket")//coin 2 waits until the balloons are done
            {
                coin_status[2] = "wait";
                coin_vector = new Vector2(1100, 120);
            }
            // Coin 5 starts 2720 pixels past the right edge, so it arrives well into the run.
            if (LSlevel == "51" && coin_status[5] != "pocket")
            {
                coin_status[5] = "move";
                coin_vector = new Vector2(4000, 300);
            }

            // The view starts at the bottom of the main layer.
            back_vector_3 = new Vector2(0, -3600);//the level's layers
            back_vector_2 = new Vector2(0, 0);
            // Background by chapter digit: '1' gives index 1, "factory"; index 0 is a filler so
            // the digits index directly. Practice uses "practice". name, name_2 and name_12 must
            // all exist.
            string LSback = LSlevel == "test" ? "practice" : new string[] { "", "factory", "storm_clouds", "city_skyline_5", "sea", "metrolia" }[LSlevel[0] - '0'];
            back_texture_3 = Content.Load<Texture2D>(LSback);
            back_texture_2 = Content.Load<Texture2D>(LSback + "_2");
            back_texture_12 = Content.Load<Texture2D>(LSback + "_12");
            // The second layer is hidden until NextMissionItems turns it on, except in practice,
            // where it shows at once.
            activate_layer_2 = LSlevel == "test" ? "test" : "0";
            parallax_scrolling = LSlevel == "31" || LSlevel == "51";
            inbetween_alpha = 255;
            // Vector2 is a struct, so each layer gets its own copy of (0, 0).
            inbetween_vector_1 = inbetween_vector_2 = inbetween_vector_3 = inbetween_vector_4 = new Vector2(0, 0);
            inbetween_texture_1 = Content.Load<Texture2D>("city_skyline_1");
            inbetween_texture_2 = Content.Load<Texture2D>("city_skyline_2");
            inbetween_texture_3 = Content.Load<Texture2D>("city_skyline_3");
            inbetween_texture_4 = Content.Load<Texture2D>("city_skyline_4");
            wave_texture = Content.Load<Texture2D>("wave");
            // Loads the first segment's item image and count.
            MissionItemSetup(LSlevel);
        }

        public void PlayerFlight()//thrust, halt, speed, aim and the layers that scroll by
        {
            int k;
            // Halt zeroes both speeds so she hovers in place; y_count is kept as it is.
            if (ButtonHeld(button_map_break))//halt: she hangs where she is
            {
                y_rise = 0;
                y_drop = 0;
            }
            else if (ButtonHeld(button_map_thrust))
            {
                y_drop = 0;
                if (y_count > 0)
                    y_count--;
                else if (y_rise < 8)
                {
                    y_rise++;
                    y_count = 10;
                }
                if (y_rise == 0)
                    y_rise = 1;
            }
            else
            {
                y_rise = 0;
                if (y_count > 0)
                    y_count--;
                else if (y_drop < 8)
                {
                    y_drop++;
                    y_count = 10;
                }
            }
            // Net screen movement; positive is down.
            player_vector.Y += y_drop - y_rise;
            // The view follows her. Above screen Y 200 the world shifts down by the overshoot,
            // capped so the main layer's Y stays at most 0. Example: Y 190 with the layer at -3600
            // shifts 10, putting her back at 200.
            if (player_vector.Y < 200 && back_vector_3.Y < 0)//the view follows her up and down the level
                ShiftWorld(Math.Min(200 - player_vector.Y, -back_vector_3.Y));
            // Below screen Y 450 the world shifts up the same way, capped at -3600. Once the view
            // is at the bottom of the level, she can go lower, down to 624.
            if (player_vector.Y > 450 && back_vector_3.Y > -3600)
                ShiftWorld(Math.Max(450 - player_vector.Y, -3600 - back_vector_3.Y));
            // The clamp keeps her sprite on screen at either end of the level.
            player_vector.Y = MathHelper.Clamp(player_vector.Y, 0, 624);

            // Accelerate: x_count is capped at 10, and x_scroll rises by one every 10 frames up to
            // 10, so going from 1 to 10 takes about 90 frames.
            if (ButtonHeld(button_map_accel))
            {
                if (x_scroll < 10)
                {
                    if (x_count > 10)
                        x_count = 10;
                    if (x_count > 1)
                        x_count--;
                    else
                    {
                        x_scroll += x_increase;
                        x_count = 10;
                    }
                }
            }
            else if (ButtonHeld(button_map_decel))
                SlowDownScrolling(1);
            else
                SlowDownScrolling(0);
            // Raises x_scroll toward 1, one step every 5 frames, if it has fallen below 1.
            SlowDownScrolling(2);

            // The main layer wraps every 1280 pixels; Draw places a second copy 1280 to the right.
            back_vector_3.X -= x_scroll;
            if (back_vector_3.X <= -1280)
                back_vector_3.X += 1280;
            // The second layer waits just past the right edge until it is turned on.
            if (activate_layer_2 == "0")//the second layer waits off to the right until a segment calls it
                back_vector_2.X = 1280;
            else if (back_vector_2.X > -2560)
            {
                // Once on, it scrolls with the main layer and wraps at -1280. After end_layer_2 it
                // runs on to -2560, where both copies are off screen, and stops there.
                back_vector_2.X -= x_scroll;
                if (back_vector_2.X <= -1280 && end_layer_2 == false)
                {
                    back_vector_2.X += 1280;
                    // "12" shows the lead-in image only on the first pass; from the first wrap on,
                    // only the repeating image shows.
                    if (activate_layer_2 == "12")
                        activate_layer_2 = "22";
                }
            }
            // The second layer sits 4080 below the main layer's top, so it is on screen only near
            // the bottom of the level.
            back_vector_2.Y = back_vector_3.Y + 4080;
            // The parallax layers move at 80, 60, 40 and 20 percent of the world speed, each
            // wrapping every 1280.
            inbetween_vector_1.X -= x_scroll * 0.8f;
            inbetween_vector_2.X -= x_scroll * 0.6f;
            inbetween_vector_3.X -= x_scroll * 0.4f;
            inbetween_vector_4.X -= x_scroll * 0.2f;
            if (inbetween_vector_1.X <= -1280)
                inbetween_vector_1.X += 1280;
            if (inbetween_vector_2.X <= -1280)
                inbetween_vector_2.X += 1280;
            if (inbetween_vector_3.X <= -1280)
                inbetween_vector_3.X += 1280;
            if (inbetween_vector_4.X <= -1280)
                inbetween_vector_4.X += 1280;
            // Their top is 3600 below the main layer's top, which puts them at screen Y 0 when the
            // view is at the bottom.
            inbetween_vector_1.Y = inbetween_vector_2.Y = inbetween_vector_3.Y = inbetween_vector_4.Y = back_vector_3.Y + 3600;

            // Speed needle: 0 at speed 1, then 0.3 radians per step, so 2.7 at speed 10.
            needle_speed_rotate = (x_scroll - 1) * 0.3f;
            // Height needle from her world height. 4224 is 3600 plus 624, so her lowest point
            // (layer at -3600, Y 624) gives 0 and her highest (layer at 0, Y 0) gives 3 radians.
            needle_height_rotate = (4224 + back_vector_3.Y - player_vector.Y) / 4224 * 3f;

            // Aiming and starting a weapon change happen only when no change is running. A change
            // button starts a change that ChangeWeapon plays out over the next frames.
            if (weapon_switch == "no")
            {
                if (ButtonHeld(button_map_clock))
                    weapon_switch = "clock";
                else if (ButtonHeld(button_map_counter))
                    weapon_switch = "counter";
                else
                {
                    thumb_check_left_y = GamePad.GetState(playercontroller).ThumbSticks.Left.Y;
                    // Full up on the stick gives -1, full down gives 1.
                    player_rotation = -thumb_check_left_y;//up on the stick aims up
                }
            }
            // Runs on the frame a change starts and on each frame after, until ChangeWeapon sets
            // weapon_switch back to "no".
            if (weapon_switch != "no")
                ChangeWeapon(weapon_type, weapon_switch);
            // The pinwheel follows her every frame.
            pinwheel_vector = new Vector2(player_vector.X + 70, player_vector.Y + 55);

            // The flash lasts player_color_count frames; each hit sets it to 20.
            if (player_color_count > 0)//she flashes when hit
            {
                player_color_count--;
                player_color = Color.Red;
            }
            else
                player_color = Color.White;

            // While a heart floats by, it drifts with the world. heart_transparent rises from 0 to
            // 232 over 30 frames, then falls from 240 over the next 30. Example: a count of 35
            // gives 240 - 5 × 8 = 200.
            if (icon_heart_rectangle.X > -100)//a heart floats by
            {
                icon_heart_rectangle.X -= x_scroll;
                heart_count++;
                heart_transparent = heart_count % 60 < 30 ? heart_count % 30 * 8 : 240 - heart_count % 30 * 8;
                // Picking it up heals 50, up to 200, and parks the heart.
                if (PlayerTouches(icon_heart_rectangle))
                {
                    heart_sound.Play();
                    player_health = Math.Min(player_health + 50, 200);
                    icon_heart_rectangle.Y = 800;
                    icon_heart_rectangle.X = -100;
                }
                // Once off the left edge, the heart is parked.
                if (icon_heart_rectangle.X < -64)
                    icon_heart_rectangle.X = -100;
                // The glow box sits 8 pixels out on each side: 80 across against 64.
                icon_heart_rectangle2.X = icon_heart_rectangle.X - 8;
                icon_heart_rectangle2.Y = icon_heart_rectangle.Y - 8;
            }

            // Coins 0 to 5. They share coin_vector, so only one coin should be moving at a time.
            for (k = 0; k <= 5; k++)//a coin in play floats by until she takes it
            {
                // Coin 2's wait ends once segment "21" is over.
                if (coin_status[k] == "wait" && level != "21")
                    coin_status[k] = "move";
                if (coin_status[k] == "move")
                {
                    // Remembered for the debug text.
                    coin_current = k;
                    coin_vector.X -= x_scroll;
                    // The coin's frame follows the main layer: a new image every 16 scrolled
                    // pixels, four in turn. Example: layer X -40 gives 40 / 16 = 2, so frame
                    // coin_3.
                    coin_texture = Content.Load<Texture2D>("coin_" + ((int)-back_vector_3.X / 16 % 4 + 1));
                    // Taking it marks it for good, counts toward the gallery, and plays the pickup
                    // sound.
                    if (PlayerTouches(new Rectangle((int)coin_vector.X, (int)coin_vector.Y, coin_texture.Width, coin_texture.Height)))
                    {
                        coin_status[k] = "pocket";
                        coin_count++;
                        heart_sound.Play();
                    }
                    // Missed off the left edge: null, so it can appear again on a replay.
                    if (coin_vector.X < -coin_texture.Width)
                        coin_status[k] = null;
                    // Parks the shared position once this coin is done.
                    if (coin_status[k] != "move")
                        coin_vector = new Vector2(-100, 800);
                }
            }
        }

        public void ShiftWorld(float SWy)//the view moves up or down: the level and all that is fixed in it move with it
        {
            // Keeps world-fixed things still when the view moves: the layer, her, the coin, the
            // item and the heart all move by the same amount. Enemies on "enter", boss 2 once
            // entered, and the flare rebuild their Y from the layer each frame; player shots,
            // enemy bullets and missiles are not moved.
            back_vector_3.Y += SWy;
            player_vector.Y += SWy;
            coin_vector.Y += SWy;
            mission_item_vector.Y += SWy;
            mission_item_addition_vector.Y += SWy;
            // Rectangles hold ints, so the fraction is dropped.
            icon_heart_rectangle.Y += (int)SWy;
        }

        public bool PlayerTouches(Rectangle PTbox)//her hit box against a box
        {
            // Strict overlap of her box (X+6 to X+81, Y+25 to Y+86) with PTbox, so touching edges
            // do not count. Example: a box whose X is exactly her X + 81 misses.
            return player_vector.X + 81 > PTbox.X && player_vector.Y + 86 > PTbox.Y && player_vector.X + 6 < PTbox.X + PTbox.Width && player_vector.Y + 25 < PTbox.Y + PTbox.Height;
        }

        public void PlayerShots()//fires and moves every shot of the pinwheel
        {
            int k;
            // Fires only when no weapon change is running. Letting go zeroes fire_sound_timer, so
            // the next press sounds at once.
            if (ButtonHeld(button_map_fire) && weapon_switch == "no")
                ActivateFire();
            else
                fire_sound_timer = 0;

            // Each of the 20 slots holds a bullet and a flame that share bullet_path[k].
            for (k = 0; k <= 19; k++)
            {
                if (bullet_vector[k].Y <= 720)
                {
                    // On its first move, a shot is aimed from the current weapon and rotation.
                    if (bullet_path[k] == 999)
                        BulletPath(weapon_type, k);
                    // Bullets go 30 pixels right a frame. Example: a path of -12 climbs 12 pixels
                    // for every 30 across.
                    bullet_vector[k].X += 30;
                    bullet_vector[k].Y += bullet_path[k];
                    // Leaving the right, top or bottom frees the slot and clears its aim.
                    if (bullet_vector[k].X > 1280 || bullet_vector[k].Y < -20 || bullet_vector[k].Y > 720)
                    {
                        bullet_vector[k].Y = 800;
                        bullet_path[k] = 999;
                    }
                }
                // Flames go 20 pixels right a frame.
                if (flame_rectangle[k].Y <= 720)
                {
                    if (bullet_path[k] == 999)
                        BulletPath(weapon_type, k);
                    flame_vector[k].X += 20;
                    flame_vector[k].Y += bullet_path[k];
                    // A flame grows 3 a frame from 1 until it reaches 64 (1 + 21 × 3), and is
                    // recentred on flame_vector each frame.
                    if (flame_rectangle[k].Width < 64)//the flame grows as it goes
                    {
                        flame_rectangle[k].Width += 3;
                        flame_rectangle[k].Height += 3;
                    }
                    flame_rectangle[k].X = (int)flame_vector[k].X - flame_rectangle[k].Width / 2;
                    flame_rectangle[k].Y = (int)flame_vector[k].Y - flame_rectangle[k].Height / 2;
                    // Off screen frees the slot.
                    if (flame_rectangle[k].X > 1280 || flame_rectangle[k].Y < -64 || flame_rectangle[k].Y > 720)
                    {
                        flame_rectangle[k].Y = 800;
                        bullet_path[k] = 999;
                    }
                }
            }
            flame_anim++;
            // A new image every 3 frames, in the order 1, 2, 3, 4, 5, 7, 8, 9. After the first
            // time, loading by name comes from the content cache.
            if (flame_anim == 3)//flame1..flame9, there is no flame6
            {
                flame_anim = 0;
                flame_graphic++;
                if (flame_graphic == 6)
                    flame_graphic = 7;
                if (flame_graphic > 9)
                    flame_graphic = 1;
                flame_texture = Content.Load<Texture2D>("flame" + flame_graphic);
            }

            // A flare in flight moves 12 pixels right a frame. Its Y is kept in world terms
            // through flare_follow, which gains the flare's path every frame.
            if (flare_rectangle.Y <= 720)
            {
                if (bullet_path[20] == 999)
                    BulletPath("flare", 20);
                flare_rectangle.X += 12;
                flare_follow += (int)bullet_path[20];
                flare_rectangle.Y = (int)back_vector_3.Y + flare_follow;
                flare_alpha_count++;
                // Alpha is 155 + |count % 40 - 20| × 5: 255 at a multiple of 40, and 155 halfway
                // between.
                flare_alpha = 155 + Math.Abs(flare_alpha_count % 40 - 20) * 5;
                // Going off screen parks the flare and clears its aim.
                if (flare_rectangle.X > 1280 || flare_rectangle.Y < -flare_rectangle.Height || flare_rectangle.Y > 720)
                {
                    flare_rectangle.Y = 800;
                    flare_rectangle.X = -400;
                    bullet_path[20] = 999;
                }
            }
            // Recharges one a frame, so a flare is ready again 200 frames after it was fired.
            if (flare_timer < 200)//the flare recharges
                flare_timer++;
        }

        public void SegmentStart()//when the last enemy of a segment is gone, the next segment gets under way
        {
            int k;
            // Runs only while halt is set, and returns at once while any slot, boss included, is
            // active.
            for (k = 0; k <= 14; k++)
            {
                if (enemy_active[k])
                    return;
            }
            // Then starts the next part of the segment: "12" gets its fuse boxes, "13" boss 1 and
            // "33" boss 3. NextMissionItems has already set up the other segments.
            if (level == "12")
                MissionItemSetup("12");
            if (level == "13")
                StartBoss("level1_boss", "boss 1", 300);
            if (level == "33")
                StartBoss("heilbutt", "boss 3", 1500);
            // Launches resume, unless a boss just started.
            halt = false;
        }

        public void EnemyWaves()//launches, moves and fires the enemies of a level
        {
            int k;
            // A new Random every frame.
            Random rng = new Random();
            // Five launch lists, one per chapter, picked by the first digit of level minus '1'.
            // Every name must be one LaunchEnemy knows.
            string[] EWtypes = new string[][] { new string[] { "follower", "robot", "flamethrower", "autogyro", "helicopter" }, new string[] { "helicopter", "autogyro", "rotorcopter", "biplane", "blimp" }, new string[] { "helicopter", "rotorcopter", "biplane 2", "deathray", "bomber" }, new string[] { "Gun Boat", "helicopter", "autogyro", "biplane", "bomber" }, new string[] { "helicopter", "autogyro", "rotorcopter", "biplane 2", "deathray" } }[level[0] - '1'];

            // The launch timer stops while halted and during a boss fight.
            if (halt == false && boss == false)
                enemy_launch--;
            if (enemy_launch <= 0)
            {
                // Takes the first free slot among 1 to 5 (slot 0 is kept for bosses). With none
                // free, nothing launches, and the timer still reloads.
                for (k = 1; k <= 5; k++)//a free slot gets the next enemy
                {
                    if (enemy_active[k] == false)
                    {
                        random_enemy = rng.Next(EWtypes.Length);
                        LaunchEnemy(k, EWtypes[random_enemy]);
                        break;
                    }
                }
                // Next try in 60 to 149 frames.
                enemy_launch = 60 + rng.Next(90);
            }

            for (k = 0; k <= 14; k++)
            {
                if (enemy_active[k] == false)
                    continue;
                // Boss 2 is moved by Bosses, so it skips the order switch.
                switch (enemy_type[k] == "boss 2" ? "" : enemy_orders[k])
                {
                    case "enter"://in from the right at her height, out at the left; a boss stays
                        // "enter" moves left at the world speed plus 2.
                        enemy_vector[k].X -= x_scroll + 2;
                        // A boss in slot 0 stops with its right edge at 1200. Example: width 300
                        // stops at X 900.
                        if (boss && k == 0)
                            enemy_vector[k].X = Math.Max(enemy_vector[k].X, 1200 - enemy_texture[k].Width);
                        // A deathray stops at X 1000 for 300 frames and fires straight left at 20
                        // a frame every 60 frames, five shots in all, then moves on.
                        if (enemy_type[k] == "deathray" && enemy_vector[k].X < 1000 && enemy_increaser[k] < 300)//stops to fire its ray
                        {
                            enemy_vector[k].X = 1000;
                            enemy_increaser[k]++;
                            if (enemy_increaser[k] % 60 == 0)
                                EnemyFires(k, -20, 0);
                        }
                        // Every enemy_catchup frames, enemy_follow steps one pixel toward her
                        // world height. Gun boats and boss 4 keep their height.
                        enemy_catchup_count[k]++;
                        if (enemy_catchup_count[k] >= enemy_catchup[k] && enemy_type[k] != "Gun Boat" && enemy_type[k] != "boss 4")
                        {
                            enemy_catchup_count[k] = 0;
                            enemy_follow[k] += Math.Sign((int)(player_vector.Y - back_vector_3.Y) - enemy_follow[k]);
                        }
                        // Screen Y is rebuilt from world height each frame, so view shifts carry
                        // the enemy along.
                        enemy_vector[k].Y = back_vector_3.Y + enemy_follow[k];
                        break;
                    case "head on"://biplane 2 grows as it comes at her
                        // "head on" grows 4 pixels wider a frame, keeps the texture's shape, moves
                        // left at world speed plus 2 and up 1. Example: a texture 100 wide goes
                        // from 12 to 200 in 47 frames and is then removed.
                        enemy_rectangle[k].Width += 4;
                        enemy_rectangle[k].Height = enemy_rectangle[k].Width * enemy_texture[k].Height / enemy_texture[k].Width;
                        enemy_rectangle[k].X -= 2 + x_scroll;
                        enemy_rectangle[k].Y -= 1;
                        enemy_vector[k] = new Vector2(enemy_rectangle[k].X, enemy_rectangle[k].Y);
                        // The hit box follows the drawn size.
                        enemy_box_w[k] = enemy_rectangle[k].Width;
                        enemy_box_h[k] = enemy_rectangle[k].Height;
                        if (enemy_rectangle[k].Width > enemy_texture[k].Width * 2)
                            EnemyReset(k);
                        break;
                }
                // The flame sits left of the flamethrower, centred on its height, and is tested
                // against her every frame she is not flashing.
                if (enemy_type[k] == "flamethrower")//its flame goes before it
                {
                    enemy_addition_vector2[k] = new Vector2(enemy_vector[k].X - enemy_addition_texture2[k].Width, enemy_vector[k].Y + enemy_texture[k].Height / 2 - enemy_addition_texture2[k].Height / 2);
                    if (player_color_count == 0)
                        FlameHitsPlayer("flame", k);
                }

                // Aimed bullets start only once the enemy is on screen.
                if (enemy_shoot[k] == "yes" && enemy_vector[k].X < 1280)
                {
                    enemy_bullet_countdown[k]--;
                    if (enemy_bullet_countdown[k] <= 0)//aims at her
                    {
                        // Aims at her middle (her corner plus 48 and 55) at 7 pixels a frame,
                        // truncated to ints. Example: straight left gives (-7, 0); 45 degrees
                        // gives (4, 4), since 4.95 truncates to 4.
                        Vector2 EWaim = player_vector + new Vector2(48, 55) - enemy_vector[k];
                        EWaim.Normalize();
                        EnemyFires(k, (int)(EWaim.X * 7), (int)(EWaim.Y * 7));
                        enemy_bullet_countdown[k] = 90;
                    }
                }
                // Missiles every 80 frames: rotorcopters and gun boats fire three each once X is
                // below 1200, and boss 2 fires without limit once it has entered.
                if (((enemy_type[k] == "rotorcopter" || enemy_type[k] == "Gun Boat") && enemy_increaser_count[k] < 3 && enemy_vector[k].X < 1200) || (enemy_type[k] == "boss 2" && enemy_orders[k] != "enter"))
                {
                    missile_countdown[k]++;
                    if (missile_countdown[k] >= 80)
                    {
                        missile_countdown[k] = 0;
                        enemy_increaser_count[k]++;
                        // Missiles take the shared ring slot, starting at the enemy's corner.
                        missile_vector[missile_count] = enemy_vector[k];
                        // Boss 2 fires from the right edge of its box at the box's mid-height:
                        // (144 + 315) / 2 = 229 below its top for its box.
                        if (enemy_type[k] == "boss 2")//from the right end of its box, at the box's middle height
                            missile_vector[missile_count] += new Vector2(enemy_box_w[k], (enemy_box_y[k] + enemy_box_h[k]) / 2);
                        // Gun boats fire torpedoes; the others fire homing missiles.
                        missile_direction[missile_count] = enemy_type[k] == "Gun Boat" ? "torpedo" : "left";
                        enemy_missile_texture[missile_count] = Content.Load<Texture2D>(missile_direction[missile_count] == "torpedo" ? "torpedo" : "missile");
                        // The torpedo box is 64 by 16 at the enemy's bottom edge. For "left"
                        // missiles the box is rebuilt every frame.
                        torpedo_rectangle[missile_count] = new Rectangle((int)enemy_vector[k].X, (int)enemy_vector[k].Y + enemy_texture[k].Height - 16, 64, 16);
                        missile_color[missile_count] = Color.White;
                        missile_effect[missile_count] = SpriteEffects.None;
                        missile_count = (missile_count + 1) % 30;
                    }
                }

                // Touching the enemy's hit box costs 20 and starts the flash. An ordinary enemy is
                // destroyed, and since its health is zeroed first, EnemyReset plays an explosion.
                if (player_color_count == 0 && PlayerTouches(new Rectangle((int)enemy_vector[k].X + enemy_box_x[k], (int)enemy_vector[k].Y + enemy_box_y[k], enemy_box_w[k] - enemy_box_x[k], enemy_box_h[k] - enemy_box_y[k])))
                {
                    player_health -= 20;//flying into an enemy
                    player_color_count = 20;
                    if (boss == false)
                    {
                        enemy_health[k] = 0;
                        EnemyReset(k);
                    }
                }
                // Leaving left, or falling below Y 900, removes an enemy without an explosion,
                // except a boss in slot 0.
                if ((enemy_vector[k].X < -enemy_texture[k].Width || enemy_vector[k].Y > 900) && (boss == false || k != 0))//a boss leaves only by its death
                    EnemyReset(k);
            }

            for (k = 0; k <= 99; k++)//enemy bullets
            {
                // Y 800 marks a free bullet slot.
                if (enemy_bullet_vector[k].Y < 800)
                {
                    enemy_bullet_vector[k].X += enemy_bullet_trajectoryX[k];
                    enemy_bullet_vector[k].Y += enemy_bullet_trajectoryY[k];
                    // A 12 by 12 box costing 10. The flash does not block it.
                    if (PlayerTouches(new Rectangle((int)enemy_bullet_vector[k].X, (int)enemy_bullet_vector[k].Y, 12, 12)))
                    {
                        player_health -= 10;
                        player_color_count = 20;
                        enemy_bullet_vector[k].Y = 800;
                    }
                    // Off screen frees the slot.
                    if (enemy_bullet_vector[k].X < -12 || enemy_bullet_vector[k].X > 1280 || enemy_bullet_vector[k].Y < -12 || enemy_bullet_vector[k].Y > 720)
                        enemy_bullet_vector[k].Y = 800;
                }
            }

            for (k = 0; k <= 29; k++)//missiles and torpedoes, with their smoke
            {
                if (missile_direction[k] == "left")
                {
                    // A homing missile moves left at 8 plus world speed and one pixel a frame
                    // toward her Y + 40.
                    missile_vector[k].X -= 8 + x_scroll;
                    missile_vector[k].Y += Math.Sign(player_vector.Y + 40 - missile_vector[k].Y);
                    // A smoke puff when X crosses a multiple of 24, about once per 24 pixels. Each
                    // missile has one smoke slot at its own index, so a new puff replaces the old.
                    if (missile_vector[k].X % 24 < 8 + x_scroll)
                    {
                        smoke_vector[k] = missile_vector[k] + new Vector2(40, 0);
                        smoke_texture[k] = Content.Load<Texture2D>("smoke");
                        smoke_count[k] = 0;
                    }
                    // 48 by 16 box.
                    torpedo_rectangle[k] = new Rectangle((int)missile_vector[k].X, (int)missile_vector[k].Y, 48, 16);
                    // Past the left edge, the slot is freed.
                    if (missile_vector[k].X < -64)
                    {
                        missile_vector[k].Y = 800;
                        missile_direction[k] = "x";
                    }
                }
                if (missile_direction[k] == "torpedo")
                {
                    // A torpedo moves only in X, at 6 plus world speed, keeping its screen Y on
                    // the sea line.
                    torpedo_rectangle[k].X -= 6 + x_scroll;
                    if (torpedo_rectangle[k].X < -64)
                    {
                        missile_vector[k].Y = 800;
                        missile_direction[k] = "x";
                    }
                }
                // A hit costs 20 and turns the missile into a 128-pixel blast centred on where it
                // was.
                if ((missile_direction[k] == "left" || missile_direction[k] == "torpedo") && PlayerTouches(torpedo_rectangle[k]))
                {
                    player_health -= 20;
                    player_color_count = 20;
                    missile_direction[k] = "explode 1";
                    missile_explode_count[k] = 0;
                    torpedo_rectangle[k] = new Rectangle(torpedo_rectangle[k].Center.X - 64, torpedo_rectangle[k].Center.Y - 64, 128, 128);
                }
                if (missile_direction[k] == "explode 1")//it bursts where it hit her, then it is parked
                {
                    // The blast drifts with the world: four images of six frames, freed at frame
                    // 23.
                    torpedo_rectangle[k].X -= x_scroll;
                    missile_explode_count[k]++;
                    enemy_missile_texture[k] = Content.Load<Texture2D>("blast_" + (missile_explode_count[k] / 6 + 1));
                    if (missile_explode_count[k] == 23)
                    {
                        missile_vector[k].Y = 800;
                        missile_direction[k] = "x";
                    }
                }
                // Smoke lasts 30 frames, drifting with the world, then is marked 999.
                if (smoke_count[k] != 999)
                {
                    smoke_count[k]++;
                    smoke_vector[k].X -= x_scroll;
                    if (smoke_count[k] > 30)
                        smoke_count[k] = 999;
                }
            }
        }

        public void EnemyFires(int EFenemy, int EFx, int EFy)//an enemy bullet from the enemy's middle
        {
            // Starts from the sprite's centre with velocity (EFx, EFy). The 100-slot ring reuses
            // the oldest slot when full.
            enemy_bullet_vector[enemy_bullet_count] = enemy_vector[EFenemy] + new Vector2(enemy_texture[EFenemy].Width / 2, enemy_texture[EFenemy].Height / 2);
            enemy_bullet_trajectoryX[enemy_bullet_count] = EFx;
            enemy_bullet_trajectoryY[enemy_bullet_count] = EFy;
            enemy_bullet_count = (enemy_bullet_count + 1) % 100;
        }

        public void LaunchEnemy(int LEenemy, string LEtype)//EnemyStats for a type, in from the right at her height
        {
            // Maps the type to its image through two arrays kept in the same order. A type missing
            // from the second array gives index -1, and the lookup throws.
            string LEimage = new string[] { "follower", "enemy_robot1", "enemy_flamethrower", "enemy_autogyro", "enemy_helicopter", "enemy_rotor", "enemy_biplane", "blimp1", "enemy_biplane_front", "enemy_deathray_laser", "bomber", "gunboat" }[Array.IndexOf(new string[] { "follower", "robot", "flamethrower", "autogyro", "helicopter", "rotorcopter", "biplane", "blimp", "biplane 2", "deathray", "bomber", "Gun Boat" }, LEtype)];
            Texture2D LEtexture = Content.Load<Texture2D>(LEimage);
            // Y within -150 to 149 of hers (Next excludes its upper bound), clamped so the sprite
            // is on screen.
            int LEy = (int)MathHelper.Clamp(player_vector.Y + new Random().Next(-150, 150), 0, 720 - LEtexture.Height);
            // A gun boat's bottom sits on the sea line, 3760 below the layer's top, where Draw
            // puts the waves.
            if (LEtype == "Gun Boat")//on the sea
                LEy = (int)back_vector_3.Y + 3760 - LEtexture.Height;
            // Set before EnemyStats, which clamps a head-on biplane's rectangle Y to 300 to 600.
            enemy_rectangle[LEenemy].Y = LEy;
            // First shot after 60 frames; health 12 for blimps and bombers, 5 for the rest; the
            // hit box is the whole texture. A flamethrower's front image is flame1. All start at X
            // 1280, just past the right edge.
            EnemyStats(LEenemy, LEimage, LEtype == "biplane 2" ? "head on" : "enter", 60, LEtype == "blimp" || LEtype == "bomber" ? 12 : 5, 0, 0, LEtexture.Width, LEtexture.Height, "enemy_bullet", LEtype, LEtype == "flamethrower" ? "flame1" : "enemy_bullet", 1280, LEy);
            // World height from the Y just set. Helicopters that EnemyStats put at Y 800 start
            // from below and climb toward her at a pixel a frame.
            enemy_follow[LEenemy] = (int)(enemy_vector[LEenemy].Y - back_vector_3.Y);
            enemy_catchup[LEenemy] = LEtype == "helicopter" ? 1 : 3;
            // The rear extra image is parked below the screen.
            enemy_addition_vector[LEenemy].Y = 800;
            // These four types never fire aimed bullets.
            if (LEtype != "follower" && LEtype != "blimp" && LEtype != "flamethrower" && LEtype != "biplane 2")
                enemy_shoot[LEenemy] = "yes";
        }

        public void ShotsHit()//every live shot against every enemy and the mission item
        {
            int k, j;
            for (k = 0; k <= 14; k++)
            {
                if (enemy_active[k])
                {
                    // Each active enemy against every one of the 20 shot slots.
                    for (j = 0; j <= 19; j++)
                    {
                        // Rechecks enemy_active, since a hit earlier in this loop can remove the
                        // enemy.
                        if (enemy_active[k] && (bullet_vector[j].Y <= 720 || flame_rectangle[j].Y <= 720))
                            BulletHitsEnemy(j, k, false);
                    }
                    // The flare after the shots; FlareHitsEnemy also updates the enemy's flash
                    // colour every frame.
                    if (enemy_active[k])
                        FlareHitsEnemy(k, enemy_box_x[k], enemy_box_y[k], enemy_box_w[k], enemy_box_h[k]);
                }
            }
            // The item is tested only while it is in play.
            if (MissionItemParked() == false)
            {
                for (j = 0; j <= 19; j++)
                {
                    if (bullet_vector[j].Y <= 720 || flame_rectangle[j].Y <= 720)
                        ShootingMissionItem(j, level);
                }
                ShootingFlareAtMissionItem(level);
            }
            // Explosion slots are shared by enemies and items.
            for (k = 0; k <= 14; k++)//explosions, enemies' and items'
            {
                if (enemy_explode_check[k] != "x")
                {
                    // Plays the sound on the first frame only, using whichever explosion sound was
                    // loaded last.
                    if (enemy_explode_count[k] == 0 && enemy_explode_anim[k] == 0)
                        explosion_sound.Play();
                    // Explosions drift with the world.
                    enemy_explode_rectangle[k].X -= x_scroll;
                    enemy_explode_count[k]++;
                    // A new image every 6 frames; after 4 images (24 frames) the slot is free.
                    if (enemy_explode_count[k] == 6)
                    {
                        enemy_explode_count[k] = 0;
                        enemy_explode_anim[k]++;
                    }
                    if (enemy_explode_anim[k] == 4)
                    {
                        enemy_explode_anim[k] = 0;
                        enemy_explode_check[k] = "x";
                    }
                    enemy_explode_texture[k] = Content.Load<Texture2D>("blast_" + (enemy_explode_anim[k] + 1));
                }
            }
        }

        public void StartBoss(string SBimage, string SBtype, int SBhealth)//a boss comes in from the right at her height
        {
            // Puts a boss into slot 0 at the right edge, centred on her height and clamped to the
            // screen.
            Texture2D SBtexture = Content.Load<Texture2D>(SBimage);
            // Only boss 1 gets its flame as the rear image.
            EnemyStats(0, SBimage, "enter", 60, SBhealth, 0, 0, SBtexture.Width, SBtexture.Height, SBtype == "boss 1" ? "boss1_flame" : "enemy_bullet", SBtype, "enemy_bullet", 1280, (int)MathHelper.Clamp(player_vector.Y - SBtexture.Height / 2, 0, 720 - SBtexture.Height));
            // World height, so "enter" moves it with her.
            enemy_follow[0] = (int)(enemy_vector[0].Y - back_vector_3.Y);
            enemy_catchup[0] = 4;
            // It flashes black once below a quarter health.
            enemy_health_low = SBhealth / 4;
            enemy_shoot[0] = "yes";
            // Stops launches and keeps slot 0 from being removed when it drifts.
            boss = true;
        }

        public void Bosses()//the boss's own moves and attacks, and what its death leads to
        {
            // Boss 2 is set up by NextMissionItems without the boss flag; this sets the flag while
            // it is in play.
            if (enemy_active[0] && enemy_type[0] == "boss 2")
                boss = true;
            if (boss == false)
                return;
            // A dead boss: wait until its explosion has finished (slot 0 back to "x").
            if (enemy_active[0] == false)
            {
                if (enemy_explode_check[0] == "x")//once its explosion is over
                {
                    boss = false;
                    MediaPlayer.Stop();
                    // The final boss leads to the end cutscene. Any other boss moves level to the
                    // next chapter's first segment, e.g. "23" becomes "31"; selection 0 keeps the
                    // back picture invisible.
                    if (enemy_type[0] == "Final Boss")
                        StartCutscene("end", 0);
                    else
                    {
                        level = (char)(level[0] + 1) + "1";
                        gamephase = "boss defeated";
                        selection = 0;
                    }
                }
                return;
            }
            switch (enemy_type[0])
            {
                case "boss 1"://breathes fire now and then
                    // Boss 1 runs a 180-frame cycle, breathing flame for the last 60 frames (120
                    // to 179).
                    enemy_increaser[0]++;
                    if (enemy_increaser[0] % 180 >= 120)
                    {
                        // The flame sits left of it, centred on its height.
                        enemy_addition_vector[0] = new Vector2(enemy_vector[0].X - enemy_addition_texture[0].Width, enemy_vector[0].Y + enemy_texture[0].Height / 2 - enemy_addition_texture[0].Height / 2);
                        if (player_color_count == 0)
                            FlameHitsPlayer("boss 1", 0);
                    }
                    else
                        enemy_addition_vector[0].X = 1301;
                    break;
                case "boss 2":
                    if (enemy_orders[0] == "enter")//the jet comes from far away
                    {
                        // Boss 2 entering grows 8 pixels a frame from 12 to the texture width,
                        // keeping the shape.
                        enemy_rectangle[0].Width = Math.Min(enemy_rectangle[0].Width + 8, enemy_texture[0].Width);
                        enemy_rectangle[0].Height = enemy_rectangle[0].Width * enemy_texture[0].Height / enemy_texture[0].Width;
                        // enemy_vector is parked at 1301 while it grows, so shots cannot reach it
                        // yet.
                        enemy_vector[0].X = 1301;
                        enemy_follow[0] = (int)(enemy_rectangle[0].Y - back_vector_3.Y);
                        // At full size it takes the side away from her: "above" when she is in the
                        // lower half of the screen.
                        if (enemy_rectangle[0].Width == enemy_texture[0].Width)
                            enemy_orders[0] = player_vector.Y > 360 ? "above" : "below";
                    }
                    else//high in the sky, it comes to keep above or below her until hits or time send it round to the other side
                    {
                        // Target world height: "above" puts the box bottom 40 below her sprite's
                        // top; "below" puts the box top 60 below it.
                        int Babove = enemy_orders[0] == "above" ? (int)(player_vector.Y - back_vector_3.Y) - enemy_box_h[0] + 40 : (int)(player_vector.Y - back_vector_3.Y) + 60 - enemy_box_y[0];
                        // Moves 4 pixels a frame toward the target.
                        enemy_follow[0] += Math.Sign(Babove - enemy_follow[0]) * 4;
                        enemy_rectangle[0].Y = (int)back_vector_3.Y + enemy_follow[0];
                        enemy_vector[0] = new Vector2(enemy_rectangle[0].X, enemy_rectangle[0].Y);
                        // Swaps sides after 500 frames. Hits add to this timer (bullet 1, flame
                        // 15, and a flare sets it to 500), so damage hastens the swap.
                        enemy_increaser[0]++;
                        if (enemy_increaser[0] >= 500)
                        {
                            enemy_orders[0] = enemy_orders[0] == "above" ? "below" : "above";
                            enemy_increaser[0] = 0;
                        }
                    }
                    // The sound plays every 120 frames, starting on frame 1.
                    enemy_sound_timer[0]++;
                    if (enemy_sound_timer[0] % 120 == 1)
                        enemy_custom_sound[0].Play();
                    // The propeller image changes every 4 frames, cycling 1 to 4. Example: timer
                    // 13 gives 13 / 4 = 3, so image 4.
                    enemy_addition_texture2[0] = Content.Load<Texture2D>("boss2_propp" + (enemy_sound_timer[0] / 4 % 4 + 1));
                    // The propeller box starts a tenth of the way in, is a fifth as wide and two
                    // thirds as tall as the boss.
                    enemy_addition_rectangle2 = new Rectangle(enemy_rectangle[0].X + enemy_rectangle[0].Width / 10, enemy_rectangle[0].Y, enemy_rectangle[0].Width / 5, enemy_rectangle[0].Height * 2 / 3);
                    break;
            }
        }

        public void MissionItems()//the segment's items come by, one after another
        {
            // In "51" the items are distance: 100 units of 100 pixels, so 10000 scrolled pixels,
            // 1000 frames at speed 10.
            if (level == "51")//the distance to Metrolia
            {
                mission_item_count += x_scroll;
                if (mission_item_count >= 100)
                {
                    mission_item_count -= 100;
                    mission_item_left--;
                    if (mission_item_left == 0)
                        NextMissionItems("51");
                }
                return;
            }
            // Nothing happens when no items are left or the segment is halted.
            if (mission_item_left <= 0 || halt)
                return;
            // While no item is in play, the next one comes in at the right after countmax frames.
            if (MissionItemParked())
            {
                mission_item_count++;
                if (mission_item_count >= mission_item_countmax)
                {
                    mission_item_count = 0;
                    mission_item_vector.X = 1280;
                    // The warship is placed with its right edge at the screen edge, at its deep Y.
                    // Gates come at the top; others at a random height near her, clamped from 160
                    // to 600 minus the box height.
                    if (level == "42")//the warship rises from the sea
                        mission_item_vector.X = 1280 - mission_item_texture.Width;
                    else if (level == "32")
                        mission_item_vector.Y = 0;
                    else
                        mission_item_vector.Y = MathHelper.Clamp(player_vector.Y + new Random().Next(-150, 150), 160, 600 - mission_h);
                    // Health 10, except for the satellite and warship, whose health
                    // NextMissionItems set.
                    if (level != "22" && level != "42")
                        mission_item_health = 10;
                }
                return;
            }
            // The item bobs one pixel a frame, 30 frames down and 30 up. The buoy light rocks
            // between -0.3 and 0.3 radians over 120 frames.
            mission_item_bob++;
            mission_item_vector.Y += mission_item_bob % 60 < 30 ? 1 : -1;
            mission_item_rotate = (mission_item_bob % 120 < 60 ? mission_item_bob % 60 : 60 - mission_item_bob % 60) / 100f - 0.3f;
            // The warship rises 3 a frame until its box top is at 300, and stops rising once it is
            // beaten.
            if (level == "42")//the warship keeps its place, and sinks where it is once beaten
            {
                if (mission_item_health > 1 && mission_item_vector.Y + mission_y > 300)
                    mission_item_vector.Y -= 3;
            }
            else if (level != "22" || mission_item_vector.X > 1240 - mission_item_texture.Width)//the satellite stays in place once in view
                mission_item_vector.X -= x_scroll;
            // The buoy body sits half a texture width left of the light's pivot.
            if (level == "41")
                mission_item_addition_vector = new Vector2(mission_item_vector.X - mission_item_texture.Width / 2, mission_item_vector.Y);
            // Health 1 means beaten for balloons, gates and the warship, since hits stop at 1 for
            // them. The warship sinks 4 a frame until it is below 720, then counts.
            if (mission_item_health == 1 && (level == "21" || level == "32" || level == "42"))//balloons pop, gates open, the warship sinks
            {
                if (level == "42")
                    mission_item_vector.Y += 4;
                if (level != "42" || mission_item_vector.Y > 720)
                {
                    mission_item_vector = new Vector2(-400, -800);
                    mission_item_left--;
                    if (mission_item_left == 0)
                        NextMissionItems(level);
                }
            }
            // A missed item is parked and not counted; another comes countmax frames later.
            if (mission_item_vector.X < -mission_item_texture.Width)//missed: another comes later
                mission_item_vector = new Vector2(-400, -800);
        }

        public bool MissionItemParked()//no item in play: parked or not come yet; one on the screen is always in play
        {
            // Parked means either coordinate is at or past -400 and the item's box does not touch
            // the screen.
            return (mission_item_vector.X <= -400 || mission_item_vector.Y <= -400) && new Rectangle((int)mission_item_vector.X, (int)mission_item_vector.Y, mission_item_texture.Width, mission_item_texture.Height).Intersects(new Rectangle(0, 0, 1280, 720)) == false;
        }

        public void MissionItemSetup(string MISlevel)//the items of a segment that NextMissionItems does not set
        {
            // Segments not listed get no items. The placeholder texture keeps Width and Height
            // valid for the hit box and for Draw.
            mission_item_left = 0;
            mission_item_texture = enemy_bullet_texture;
            switch (MISlevel)
            {
                case "11":
                    mission_item_texture = Content.Load<Texture2D>("sensor");
                    mission_item_left = 10;
                    break;
                case "12":
                    mission_item_texture = Content.Load<Texture2D>("fuse_box");
                    mission_item_left = 10;
                    break;
                case "21":
                    mission_item_texture = Content.Load<Texture2D>("weather_balloon");
                    mission_item_left = 10;
                    break;
                case "31":
                    mission_item_texture = Content.Load<Texture2D>("camera");
                    mission_item_left = 10;
                    break;
                case "41":
                    mission_item_texture = Content.Load<Texture2D>("buoy");
                    mission_item_left = 10;
                    break;
                case "51"://the distance to Metrolia
                    mission_item_left = 100;
                    break;
            }
            // Debug needs only one item.
            if (debug && mission_item_left == 10)
                mission_item_left = 1;
            // By default, the hit box is the whole texture.
            mission_x = 0;
            mission_y = 0;
            mission_w = mission_item_texture.Width;
            mission_h = mission_item_texture.Height;
            mission_item_health = 10;
            // The buoy's box is around the light's pivot: 55 pixels each side and 160 up.
            if (MISlevel == "41")//the buoy's light turns on its top, and that is what is shot
            {
                mission_item_addition_texture = Content.Load<Texture2D>("buoy_light");
                mission_x = -55;
                mission_y = -160;
                mission_w = 55;
                mission_h = 0;
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)//LRArt Drawing
        {
            
            // One Begin and End for every phase; the order of Draw calls is the layering.
            spriteBatch.Begin();

            // With all six coins the gallery shows its title or a picture; without them it shows
            // the coin screen.
            if (gamephase == "gallery")
            {
                if (coin_count == 6)
                {
                    if (selection == 0)
                    {
                        GraphicsDevice.Clear(Color.Black);
                        spriteBatch.DrawString(gotham2, "                    Gallery", new Vector2(55, 273), Color.Red);
                    }
                    else if(selection > 0)
                    {
                        // A magenta clear shows behind the picture.
                        GraphicsDevice.Clear(new Color(255, 0, 255, 255));                       
                        spriteBatch.Draw(back_texture_3, cutscene_rectangle, Color.White);
                    }
                    else
                        GraphicsDevice.Clear(Color.Black);
                    
                }
                    
                else
                {
                    GraphicsDevice.Clear(Color.Black);
                    if (selection == 0)
                    {
                        // The coin screen, with each taken coin drawn in its slot; coin 0 takes
                        // the last slot.
                        spriteBatch.Draw(back_texture_3, new Vector2(0, 0), Color.White);
                        if (coin_status[1] == "pocket")
                            spriteBatch.Draw(coin_texture, new Vector2(243, 306), Color.White);
                        if (coin_status[2] == "pocket")
                            spriteBatch.Draw(coin_texture, new Vector2(377, 306), Color.White);
                        if (coin_status[3] == "pocket")
                            spriteBatch.Draw(coin_texture, new Vector2(511, 306), Color.White);
                        if (coin_status[4] == "pocket")
                            spriteBatch.Draw(coin_texture, new Vector2(652, 306), Color.White);
                        if (coin_status[5] == "pocket")
                            spriteBatch.Draw(coin_texture, new Vector2(786, 306), Color.White);
                        if (coin_status[0] == "pocket")
                            spriteBatch.Draw(coin_texture, new Vector2(920, 306), Color.White);
                    }
                    
                }
                
            }
            // A "text test" phase shows credit panels faded by options_screen, with the safezone
            // image laid over them.
            if (gamephase == "text test")
            {
                if (selection_count == 1)
                {
                    spriteBatch.DrawString(gotham, " Your Magnificent city...and you the brain of this", new Vector2(155, 285), new Color(options_screen, options_screen, options_screen, 255));
                    spriteBatch.DrawString(gotham, " city - and all of us in the city's light...and where", new Vector2(155, 335), new Color(options_screen, options_screen, options_screen, 255));
                    spriteBatch.DrawString(gotham, " are the people...whose hands built your city---?", new Vector2(155, 385), new Color(options_screen, options_screen, options_screen, 255));
                }
                if (selection_count == 2)
                    spriteBatch.DrawString(gotham2, "            Credits", new Vector2(245, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                if (selection_count == 3)
                {
                    spriteBatch.DrawString(gotham2, "Programming, graphics, story,", new Vector2(195, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "        and everything else by", new Vector2(195, 365), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "                  Juan A. Valrolix Jr.", new Vector2(195, 457), new Color(options_screen, options_screen, options_screen, options_screen));
                }
                if (selection_count == 4)
                {
                    spriteBatch.DrawString(gotham2, "       Game testers", new Vector2(245, 141), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "       Quillby", new Vector2(245, 233), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "       Marble Fox", new Vector2(245, 325), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "                  KRNDL", new Vector2(245, 417), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "         Pixelmoor", new Vector2(245, 509), new Color(options_screen, options_screen, options_screen, options_screen));
                }
                if (selection_count == 5)
                {
                    spriteBatch.DrawString(gotham2, "  Made with", new Vector2(245, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                    spriteBatch.DrawString(gotham2, "  XNA Game Studio 4.0", new Vector2(245, 365), new Color(options_screen, options_screen, options_screen, options_screen));
                }
                if (selection_count == 6)
                {
                    
                        spriteBatch.DrawString(gotham2, "Special Thanks to ", new Vector2(245, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                        spriteBatch.DrawString(gotham2, "                         Ren Haldor", new Vector2(245, 365), new Color(options_screen, options_screen, options_screen, options_screen));
                    
                }
                if (selection_count == 7)
                    spriteBatch.DrawString(gotham2, "      Thanks for playing", new Vector2(215, 173), new Color(options_screen, options_screen, options_screen, options_screen));
                spriteBatch.Draw(safezone, new Vector2(0, 0), Color.White);
            }
            if (gamephase == "logo")
            {
                // The logo with the white veil over it, whose alpha is selection.
                GraphicsDevice.Clear(Color.Black);
                if (selection_count < 90)
                {
                    spriteBatch.Draw(back_texture_3, new Vector2(0, 0), Color.White);
                    spriteBatch.Draw(back_texture_2, new Vector2(0, 0), new Color(selection, selection, selection, selection));
                }
            }
            if (gamephase == "boss defeated")
            {
                // The trial end message after chapter 2, or level complete otherwise.
                if (Guide.IsTrialMode  && level == "31")
                {
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.DrawString(gotham, "                        End of Demo", new Vector2(155, 285), Color.White);
                    spriteBatch.DrawString(gotham, "               Press Start to be taken back", new Vector2(155, 335), Color.White);
                    spriteBatch.DrawString(gotham, "                     to the start menu.", new Vector2(155, 385), Color.White);
                    
                }
                else
                {
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.DrawString(gotham2, "           Level Complete", new Vector2(140, 182), Color.White);
                    spriteBatch.DrawString(gotham, "                   Press start for next stage", new Vector2(130, 366), Color.White);
                }

                // Drawn fully transparent while selection is 0.
                spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(selection, selection, selection, selection));
            }
            // The objectives screen for the level about to start.
            if (gamephase == "loading")//A cutscene to show the level's objectives
            {
                GraphicsDevice.Clear(Color.Black);
                if (level != "test")
                    spriteBatch.DrawString(gotham2, "           Level Objectives", new Vector2(128, 91), Color.White);
                switch (level)
                {
                    case "11":
                        {
                            spriteBatch.DrawString(gotham2, "Destroy the sensors", new Vector2(130, 275), Color.White);
                            spriteBatch.DrawString(gotham2, "Unlock the gates", new Vector2(130, 367), Color.White);
                            spriteBatch.DrawString(gotham2, "Defeat the", new Vector2(130, 459), Color.White);
                            spriteBatch.DrawString(gotham2, " Monstroseorbmaschine", new Vector2(130, 551), Color.White);
                        }
                        break;
                    case "21":
                        {
                            spriteBatch.DrawString(gotham2, "Destroy the weather ballons", new Vector2(130, 275), Color.White);
                            spriteBatch.DrawString(gotham2, "Destroy the satellite", new Vector2(130, 367), Color.White);
                            spriteBatch.DrawString(gotham2, "Destroy the Dirty Thirty", new Vector2(130, 459), Color.White);
                                
                        }
                        break;
                    case "31":
                        {
                            spriteBatch.DrawString(gotham2, "Destroy the cameras", new Vector2(130, 275), Color.White);
                            spriteBatch.DrawString(gotham2, "Destroy the gates", new Vector2(130, 367), Color.White);
                            spriteBatch.DrawString(gotham2, "Destroy the Heilbutt", new Vector2(130, 459), Color.White);
                        }
                        break;
                    case "41":
                        {
                            spriteBatch.DrawString(gotham2, "Destroy the buoys", new Vector2(130, 275), Color.White);
                            spriteBatch.DrawString(gotham2, "Destroy the Unversenkbar", new Vector2(130, 367), Color.White);
                            spriteBatch.DrawString(gotham2, "Destroy the", new Vector2(130, 459), Color.White);
                            spriteBatch.DrawString(gotham2, " Fliegendenschlachtschiff", new Vector2(130, 551), Color.White);
                        }
                        break;
                    case "51":
                        {
                            spriteBatch.DrawString(gotham2, "Kill the Empress", new Vector2(130, 327), Color.White);
                        }
                        break;
                }
            }
            if (gamephase == "cutscene")
            {
                // Cutscenes draw per scene name and panel number.
                GraphicsDevice.Clear(Color.Black);
                switch (level)
                {
                    case "intro":
                        // The intro shows the palace in two panning copies with the lower picture,
                        // or text on panel 6.
                        if (selection_count != 6)
                        {
                            spriteBatch.Draw(back_texture_3, empress_back, new Color(selection_limit, selection_limit, selection_limit, selection_limit));
                            spriteBatch.Draw(back_texture_3, new Vector2(empress_back.X - 1280, empress_back.Y), new Color(selection_limit, selection_limit, selection_limit, selection_limit));
                            spriteBatch.Draw(back_texture_2, servants_back, new Color(selection_limit, selection_limit, selection_limit, selection_limit));
                            
                        }
                        else
                        {
                            spriteBatch.DrawString(gotham2, "      Sydelio Presents", new Vector2(245, 301), Color.White);
                        }
                        break;
                    case "52":
                        // Panels 2 and 4 show the window picture panning left.
                        if (selection_count == 2 || selection_count == 4)
                        {
                            spriteBatch.Draw(window_shot, empress_back, Color.White);
                            spriteBatch.Draw(window_shot, new Vector2(empress_back.X + 1280, empress_back.Y), Color.White);
                        }
                        spriteBatch.Draw(wave_texture, cutscene_rectangle, Color.White);
                        break;
                    case "end":
                        // End panels: pictures on 0, 1, the odd panels 3 to 9, and 13; credits
                        // text on the even panels 4 to 12; thanks on 14.
                        if (selection_count == 0)
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(selection, selection, selection, selection));
                        if (selection_count == 1)
                        {
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(selection, selection, selection, selection));
                            spriteBatch.Draw(back_texture_12, empress_back, new Color(selection, selection, selection, selection));
                        }
                        // The panning picture with back_texture_12 framed in flare_rectangle.
                        if (selection_count == 3 || selection_count == 5 || selection_count == 7 || selection_count == 9)
                        {
                            spriteBatch.Draw(back_texture_3, empress_back, new Color(selection, selection, selection, selection));
                            spriteBatch.Draw(back_texture_3, new Vector2(empress_back.X - 1280, 0), new Color(selection, selection, selection, selection));
                            spriteBatch.Draw(back_texture_12, flare_rectangle, new Color(selection, selection, selection, selection));
                        }
                        if (selection_count == 4)
                            spriteBatch.DrawString(gotham2, "            Credits", new Vector2(245, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                        if (selection_count == 6)
                        {
                            spriteBatch.DrawString(gotham2, "Programming, graphics, story,", new Vector2(195, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "        and everything else by", new Vector2(195, 365), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "                  Juan A. Valrolix Jr.", new Vector2(195, 457), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        if (selection_count == 8)
                        {
                            spriteBatch.DrawString(gotham2, "       Game testers", new Vector2(245, 141), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "       Quillby", new Vector2(245, 233), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "       Marble Fox", new Vector2(245, 325), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "                  KRNDL", new Vector2(245, 417), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "           Pixelmoor", new Vector2(245, 509), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        if (selection_count == 10)
                        {
                            spriteBatch.DrawString(gotham2, "  Made with", new Vector2(245, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.DrawString(gotham2, "  XNA Game Studio 4.0", new Vector2(245, 365), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        if (selection_count == 12)
                        {
                                spriteBatch.DrawString(gotham2, "Special Thanks to ", new Vector2(245, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                                spriteBatch.DrawString(gotham2, "                    Ren Haldor", new Vector2(245, 365), new Color(options_screen, options_screen, options_screen, options_screen));
                            
                        }
                        if (selection_count == 13)
                        {
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(selection, selection, selection, selection));
                            spriteBatch.Draw(back_texture_12, new Vector2(0, 0), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        if (selection_count == 14)
                            spriteBatch.DrawString(gotham2, "      Thanks for playing", new Vector2(215, 273), new Color(options_screen, options_screen, options_screen, options_screen));
                        break;
                    case "51":
                        // "51" shows the palace and window for panels 0 and 1, then two pictures.
                        if (selection_count < 2)
                        {
                            spriteBatch.Draw(back_texture_3, empress_back, new Color(back_palace, back_palace, back_palace, back_palace));
                            spriteBatch.Draw(back_texture_2, empress_back, new Color(back_palace, back_palace, back_palace, back_palace));
                            spriteBatch.Draw(back_texture_12, servants_back, new Color(back_palace, back_palace, back_palace, back_palace));
                            spriteBatch.Draw(window_shot, new Vector2(0, 0), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        else
                        {
                            spriteBatch.Draw(back_texture_2, new Vector2(0, 0), new Color(options_screen, options_screen, options_screen, options_screen));
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(selection, selection, selection, selection));
                        }
                        break;
                    case "empress":
                        // Every empress panel except the blank lead-ins draws the palace layers;
                        // text panels then draw a title card and dialogue over them.
                        if (selection_count != 0 && selection_count != 218 && selection_count != 400 && selection_count != 500)
                        {
                            spriteBatch.Draw(back_texture_3, empress_back, new Color(back_palace, back_palace, back_palace, back_palace));
                            spriteBatch.Draw(back_texture_2, empress_back, new Color(selection, selection, selection, selection));
                            spriteBatch.Draw(back_texture_12, servants_back, new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        if (selection_count == 503)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "          Even the", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, " Fliegendenschlachtschiff", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "   has been destroyed?", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 505)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " There is no stopping this", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "              unit.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 506)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "Not only that, but the unit", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "    is nearing Metrolia. ", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, " It'll be here any minute!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 508)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " Why has that thing not", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "been destroyed!? What is", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "     everyone doing?", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 510)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " Since it is coming here, I", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "suggest you leave as soon", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "         as possible!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 512)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  I'm not afraid of some", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "         automaton!", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 513)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "    Besides, what makes", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "   you think that thing is", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "          after me?", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 515)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " Your Imperial Majesty, it", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "    is better to be safe", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "         than sorry!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 516)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  Yeah. Someone could", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "have reprogrammed it to", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "  do who knows what!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 518)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "That thing is nothing more", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "  than a biological bionic", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "          machine!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 519)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  Just get rid of it and let", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "   that be the end of it!", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 403)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  The Heilbutt has been", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "         destroyed!?", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 405)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "Your Imperial Majesty, the", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "culprit was that rouge unit", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "             again.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 407)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "     How!? Why is this", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "         happening!?", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 409)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "Perhaps the procedure has", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "     failed on this one.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 411)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  If that is the case, then", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "        terminate it!", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 412)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " Make its destruction high", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "  priority! Get rid of that", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "             unit!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 221)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " What do you mean the", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "   Dirty Thirty has been", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "         destroyed?", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 223)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "Your Imperial Majesty, you", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, " are not going to believe", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "  this, but it was KANA.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 225)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " KANA? Impossible! What", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, " weapon could it carry it", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "  that can destroy a jet?", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 227)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "        A pinwheel.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 229)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  A mere pinwheel took", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "  down the Dirty Thirty?", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 230)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "     I guess it's settled!", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "     Take care of this", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "         rouge unit!", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 232 || selection_count == 521 || selection_count == 414)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "Yes, your Imperial Majesty.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 4)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " A single unit has started", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "to perform outside of her", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, " assigned programming?", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 6)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "   It appears so. All the", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "    other units failed to", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "      apprehend her.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 7)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "        Not even the", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "  Monstroseorbmaschine", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "     could detain her.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 8)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " To make matters worse,", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, " she managed to escape", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "         the factory.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 10)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " Don't worry about it. She", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "probably has some kind of", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "        malfunction.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 12)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "But the unit is now out on", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "           the loose.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 14)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, " And what can a unit do", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, " on its own? Eventually it", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "     will power down.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 15)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "        Just let her be.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 17)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "     As you wish, your", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "      Imperial Majesty.", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "", new Vector2(245, 373), Color.White);
                        }
                        break;
                    case "instructions":
                        // Instructions panels fade by options_screen and selection.
                        if (selection_count == 1)
                        {
                            spriteBatch.DrawString(gotham, " Your Magnificent city...and you the brain of this", new Vector2(155, 285), new Color(options_screen, options_screen, options_screen, 255));
                            spriteBatch.DrawString(gotham, " city - and all of us in the city's light...and where", new Vector2(155, 335), new Color(options_screen, options_screen, options_screen, 255));
                            spriteBatch.DrawString(gotham, " are the people...whose hands built your city---?", new Vector2(155, 385), new Color(options_screen, options_screen, options_screen, 255));
                        }

                        if (selection_count == 3)
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(options_screen, options_screen, options_screen, options_screen));
                        // From panel 4 both layers show; from panel 5 the third picture sits on
                        // the right half at 640.
                        if (selection_count > 3)
                        {
                            spriteBatch.Draw(back_texture_2, new Vector2(0, 0), new Color(255, 255, 255, selection));
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        if (selection_count > 4)
                            spriteBatch.Draw(back_texture_12, new Vector2(640, 0), new Color(selection, selection, selection, selection));

                        // The text panels, which wait for A.
                        if (selection_count == 10)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "      This is Unit 3742.", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "    Serial number KANA", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "     has gone missing.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 12)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "    All units have been", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "    notified. Search for", new Vector2(245, 301), Color.White);
                            spriteBatch.DrawString(gotham2, "    the missing worker.", new Vector2(245, 373), Color.White);
                        }
                        if (selection_count == 17)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "     This is Unit 9822. I", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "         found her.", new Vector2(245, 301), Color.White);

                        }
                        if (selection_count == 20)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "  Bring her to section KA1", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "          for roll call.", new Vector2(245, 301), Color.White);
                        }
                        if (selection_count == 22)
                        {
                            spriteBatch.Draw(titlecard, new Vector2(0, 0), Color.White);
                            spriteBatch.DrawString(gotham2, "Unit 9822, what was that", new Vector2(245, 229), Color.White);
                            spriteBatch.DrawString(gotham2, "            sound?", new Vector2(245, 301), Color.White);
                        }
                        break;
                    default:
                        // Scenes without a case draw two layers from panel 1.
                        if (selection_count > 0)
                        {
                            spriteBatch.Draw(back_texture_2, new Vector2(0, 0), new Color(selection, selection, selection, selection));
                            spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(options_screen, options_screen, options_screen, options_screen));
                        }
                        break;



                }

                // Debug shows the cutscene counters.
                if (debug)
                {
                    spriteBatch.DrawString(gotham, "options_screen: " + options_screen, new Vector2(22, 12), Color.DarkOliveGreen);
                    spriteBatch.DrawString(gotham, "selection_count: " + selection_count, new Vector2(22, 42), Color.DarkOliveGreen);
                    spriteBatch.DrawString(gotham, "selection: " + selection, new Vector2(22, 74), Color.DarkOliveGreen);
                    spriteBatch.DrawString(gotham, "selection_limit: " + selection_limit, new Vector2(22, 106), Color.DarkOliveGreen);
                    spriteBatch.DrawString(gotham, "fade: " + fade, new Vector2(22, 138), Color.DarkOliveGreen);
                    spriteBatch.DrawString(gotham, "spot: " + spot, new Vector2(22, 170), Color.DarkOliveGreen);

                }
            }
            if (gamephase == "options")
            {
                // The menu picture first, then the lines over it.
                spriteBatch.Draw(back_texture_3, new Vector2(0, 0), Color.White);
                switch (options_screen) 
                    {                   
                    case 1:
                        // In trial mode the lines are 113 apart, with an extra purchase line;
                        // otherwise they are 150 apart.
                        if (Guide.IsTrialMode)
                        {
                            spriteBatch.DrawString(gotham, "Play Game", new Vector2(460, 122), Color.White);
                            spriteBatch.DrawString(gotham, "Practice Controls", new Vector2(460, 235), Color.White);
                            spriteBatch.DrawString(gotham, "Configure Controls", new Vector2(460, 348), Color.White);
                            spriteBatch.DrawString(gotham, "Exit", new Vector2(460, 461), Color.White);
                            spriteBatch.DrawString(gotham, "Press X to Purchase", new Vector2(460, 574), Color.White);
                            // The highlighted line is drawn again in red over the white.
                            switch (selection)
                            {
                                case 1:
                                    spriteBatch.DrawString(gotham, "Play Game", new Vector2(460, 122), Color.Red);
                                    break;
                                case 2:
                                    spriteBatch.DrawString(gotham, "Practice Controls", new Vector2(460, 235), Color.Red);
                                    break;
                                case 3:
                                    spriteBatch.DrawString(gotham, "Configure Controls", new Vector2(460, 348), Color.Red);
                                    break;
                                case 4:
                                    spriteBatch.DrawString(gotham, "Exit", new Vector2(460, 461), Color.Red);
                                    break;
                            }
                        }
                        else
                        {
                            spriteBatch.DrawString(gotham, "Play Game", new Vector2(460, 122), Color.White);
                            spriteBatch.DrawString(gotham, "Practice Controls", new Vector2(460, 272), Color.White);
                            spriteBatch.DrawString(gotham, "Configure Controls", new Vector2(460, 422), Color.White);
                            spriteBatch.DrawString(gotham, "Exit", new Vector2(460, 572), Color.White);
                            switch (selection)
                            {
                                case 1:
                                    spriteBatch.DrawString(gotham, "Play Game", new Vector2(460, 122), Color.Red);
                                    break;
                                case 2:
                                    spriteBatch.DrawString(gotham, "Practice Controls", new Vector2(460, 272), Color.Red);
                                    break;
                                case 3:
                                    spriteBatch.DrawString(gotham, "Configure Controls", new Vector2(460, 422), Color.Red);
                                    break;
                                case 4:
                                    spriteBatch.DrawString(gotham, "Exit", new Vector2(460, 572), Color.Red);
                                    break;
                            }
                        }
                        break;
                    // The controls page shows each job's button name.
                    case 3:
                        spriteBatch.DrawString(gotham, "Thrust: " + button_map_thrust, new Vector2(353, 82), Color.White);
                        spriteBatch.DrawString(gotham, "Accelerate: " + button_map_accel, new Vector2(353, 134), Color.White);
                        spriteBatch.DrawString(gotham, "Halt :" + button_map_break, new Vector2(353, 229), Color.White);
                        spriteBatch.DrawString(gotham, "Decelerate: " + button_map_decel, new Vector2(353, 281), Color.White);
                        spriteBatch.DrawString(gotham, "Fire: " + button_map_fire, new Vector2(353, 376), Color.White);
                        spriteBatch.DrawString(gotham, "Cycle Pinwheel Clockwise: " + button_map_clock, new Vector2(353, 428), Color.White);
                        spriteBatch.DrawString(gotham, "Cycle Pinwheel Counter: " + button_map_counter, new Vector2(353, 480), Color.White);
                        spriteBatch.DrawString(gotham, "Back to Start menu", new Vector2(353, 600), Color.White);
                        // Red while browsing, orange while waiting for a button.
                        if (button_edit == false)
                        {
                            switch (selection)
                            {
                                case 1:
                                    spriteBatch.DrawString(gotham, "Thrust: " + button_map_thrust, new Vector2(353, 82), Color.Red);
                                    spriteBatch.DrawString(gotham, "Accelerate: " + button_map_accel, new Vector2(353, 134), Color.Red);
                                    break;
                                case 2:
                                    spriteBatch.DrawString(gotham, "Halt :" + button_map_break, new Vector2(353, 229), Color.Red);
                                    break;
                                case 3:
                                    spriteBatch.DrawString(gotham, "Decelerate: " + button_map_decel, new Vector2(353, 281), Color.Red);
                                    break;
                                case 4:
                                    spriteBatch.DrawString(gotham, "Fire: " + button_map_fire, new Vector2(353, 376), Color.Red);
                                    break;
                                case 5:
                                    spriteBatch.DrawString(gotham, "Cycle Pinwheel Clockwise: " + button_map_clock, new Vector2(353, 428), Color.Red);
                                    break;
                                case 6:
                                    spriteBatch.DrawString(gotham, "Cycle Pinwheel Counter: " + button_map_counter, new Vector2(353, 480), Color.Red);
                                    break;
                                case 7:
                                    spriteBatch.DrawString(gotham, "Back to Start menu", new Vector2(353, 600), Color.Red);
                                    break;
                            }
                        }
                        else
                        {
                            switch (selection)
                            {
                                case 1:
                                    spriteBatch.DrawString(gotham, "Thrust: " + button_map_thrust, new Vector2(353, 82), Color.Orange);
                                    spriteBatch.DrawString(gotham, "Accelerate: " + button_map_accel, new Vector2(353, 134), Color.Orange);
                                    break;
                                case 2:
                                    spriteBatch.DrawString(gotham, "Halt :" + button_map_break, new Vector2(353, 229), Color.Orange);
                                    break;
                                case 3:
                                    spriteBatch.DrawString(gotham, "Decelerate: " + button_map_decel, new Vector2(353, 281), Color.Orange);
                                    break;
                                case 4:
                                    spriteBatch.DrawString(gotham, "Fire: " + button_map_fire, new Vector2(353, 376), Color.Orange);
                                    break;
                                case 5:
                                    spriteBatch.DrawString(gotham, "Cycle Pinwheel Clockwise: " + button_map_clock, new Vector2(353, 428), Color.Orange);
                                    break;
                                case 6:
                                    spriteBatch.DrawString(gotham, "Cycle Pinwheel Counter: " + button_map_counter, new Vector2(353, 480), Color.Orange);
                                    break;
                                case 7:
                                    spriteBatch.DrawString(gotham, "Back to Start menu", new Vector2(353, 600), Color.Orange);
                                    break;
                            }
                        }
                        break;

                }

            }
            if (gamephase == "menu")
            {
                GraphicsDevice.Clear(Color.Black);
                //controls + how to pause the game and back button
                switch (level)
                {
                    // The about page on dark red, including the controls and the debug key.
                    case "instructions":
                        GraphicsDevice.Clear(Color.DarkRed);
                        spriteBatch.DrawString(arial2, "About this game", new Vector2(130, 80), Color.White);
                        spriteBatch.DrawString(arial2, "This demo is only 3 levels split up into 3 segments. The objective of", new Vector2(130, 105), Color.White);
                        spriteBatch.DrawString(arial2, "segments 1 and 2 is to destroy a number of items found throughout the", new Vector2(130, 130), Color.White);
                        spriteBatch.DrawString(arial2, "stage. The third stage is a boss.", new Vector2(130, 155), Color.White);
                        spriteBatch.DrawString(arial2, "Controls-", new Vector2(130, 205), Color.White);
                        spriteBatch.DrawString(arial2, "Right Trigger: Ascend", new Vector2(130, 230), Color.White);
                        spriteBatch.DrawString(arial2, "Right Bumper: Halt ascension", new Vector2(130, 255), Color.White);
                        spriteBatch.DrawString(arial2, "Left Trigger: Accelerate", new Vector2(130, 305), Color.White);
                        spriteBatch.DrawString(arial2, "Left Bumper: Decelerate", new Vector2(130, 330), Color.White);
                        spriteBatch.DrawString(arial2, "Left Stick: Aim your weapon", new Vector2(130, 380), Color.White);
                        spriteBatch.DrawString(arial2, "X: Cycle weapon counter-clockwise", new Vector2(130, 405), Color.White);
                        spriteBatch.DrawString(arial2, "B: Cycle weapon clockwise", new Vector2(130, 430), Color.White);
                        spriteBatch.DrawString(arial2, "A: Shoot weapon", new Vector2(130, 455), Color.White);
                        spriteBatch.DrawString(arial2, "Start: Pause", new Vector2(130, 505), Color.White);
                        spriteBatch.DrawString(arial2, "Back: Quit game", new Vector2(130, 530), Color.White);
                        spriteBatch.DrawString(arial2, "When you are ready, press Start to begin.", new Vector2(130, 580), Color.White);
                        spriteBatch.DrawString(arial2, "", new Vector2(130, 630), Color.White);
                        spriteBatch.DrawString(arial2, "Secret: Press Y to get 100 health and lower the number of items to destroy to 1.", new Vector2(130, 655), Color.White);
                        break;
                    // The chapter pages.
                    case "11":
                        spriteBatch.DrawString(arial2, "Little Rocket Girl: Chapter 1", new Vector2(130, 80), Color.White);
                        spriteBatch.DrawString(arial2, "In a factory far away from the civilized world, a robot was checking on the", new Vector2(130, 105), Color.White);
                        spriteBatch.DrawString(arial2, "human workers. However, one human worker is not in line. It is the one with the", new Vector2(130, 130), Color.White);
                        spriteBatch.DrawString(arial2, "serial number KANA. A robot found KANA in a dark corner but communication was", new Vector2(130, 155), Color.White);
                        spriteBatch.DrawString(arial2, "soon lost, only for KANA to appear above the roof of the factory. It destroyed", new Vector2(130, 180), Color.White);
                        spriteBatch.DrawString(arial2, "the robot that found her and stole it's jet pack!", new Vector2(130, 205), Color.White);
                        spriteBatch.DrawString(arial2, "", new Vector2(130, 230), Color.White);

                        break;
                    case "21":
                        spriteBatch.DrawString(arial2, "Chapter 2", new Vector2(130, 80), Color.White);
                        spriteBatch.DrawString(arial2, "Who would of thought that the factory had such high security. Nevertheless,", new Vector2(130, 105), Color.White);
                        spriteBatch.DrawString(arial2, "KANA has successfully escaped into the dark clouds above. A storm was about to", new Vector2(130, 130), Color.White);
                        spriteBatch.DrawString(arial2, "start, but even still, the guards from the factory followed her above.", new Vector2(130, 155), Color.White);
                        break;
                    case "31":
                        spriteBatch.DrawString(arial2, "Chapter 3", new Vector2(130, 80), Color.White);
                        spriteBatch.DrawString(arial2, "That was a jet from the empire. Surely the Empress wants her gone for good.", new Vector2(130, 105), Color.White);
                        spriteBatch.DrawString(arial2, "Speaking of empires, KANA had arrived into the biggest city in the world,", new Vector2(130, 130), Color.White);
                        spriteBatch.DrawString(arial2, "Empire Land. However, there was no time to gaze at the sights for the guards", new Vector2(130, 155), Color.White);
                        spriteBatch.DrawString(arial2, "are now in her pursuit to take her down.", new Vector2(130, 180), Color.White);
                        break;
                    case "41":
                        spriteBatch.DrawString(arial2, "Chapter 4", new Vector2(130, 80), Color.White);
                        spriteBatch.DrawString(arial2, "KANA just barely escapes the city with her life and now enters the continental", new Vector2(130, 105), Color.White);                        
                        spriteBatch.DrawString(arial2, "ocean. When she crosses this body of water, she will be ever closer to the", new Vector2(130, 155), Color.White);
                        spriteBatch.DrawString(arial2, "Empress, however, the battle rages on as the waters are occupied by the Empress'", new Vector2(130, 180), Color.White);
                        spriteBatch.DrawString(arial2, "forces.", new Vector2(130, 205), Color.White);
                        break;
                    case "51":
                        spriteBatch.DrawString(arial2, "Chapter 5", new Vector2(130, 80), Color.White);
                        spriteBatch.DrawString(arial2, "After escaping the continental ocean, KANA finally arrives at her destination:", new Vector2(130, 105), Color.White);
                        spriteBatch.DrawString(arial2, "Metrolia. KANA is now ever closer to the wicked Empress, but the battle has", new Vector2(130, 155), Color.White);
                        spriteBatch.DrawString(arial2, "reached it's critical point.", new Vector2(130, 180), Color.White);
                        spriteBatch.DrawString(arial2, "", new Vector2(130, 205), Color.White);
                        break;
                    case "test":
                        spriteBatch.DrawString(arial2, "test", new Vector2(130, 80), Color.White);
                        break;
                }
            }
            if (gamephase == "title")//beginning of the game C:
            {

                GraphicsDevice.Clear(Color.Black);//Draws the backgrounds

                // The title picture fades in through selection_limit.
                spriteBatch.Draw(back_texture_3, new Vector2(0, 0), new Color(selection_limit, selection_limit, selection_limit, selection_limit));

                // The long text appears after the countdown.
                if (wave_change < 0)//Draws the text in the beginning
                {
                    spriteBatch.DrawString(gotham, "This game started development on April 18, 2013, 7:35 PM", new Vector2(30, 0), Color.White);
                    spriteBatch.DrawString(gotham, "with a one month break on August of 2013. This game", new Vector2(30, 44), Color.White);
                    spriteBatch.DrawString(gotham, "was complete on January of 2014. I'd like to thank", new Vector2(30, 88), Color.White);
                    spriteBatch.DrawString(gotham, "the following for keeping tabs on the XBLIG scene:", new Vector2(30, 132), Color.White);
                    spriteBatch.DrawString(gotham, "APP HUB, Indie Gamer Chick, Xbox Indies, DashieXP", new Vector2(30, 176), Color.White);
                    spriteBatch.DrawString(gotham, "RealLAGGamers, The XBLIG, Gamergeddon, The Indie Ocean,", new Vector2(30, 220), Color.White);
                    spriteBatch.DrawString(gotham, "and Microsoft for making the service. Though not many of you", new Vector2(30, 264), Color.White);
                    spriteBatch.DrawString(gotham, "played my previous games (Ethel's Ice Cream Shop and", new Vector2(30, 308), Color.White);
                    spriteBatch.DrawString(gotham, "Chained Wings), you've kept me going through hard times", new Vector2(30, 352), Color.White);
                    spriteBatch.DrawString(gotham, "and when my feelings for XBLIG has waned. To those who", new Vector2(30, 396), Color.White);
                    spriteBatch.DrawString(gotham, "at least tried my games, I thank you very much for doing", new Vector2(30, 440), Color.White);
                    spriteBatch.DrawString(gotham, "so. This game is my last XBLIG game. It may not be much", new Vector2(30, 484), Color.White);
                    spriteBatch.DrawString(gotham, "and my excitement for the project was not as strong as it", new Vector2(30, 528), Color.White);
                    spriteBatch.DrawString(gotham, "was when I started it, I've tried my best to make it as", new Vector2(30, 572), Color.White);
                    spriteBatch.DrawString(gotham, "enjoyable as it can be. I am proud of the game and I hope", new Vector2(30, 616), Color.White);
                    spriteBatch.DrawString(gotham, "that you will enjoy it as much as I've enjoyed making it.", new Vector2(30, 660), Color.White);
                }
            }
            if (gamephase == "game over")//game over stuff
            {
                GraphicsDevice.Clear(Color.Black);

                // Start retries; Back goes to the menu.
                spriteBatch.DrawString(gotham, "Press Start to Retry", new Vector2(455, 250), Color.White);

                spriteBatch.DrawString(gotham, "Press Back to Quit", new Vector2(455, 322), Color.White);
                
            }

            
            if (gamephase == "game")
            {

                // Pause detected here takes effect from the next Update.
                if (Guide.IsVisible == true || GamePad.GetState(playercontroller).IsConnected == false)
                {
                    gamepause = true;
                }

                // The main layer in two copies, 1280 apart.
                spriteBatch.Draw(back_texture_3, back_vector_3, Color.White);//LR drawing in-game
                spriteBatch.Draw(back_texture_3, new Vector2(back_vector_3.X + 1280, back_vector_3.Y), Color.White);

                // The parallax layers sit between the main layer and the second layer.
                if(parallax_scrolling)//inbetween parallax layers
                {
                    spriteBatch.Draw(inbetween_texture_4, inbetween_vector_4, new Color(255,255,255,inbetween_alpha));
                    spriteBatch.Draw(inbetween_texture_4, new Vector2(inbetween_vector_4.X + 1280, inbetween_vector_4.Y), new Color(255, 255, 255, inbetween_alpha));

                    // Chapter 5 levels show only the farthest one.
                    if( level != "51" && level != "52" && level != "53" && level != "54")
                    {
                        spriteBatch.Draw(inbetween_texture_3, inbetween_vector_3, new Color(255, 255, 255, inbetween_alpha));
                        spriteBatch.Draw(inbetween_texture_3, new Vector2(inbetween_vector_3.X + 1280, inbetween_vector_3.Y), new Color(255, 255, 255, inbetween_alpha));

                        spriteBatch.Draw(inbetween_texture_2, inbetween_vector_2, new Color(255, 255, 255, inbetween_alpha));
                        spriteBatch.Draw(inbetween_texture_2, new Vector2(inbetween_vector_2.X + 1280, inbetween_vector_2.Y), new Color(255, 255, 255, inbetween_alpha));

                        spriteBatch.Draw(inbetween_texture_1, inbetween_vector_1, new Color(255, 255, 255, inbetween_alpha));
                        spriteBatch.Draw(inbetween_texture_1, new Vector2(inbetween_vector_1.X + 1280, inbetween_vector_1.Y), new Color(255, 255, 255, inbetween_alpha));
                    
                    }
                    

                }

                // "12": the lead-in image, then the repeating image to its right.
                if (activate_layer_2 == "12")
                {
                    spriteBatch.Draw(back_texture_12, back_vector_2, Color.White);
                    spriteBatch.Draw(back_texture_2, new Vector2(back_vector_2.X + 1280, back_vector_2.Y), Color.White);
                    
                }

                // "22" and practice: the repeating image twice.
                if (activate_layer_2 == "22" || activate_layer_2 == "test")
                {
                    spriteBatch.Draw(back_texture_2, back_vector_2, Color.White);
                    spriteBatch.Draw(back_texture_2, new Vector2(back_vector_2.X + 1280, back_vector_2.Y), Color.White);
                }

                // "21": the repeating image, then the end image.
                if (activate_layer_2 == "21")
                {
                    spriteBatch.Draw(back_texture_2, back_vector_2, Color.White);
                    spriteBatch.Draw(back_texture_12, new Vector2(back_vector_2.X + 1280, back_vector_2.Y), Color.White);
                }
                
                // The heart's glow pulses behind the heart.
                spriteBatch.Draw(icon_heart_texture_back, icon_heart_rectangle2, new Color(heart_transparent, heart_transparent, heart_transparent, heart_transparent));

                spriteBatch.Draw(icon_heart_texture, icon_heart_rectangle, Color.White);

                // The coin is drawn dim in "21" while it waits.
                if (level != "21")
                    spriteBatch.Draw(coin_texture, coin_vector, Color.White);
                if (level == "21")
                    spriteBatch.Draw(coin_texture, coin_vector, new Color(60, 60, 60, 60));

                // The buoy swaps its images: the body at the second position, and the light
                // rotating about its pivot (55, 160).
                if (level != "41")
                {
                    spriteBatch.Draw(mission_item_addition_texture, mission_item_addition_vector, mission_item_color);
                    spriteBatch.Draw(mission_item_texture, mission_item_vector, null, mission_item_color, 0, new Vector2(0, 0), 1, mission_item_effect, 1);
                }
                else
                {
                    spriteBatch.Draw(mission_item_texture, mission_item_addition_vector, mission_item_color);
                    spriteBatch.Draw(mission_item_addition_texture, mission_item_vector, null, mission_item_color, mission_item_rotate, new Vector2(55, 160), 1, SpriteEffects.None, 1);
                }

                int k;

                // Missiles are drawn at their position; torpedoes and blasts are stretched into
                // their box.
                for (k = 0; k <= 29; k++)//missile drawing
                {
                    if (missile_direction[k] != "torpedo" && missile_direction[k] != "explode 1")
                    {
                        if (missile_vector[k].Y < 800)
                            spriteBatch.Draw(enemy_missile_texture[k], missile_vector[k], null, missile_color[k], 0, new Vector2(0, 0), 1, missile_effect[k], 1);
                    }

                    else
                        spriteBatch.Draw(enemy_missile_texture[k], torpedo_rectangle[k], Color.White);
                }

                
                for (k = 0; k <= 14; k++)//enemy drawing
                {
                    if (enemy_active[k] == true)
                    {
                        // The rear image goes behind every enemy except the final boss, which
                        // draws it in front.
                        if (enemy_type[k] != "Final Boss")
                            spriteBatch.Draw(enemy_addition_texture[k], enemy_addition_vector[k], null, enemy_color[k], enemy_addition_rotation[k], enemy_addition_origin[k], 1, enemy_effect[k], 1);
                        // The head-on biplane and boss 2 are drawn scaled into their rectangle.
                        if (enemy_type[k] == "biplane 2" || enemy_type[k] == "boss 2")
                            spriteBatch.Draw(enemy_texture[k], enemy_rectangle[k], null, enemy_color[k], 0, new Vector2(0, 0), enemy_effect[k], 1);
                        else
                            spriteBatch.Draw(enemy_texture[k], enemy_vector[k], null, enemy_color[k], 0, new Vector2(0, 0), 1, enemy_effect[k], 1);

                        // The front image: the flamethrower's flame, or boss 2's propellers in
                        // their own box.
                        if (enemy_type[k] != "boss 2")
                            spriteBatch.Draw(enemy_addition_texture2[k], enemy_addition_vector2[k], null, enemy_color[k], 0, new Vector2(0, 0), 1, enemy_effect[k], 1);
                        else
                            spriteBatch.Draw(enemy_addition_texture2[k], enemy_addition_rectangle2, null, enemy_color[k], 0, new Vector2(0, 0), enemy_effect[k], 1);
                        if (enemy_type[k] == "Final Boss")
                            spriteBatch.Draw(enemy_addition_texture[k], enemy_addition_vector[k], null, enemy_color[k], enemy_addition_rotation[k], enemy_addition_origin[k], 1, enemy_effect[k], 1);


                    }

                    // Explosions are drawn after the slot has gone inactive.
                    if (enemy_explode_check[k] != "x")
                        spriteBatch.Draw(enemy_explode_texture[k], enemy_explode_rectangle[k], Color.White);
                }

                for (k = 0; k <= 29; k++)//smoke drawing
                {
                    // Smoke puffs.
                    if (smoke_count[k] != 999)
                        spriteBatch.Draw(smoke_texture[k], smoke_vector[k], Color.White);
                }

               
                for (k = 0; k <= 99; k++)//enemy bullet drawing
                {
                    if (enemy_bullet_vector[k].Y < 800 || enemy_bullet_vector[k].Y > -10)
                        spriteBatch.Draw(enemy_bullet_texture, enemy_bullet_vector[k], Color.White);
                }

                // Player bullets and flames.
                for (k = 0; k <= 19; k++)//player bullet aka flamethrower & machinegun drawing
                {
                    if (bullet_vector[k].Y < 720)
                        spriteBatch.Draw(bullet_texture, bullet_vector[k], Color.White);

                    if (flame_rectangle[k].Y < 720)
                        spriteBatch.Draw(flame_texture, flame_rectangle[k], Color.White);

                }

                if (flare_rectangle.Y < 720)//flare drawing
                {
                    // The flare's glow, 30 pixels up and left, with a pulsing alpha; the flare
                    // itself is drawn at alpha 90.
                    spriteBatch.Draw(flare_texture_back, new Vector2(flare_rectangle.X - 30, flare_rectangle.Y - 30), new Color(flare_alpha, flare_alpha, flare_alpha, flare_alpha));
                    spriteBatch.Draw(flare_texture, flare_rectangle, new Color(255, 255, 255, 90));

                }

                // The pinwheel rotates about its centre by player_rotation.
                if (player_health > 0)//pinwheel weapons drawing
                    spriteBatch.Draw(pinwheel_texture, pinwheel_vector, null, Color.White, player_rotation, new Vector2(pinwheel_texture.Width / 2, pinwheel_texture.Height / 2), 1, SpriteEffects.None, 1);

                spriteBatch.Draw(player_texture, player_vector, player_color);//LIL' ROCKET GIRL PLAYER DRAWING
                        

                // The outline shows while she flashes.
                if (player_color_count > 0)
                    spriteBatch.Draw(player_boundry, player_vector, player_color);

                // The afterburner, drawn cyan and translucent.
                if (player_health > 0)
                spriteBatch.Draw(player_afterburner, player_vector, new Color(0, 255, 255, 100));

                // Chapter 4 sea: eight wave copies 320 apart along world Y 3760, scrolling with
                // the main layer.
                if (level == "41" || level == "42" || level == "43")
                {
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 320, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 640, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 960, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 1280, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 1600, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 1920, back_vector_3.Y + 3760), Color.White);
                    spriteBatch.Draw(wave_texture, new Vector2(back_vector_3.X + 2240, back_vector_3.Y + 3760), Color.White);

                }


                if (player_health > 0)//in-game interface
                {
                    // The item counter per level.
                    if (mission_item_left > 0)
                    {
                        switch(level)
                        {
                            case "11":
                                spriteBatch.DrawString(engravers, "Sensors: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                            case "12":
                                spriteBatch.DrawString(engravers, "Fuse Boxes: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                            case "21":
                                spriteBatch.DrawString(engravers, "Weather Ballons: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                            case "31":
                                spriteBatch.DrawString(engravers, "Cameras: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                            case "32":
                                spriteBatch.DrawString(engravers, "Gates: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                            case "41":
                                spriteBatch.DrawString(engravers, "Buoys: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                            case "51":
                                spriteBatch.DrawString(engravers, "Distance left: " + mission_item_left, new Vector2(146, 89), Color.White);
                                break;
                        }
                    }

                    
                    spriteBatch.Draw(life_bar_back, new Vector2(191, 564), Color.White);

                    spriteBatch.Draw(flare_bar_back, new Vector2(137, 594), Color.White);

                    spriteBatch.Draw(meter_speed, new Vector2(947, 558), Color.White);
                    spriteBatch.Draw(meter_height, new Vector2(1052, 558), Color.White);

                    // The needles rotate about (50, 50) over their meters.
                    spriteBatch.Draw(needle, new Vector2(999, 608), null, Color.White, needle_speed_rotate, new Vector2(50, 50), 1, SpriteEffects.None, 1);
                    spriteBatch.Draw(needle, new Vector2(1104, 608), null, Color.White, needle_height_rotate, new Vector2(50, 50), 1, SpriteEffects.None, 1);

                    // The red bar is player_health pixels wide.
                    spriteBatch.Draw(bar, new Rectangle(243, 594, player_health, 16), Color.Red);

                    // The blue bar is flare_timer wide, bright only when full.
                    if (flare_timer == 200)
                        spriteBatch.Draw(bar, new Rectangle(189, 624, flare_timer, 16), Color.Blue);
                    else
                        spriteBatch.Draw(bar, new Rectangle(189, 624, flare_timer, 16), Color.DarkBlue);

                }

                // The black veil over everything below it.
                spriteBatch.Draw(veil, new Vector2(0, 0), new Color(0, 0, 0, veil_alpha));

                // The objectives fade with the veil.
                if (transition)//drawing level intro text.
                {
                    
                    if (level != "test")
                        spriteBatch.DrawString(gotham2, "           Level Objectives", new Vector2(128, 91), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                    switch (level)
                    {
                        case "11":
                            {
                                spriteBatch.DrawString(gotham2, "Destroy the sensors", new Vector2(130, 275), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Unlock the gates", new Vector2(130, 367), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Defeat the", new Vector2(130, 459), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, " Monstroseorbmaschine", new Vector2(130, 551), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                            }
                            break;
                        case "21":
                            {
                                spriteBatch.DrawString(gotham2, "Destroy the weather ballons", new Vector2(130, 275), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Destroy the satellite", new Vector2(130, 367), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Destroy the Dirty Thirty", new Vector2(130, 459), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                            }
                            break;
                        case "31":
                            {
                                spriteBatch.DrawString(gotham2, "Destroy the cameras", new Vector2(130, 275), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Destroy the gates", new Vector2(130, 367), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Destroy the Heilbutt", new Vector2(130, 459), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                            }
                            break;
                        case "41":
                            {
                                spriteBatch.DrawString(gotham2, "Destroy the buoys", new Vector2(130, 275), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Destroy the Unversenkbar", new Vector2(130, 367), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, "Destroy the", new Vector2(130, 459), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                                spriteBatch.DrawString(gotham2, " Fliegendenschlachtschiff", new Vector2(130, 551), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                            }
                            break;
                        case "51":
                            {
                                spriteBatch.DrawString(gotham2, "Kill the Empress", new Vector2(130, 327), new Color(veil_alpha, veil_alpha, veil_alpha, veil_alpha));
                            }
                            break;
                    }
                }

                    




                // Debug prints bullet slots and state values.
                if (debug)
                {

                    for (k = 0; k <= 99; k++)
                    {
                        spriteBatch.DrawString(arial, Convert.ToString(k), new Vector2(enemy_bullet_vector[k].X, enemy_bullet_vector[k].Y - 32), debug_color);
                        spriteBatch.DrawString(arial, enemy_bullet_vector[k].X + "," + enemy_bullet_vector[k].Y, new Vector2(enemy_bullet_vector[k].X, enemy_bullet_vector[k].Y - 16), debug_color);
                    }


                    spriteBatch.DrawString(arial, "Trigger = " + Convert.ToString(GamePad.GetState(playercontroller).Triggers.Right), new Vector2(30, 32), debug_color);
                    spriteBatch.DrawString(arial, "y_drop = " + y_drop, new Vector2(30, 64), debug_color);
                    spriteBatch.DrawString(arial, "x_scroll = " + x_scroll, new Vector2(30, 96), debug_color);
                    spriteBatch.DrawString(arial, "L Thumb Y = " + thumb_check_left_y, new Vector2(30, 128), debug_color);
                    spriteBatch.DrawString(arial, "Rotate = " + player_rotation, new Vector2(30, 160), debug_color);
                    spriteBatch.DrawString(arial, "Weapon = " + weapon_type, new Vector2(30, 192), debug_color);
                    spriteBatch.DrawString(arial, "Trajectory = " + bullet_trajectory, new Vector2(30, 224), debug_color);

                    spriteBatch.DrawString(arial, "Back2 Y = " + back_vector_2.Y, new Vector2(30, 288), debug_color);
                    spriteBatch.DrawString(arial, "Back2 X = " + back_vector_2.X, new Vector2(30, 320), debug_color);
                    spriteBatch.DrawString(arial, "end_layer_2 = " + end_layer_2, new Vector2(30, 352), debug_color);
                    spriteBatch.DrawString(arial, "spot = " + spot, new Vector2(30, 384), debug_color);
                    spriteBatch.DrawString(arial, "x_count = " + x_count, new Vector2(30, 416), debug_color);

                    spriteBatch.DrawString(arial, "enemy_launch = " + enemy_launch, new Vector2(30, 448), debug_color);

                    spriteBatch.DrawString(arial, "mission = " + mission_item_count, new Vector2(30, 480), debug_color);
                    spriteBatch.DrawString(arial, "mission cord = " + mission_item_vector.X + "," + mission_item_vector.Y, new Vector2(30, 512), debug_color);
                    spriteBatch.DrawString(arial, "mission health = " + mission_item_health, new Vector2(30, 544), debug_color);

                    spriteBatch.DrawString(arial, "player_health = " + player_health, new Vector2(30, 608), debug_color);

                    spriteBatch.DrawString(arial, "Back Y = " + back_vector_3.Y, new Vector2(30, 640), debug_color);
                    spriteBatch.DrawString(arial, "needle_speed_rotate = " + needle_speed_rotate, new Vector2(30, 672), debug_color);
                    spriteBatch.DrawString(arial, "end_nude_pics = " + end_nude_pics, new Vector2(30, 704), debug_color);

                    spriteBatch.DrawString(arial, "halt = " + halt, new Vector2(300, 32), debug_color);
                    spriteBatch.DrawString(arial, "random_enemy = " + random_enemy, new Vector2(300, 64), debug_color);
                    spriteBatch.DrawString(arial, "activate_layer_2 = " + activate_layer_2, new Vector2(300, 96), debug_color);
                    spriteBatch.DrawString(arial, "level = " + level, new Vector2(300, 128), debug_color);
                    spriteBatch.DrawString(arial, "boss = " + boss, new Vector2(300, 160), debug_color);
                    spriteBatch.DrawString(arial, "bullet_path[20] = " + bullet_path[20], new Vector2(300, 192), debug_color);
                    spriteBatch.DrawString(arial, "enemy_addition_rotation = " + enemy_addition_rotation[0], new Vector2(300, 224), debug_color);
                    spriteBatch.DrawString(arial, "enemy_catchup_count = " + enemy_catchup_count[0], new Vector2(300, 256), debug_color);

                    spriteBatch.DrawString(arial, "coin_current = " + coin_current, new Vector2(300, 416), debug_color);
                    spriteBatch.DrawString(arial, "coin_status = " + coin_status[coin_current], new Vector2(300, 448), debug_color);
                    spriteBatch.DrawString(arial, "mission_item_color_count = " + mission_item_color_count, new Vector2(300, 480), debug_color);
                    spriteBatch.DrawString(arial, "enemy 0 wh = " + enemy_rectangle[0].Width, new Vector2(300, 512), debug_color);
                    spriteBatch.DrawString(arial, "order = " + enemy_orders[0], new Vector2(300, 544), debug_color);
                    spriteBatch.DrawString(arial, "flare_rectangle = " + flare_rectangle.X + "," + flare_rectangle.Y, new Vector2(300, 608), debug_color);
                    spriteBatch.DrawString(arial, "bullet_path = " + bullet_path[20], new Vector2(300, 640), debug_color);

                    // The D-pad and right stick pick which per-slot list to show for 15 slots;
                    // clicking the right stick hides it.
                    if (GamePad.GetState(playercontroller).DPad.Up == ButtonState.Pressed)
                        debug_show = "d up";
                    if (GamePad.GetState(playercontroller).DPad.Down == ButtonState.Pressed)
                        debug_show = "d down";
                    if (GamePad.GetState(playercontroller).DPad.Left == ButtonState.Pressed)
                        debug_show = "d left";
                    if (GamePad.GetState(playercontroller).DPad.Right == ButtonState.Pressed)
                        debug_show = "d right";

                    if (GamePad.GetState(playercontroller).ThumbSticks.Right.Y == -1)
                        debug_show = "ty -1";
                    if (GamePad.GetState(playercontroller).ThumbSticks.Right.Y == 1)
                        debug_show = "ty 1";
                    if (GamePad.GetState(playercontroller).ThumbSticks.Right.X == -1)
                        debug_show = "tx -1";
                    if (GamePad.GetState(playercontroller).ThumbSticks.Right.X == 1)
                        debug_show = "tx 1";
                    if (GamePad.GetState(playercontroller).Buttons.RightStick == ButtonState.Pressed)
                        debug_show = "";

                    if (debug_show != "")
                    {
                        for (k = 0; k <= 14; k++)
                        {
                            switch (debug_show)
                            {
                                case "d up":
                                    {
                                        spriteBatch.DrawString(arial, "smoke_vector: " + smoke_vector[k].X + "," + smoke_vector[k].Y, new Vector2(1000, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "d down":
                                    {
                                        spriteBatch.DrawString(arial, "missile_vector: " + missile_vector[k].X + "," + missile_vector[k].Y, new Vector2(800, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "d left":
                                    {
                                        spriteBatch.DrawString(arial, "bullet countdown: " + enemy_bullet_countdown[k], new Vector2(1000, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "d right":
                                    {
                                        spriteBatch.DrawString(arial, "missile_countdown: " + missile_countdown[k], new Vector2(1000, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "ty -1":
                                    {
                                        spriteBatch.DrawString(arial, "enemy_bullet_trajectoryX: " + enemy_bullet_trajectoryX[k], new Vector2(800, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "ty 1":
                                    {
                                        spriteBatch.DrawString(arial, "enemy_bullet_trajectoryY: " + enemy_bullet_trajectoryY[k], new Vector2(800, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "tx -1":
                                    {
                                        spriteBatch.DrawString(arial, "enemy_follow: " + enemy_follow[k], new Vector2(1000, 32 * (k + 1)), debug_color);
                                    }
                                    break;
                                case "tx 1":
                                    {
                                        spriteBatch.DrawString(arial, "enemy_catchup_count: " + enemy_catchup_count[k], new Vector2(800, 32 * (k + 1)), debug_color);
                                    }
                                    break;

                            }
                        }
                    }
                }


            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        public void FlameHitsPlayer(string FHPtype, int FHPnumber)//boss 1 flame and stove pipe flame
        {

            // Flames cost 15 and start the flash. Callers skip this while she flashes, so a flame
            // hurts her at most once every 20 frames.
            if (FHPtype == "boss 1" || FHPtype == "stove pipe")
            {
                // "boss 1" and "stove pipe" test the rear image against her box.
                if (player_vector.X + 81 > enemy_addition_vector[FHPnumber].X && player_vector.Y + 86 > enemy_addition_vector[FHPnumber].Y && player_vector.X + 6 < enemy_addition_vector[FHPnumber].X + enemy_addition_texture[FHPnumber].Width && player_vector.Y + 25 < enemy_addition_vector[FHPnumber].Y + enemy_addition_texture[FHPnumber].Height)
                {
                    player_health -= 15;

                    player_color_count = 20;
                }
            }

            if (FHPtype == "flame")
            {
                // "flame" tests the front image, the flamethrower's.
                if (player_vector.X + 81 > enemy_addition_vector2[FHPnumber].X && player_vector.Y + 86 > enemy_addition_vector2[FHPnumber].Y && player_vector.X + 6 < enemy_addition_vector2[FHPnumber].X + enemy_addition_texture2[FHPnumber].Width && player_vector.Y + 25 < enemy_addition_vector2[FHPnumber].Y + enemy_addition_texture2[FHPnumber].Height)
                {
                    player_health -= 15;
                    player_color_count = 20;
                }
            }
        }

        public void ShootingFlareAtMissionItem(string SFAMIlevel)
        {
            // Only while the flare's corner is on screen.
            if (flare_rectangle.X > 0 && flare_rectangle.X < 1280 && flare_rectangle.Y > 0 && flare_rectangle.Y < 720)
            {
                // Tests one point, the flare corner plus half its width in both X and Y, against
                // the item box.
                if (flare_rectangle.X + (flare_texture.Width / 2) > mission_item_vector.X + mission_x && flare_rectangle.X + (flare_texture.Width / 2) < mission_item_vector.X + mission_w && flare_rectangle.Y + (flare_texture.Width / 2) > mission_item_vector.Y + mission_y && flare_rectangle.Y + (flare_texture.Width / 2) < mission_item_vector.Y + mission_h)
                {

                    // 200 damage: 10-health items die at once; the satellite's 3570 takes 18
                    // flares.
                    mission_item_health -= 200;

                    // Balloons, the warship and gates stop at 1, so MissionItems finishes them
                    // instead of an explosion here.
                    if ((SFAMIlevel == "21" || SFAMIlevel == "42" || SFAMIlevel=="32") && mission_item_health < 1)
                        mission_item_health = 1;

                    mission_item_color_count = 10;


                    // Destroyed: an explosion in the next shared slot, small by default.
                    if (mission_item_health <= 0)
                    {
                        explosion_sound = Content.Load<SoundEffect>("explosion_3");
                        enemy_explode_check[explode_count] = "a";
                        enemy_explode_rectangle[explode_count].Width = 128;
                        enemy_explode_rectangle[explode_count].Height = 128;
                        enemy_explode_rectangle[explode_count].X = Convert.ToInt16(mission_item_vector.X);
                        enemy_explode_rectangle[explode_count].Y = Convert.ToInt16(mission_item_vector.Y);

                        // The satellite gets a large 672 by 960 blast.
                        if (SFAMIlevel == "22")
                        {
                            explosion_sound = Content.Load<SoundEffect>("explosion_2");
                            enemy_explode_check[explode_count] = "b";
                            enemy_explode_rectangle[explode_count].Width = 672;
                            enemy_explode_rectangle[explode_count].Height = 960;                            

                        }

                        // Wraps the shared explosion slot.
                        explode_count++;
                        if (explode_count > 14)
                            explode_count = 0;
                        // Parks the item, restarts the spawn wait and counts it.
                        mission_item_vector.X = -400;
                        mission_item_addition_vector.X = -400;
                        mission_item_vector.Y = -800;
                        mission_item_addition_vector.Y = -800;
                        mission_item_count = 0;
                        mission_item_left--;
                        // The last item moves to the next segment.
                        if (mission_item_left == 0)
                            NextMissionItems(SFAMIlevel);

                    }
                    // The flare is spent whether or not the item died.
                    flare_rectangle.Y = 800;
                    flare_rectangle.X = -400;
                    bullet_path[20] = 999;
                }
            }
            // The item's flash colour, updated every frame while it is in play.
            if (mission_item_color_count > 0)
            {
                mission_item_color_count--;
                mission_item_color = Color.Red;
            }
            else
                mission_item_color = Color.White;
        }
        public void ShootingMissionItem(int SMIbullet, string SMIlevel)
        {
            // Flames test the top-left of their box and do 3 damage; bullets test their point and
            // do 1. Example: a 10-health sensor takes 10 bullets or 4 flames.
            if (flame_rectangle[SMIbullet].X > 0 && flame_rectangle[SMIbullet].X < 1280 && flame_rectangle[SMIbullet].Y > 0 && flame_rectangle[SMIbullet].Y < 720)
            {
                if (flame_rectangle[SMIbullet].X > mission_item_vector.X + mission_x && flame_rectangle[SMIbullet].X < mission_item_vector.X + mission_w && flame_rectangle[SMIbullet].Y > mission_item_vector.Y + mission_y && flame_rectangle[SMIbullet].Y < mission_item_vector.Y + mission_h)
                {
                    mission_item_health -= 3;
                    // The same floor at 1 for balloons, the warship and gates.
                    if ((SMIlevel == "21" || SMIlevel == "42" || SMIlevel=="32") && mission_item_health < 1)
                        mission_item_health = 1;

                    mission_item_color_count = 10;
                    // Destroyed: the same steps as for the flare.
                    if (mission_item_health <= 0)
                    {
                        explosion_sound = Content.Load<SoundEffect>("explosion_3");
                        enemy_explode_check[explode_count] = "a";
                        enemy_explode_rectangle[explode_count].Width = 128;
                        enemy_explode_rectangle[explode_count].Height = 128;
                        enemy_explode_rectangle[explode_count].X = Convert.ToInt16(mission_item_vector.X);
                        enemy_explode_rectangle[explode_count].Y = Convert.ToInt16(mission_item_vector.Y);

                        if (SMIlevel == "22")
                        {
                            explosion_sound = Content.Load<SoundEffect>("explosion_2");
                            enemy_explode_check[explode_count] = "b";
                            enemy_explode_rectangle[explode_count].Width = 672;
                            enemy_explode_rectangle[explode_count].Height = 960;                            

                        }

                        explode_count++;
                        if (explode_count > 14)
                            explode_count = 0;
                        mission_item_vector.X = -400;
                        mission_item_addition_vector.X = -400;
                        mission_item_vector.Y = -800;
                        mission_item_addition_vector.Y = -800;
                        mission_item_count = 0;
                        mission_item_left--;
                        if (mission_item_left == 0)
                            NextMissionItems(SMIlevel);
                    }
                    // The flame is spent.
                    flame_rectangle[SMIbullet].Y = 800;
                    flame_rectangle[SMIbullet].X = -400;
                    bullet_path[SMIbullet] = 999;
                }
            }
            // Bullets.
            if (bullet_vector[SMIbullet].X > 0 && bullet_vector[SMIbullet].X < 1280 && bullet_vector[SMIbullet].Y > 0 && bullet_vector[SMIbullet].Y < 720)
            {
                if (bullet_vector[SMIbullet].X > mission_item_vector.X + mission_x && bullet_vector[SMIbullet].Y > mission_item_vector.Y + mission_y && bullet_vector[SMIbullet].X < mission_item_vector.X + mission_w && bullet_vector[SMIbullet].Y < mission_item_vector.Y + mission_h)
                {
                    mission_item_health--;
                    if ((SMIlevel == "21" || SMIlevel == "42" || SMIlevel=="32") && mission_item_health < 1)
                        mission_item_health = 1;
                    mission_item_color_count = 10;
                    if (mission_item_health <= 0)
                    {
                        explosion_sound = Content.Load<SoundEffect>("explosion_3");
                        enemy_explode_check[explode_count] = "a";
                        enemy_explode_rectangle[explode_count].Width = 128;
                        enemy_explode_rectangle[explode_count].Height = 128;
                        enemy_explode_rectangle[explode_count].X = Convert.ToInt16(mission_item_vector.X);
                        enemy_explode_rectangle[explode_count].Y = Convert.ToInt16(mission_item_vector.Y);

                        if (SMIlevel == "22")
                        {
                            explosion_sound = Content.Load<SoundEffect>("explosion_2");
                            enemy_explode_check[explode_count] = "b";
                            enemy_explode_rectangle[explode_count].Width = 672;
                            enemy_explode_rectangle[explode_count].Height = 960;                            

                        }

                        explode_count++;
                        if (explode_count > 14)
                            explode_count = 0;
                        mission_item_vector.X = -400;
                        mission_item_addition_vector.X = -400;
                        mission_item_vector.Y = -800;
                        mission_item_addition_vector.Y = -800;
                        mission_item_count = 0;
                        mission_item_left--;
                        if (mission_item_left == 0)
                            NextMissionItems(SMIlevel);
                    }
                    // The bullet is spent.
                    bullet_vector[SMIbullet].Y = 800;
                    bullet_vector[SMIbullet].X = -400;
                    bullet_path[SMIbullet] = 999;
                }
            }
        }
        public void NextMissionItems(string NMIlevel)
        {
            // Called when a segment's items reach 0; sets up the next segment. After the switch,
            // halt is set, except in "42".
            switch (NMIlevel)
            {
                case "11":
                    {
                        // "11" to "12": the second layer starts with its lead-in image.
                        activate_layer_2 = "12";
                        // Coin 1 starts near the right at world height 3900.
                        if (coin_status[1] != "pocket")
                        {

                            coin_vector.X = 1180;
                            coin_vector.Y = back_vector_3.Y + 3900;
                            coin_status[1] = "move";
                        }                        
                        level = "12";
                    }
                    break;

                case "12":
                    {
                        // "12" to "13": the second layer ends; SegmentStart starts boss 1 once the
                        // enemies are gone.
                        end_layer_2 = true;
                        level = "13";
                    }
                    break;

                case "21":
                    {
                        // "21" to "22": the satellite with 3570 health (10 in debug).
                        if (debug != true)
                            mission_item_health = 3570;
                        else
                            mission_item_health = 10;
                        mission_item_left = 1;
                        mission_item_vector.X = 1280;
                        mission_item_texture = Content.Load<Texture2D>("sattelite");
                        mission_item_inplace = 4000;
                        // A count of 500 passes countmax, so the satellite comes in on the next
                        // frame; its box is 189 to 630 across and 117 to 531 down.
                        mission_item_count = 500;
                        mission_item_color = Color.White;
                        mission_x = 189;
                        mission_y = 117;
                        mission_w = 630;
                        mission_h = 531;
                        level = "22";
                    }
                    break;
                        
                case "22":
                    {
                        // "22" to "23": boss 2 goes straight into slot 0 with 3120 health, box
                        // (353, 144) to (1072, 315), at X 26.
                        EnemyStats(0, "level2_boss_front", "enter", 0, 3120, 353, 144, 1072, 315, "enemy_bullet", "boss 2", "enemy_bullet", 26, 330);                        
                        enemy_health_low = enemy_health[0] / 4;
                        MediaPlayer.Stop();
                        // Boss music at volume 0.3.
                        MediaPlayer.Volume = 0.3f;
                        song = Content.Load<Song>("boss_2");
                        MediaPlayer.Play(song);
                        enemy_custom_sound[0] = Content.Load<SoundEffect>("jet_propellers");                        
                        // It starts 12 pixels square and Bosses grows it.
                        enemy_rectangle[0].X = 26;
                        enemy_rectangle[0].Y = Convert.ToInt16(back_vector_3.Y + 872);
                        enemy_rectangle[0].Width = 12;
                        enemy_rectangle[0].Height = 12;
                        // A countdown of 80 readies a missile as soon as it has entered.
                        missile_countdown[0] = 80;
                        // Boss 2 fires missiles, not aimed bullets.
                        enemy_shoot[0] = "no";
                        level = "23";
                    }
                    break;

                case "31":
                    {
                        // "31" to "32": the second layer starts, and 8 gates (1 in debug) with a
                        // tall box.
                        activate_layer_2 = "22";
                        mission_item_vector.X = -400;
                        if (debug)
                            mission_item_left = 1;
                        else
                            mission_item_left = 8;
                        mission_item_texture = Content.Load<Texture2D>("gate");
                        mission_x = 1;
                        mission_y = 1;
                        mission_w = 102;
                        mission_h = 719;
                        level = "32";
                    }
                    break;

                case "32":
                    {
                        // "32" to "33": a new main layer image, the second layer ends, parallax
                        // stops, and coin 3 comes at 2685; SegmentStart starts boss 3.
                        back_texture_3 = Content.Load<Texture2D>("city_skyline_6");
                        end_layer_2 = true;
                        parallax_scrolling = false;
                        if (coin_status[3] != "pocket")
                        {
                            coin_vector.X = 2685;
                            coin_vector.Y = back_vector_3.Y + 3900;
                            coin_status[3] = "move";
                        }

                        level = "33";
                    }
                    break;

                case "41":
                    {
                        // "41" to "42": the warship starts parked, deep below the sea line, with
                        // 5500 health. A count of 500 makes MissionItems bring it in next frame,
                        // and halt is not set, so enemies keep coming.
                        mission_item_vector.X = -400 - 1450;
                        mission_item_vector.Y = back_vector_3.Y + 3986;
                        mission_item_health = 5500;
                        mission_item_left = 1;
                        mission_item_texture = Content.Load<Texture2D>("warship");
                        mission_item_inplace = 4000;
                        mission_item_count = 500;
                        mission_item_color = Color.White;
                        mission_x = 133;
                        mission_y = 427;
                        mission_w = 1421;
                        mission_h = 828;
                        level = "42";
                    }
                    break;

                case "42":
                    {
                        // "42" to "43": the item becomes a placeholder.
                        mission_item_texture = Content.Load<Texture2D>("enemy_bullet");
                        // Boss 4 in slot 0 at X 2630 with 10000 health; it enters from far right
                        // and stops at 1200 minus its width.
                        EnemyStats(0, "boss4", "enter", 0, 10000, 148, 472, 2333, 603, "enemy_bullet", "boss 4", "enemy_bullet", 2630, 720);
                        enemy_health_low = enemy_health[0] / 4;
                        MediaPlayer.Stop();
                        song = Content.Load<Song>("boss_4");
                        MediaPlayer.Play(song);
                        enemy_shoot[0] = "yes";
                        // It keeps world height 3360 and does not follow her.
                        enemy_follow[0] = 3360;
                        missile_count = 0;
                        boss = true;
                        // Coin 4 comes in near the top.
                        if (coin_status[4] != "pocket")
                        {
                            coin_vector.X = 1280;
                            coin_vector.Y = back_vector_3.Y + 400;
                            coin_status[4] = "move";
                        }
                        level = "43";
                    }
                    break;

                case "51":
                    {
                        // "51" to "52": the end image of the second layer, speed 20, every slot
                        // cleared, and the "52" cutscene from panel 0.
                        activate_layer_2 = "21";
                        mission_item_left = 999;
                        back_vector_2.X = -1838;
                        x_scroll = 20;
                        end_layer_2 = true;
                        level = "52";
                        selection_count = 0;
                        EnemyReset(0);
                        EnemyReset(1);
                        EnemyReset(2);
                        EnemyReset(3);
                        EnemyReset(4);
                        EnemyReset(5);
                        EnemyReset(6);
                        EnemyReset(7);
                        EnemyReset(8);
                        EnemyReset(9);
                        EnemyReset(10);
                        EnemyReset(11);
                        EnemyReset(12);
                        EnemyReset(13);
                        EnemyReset(14);
                        gamephase = "cutscene";

                    }
                    break;
                        
            }

            // Launches stop until SegmentStart, except for the warship segment.
            if (level != "42")
                halt = true;
            

        }

        public void EnemyColor(int ECenemy)
        {
            // While the flash runs: red for ordinary enemies; bosses red above a quarter health
            // and black below; the final boss always black.
            if (enemy_color_count[ECenemy] > 0)
            {
                enemy_color_count[ECenemy]--;
                if (enemy_type[ECenemy] != "Final Boss")
                {
                    if(enemy_type[ECenemy] == "boss 1" || enemy_type[ECenemy] == "boss 2" || enemy_type[ECenemy] == "boss 3" || enemy_type[ECenemy] == "boss 4")
                    {
                        if (enemy_health[ECenemy] < enemy_health_low)
                            enemy_color[ECenemy] = Color.Black;
                        else
                            enemy_color[ECenemy] = Color.Red;
                    }
                    else
                        enemy_color[ECenemy] = Color.Red;
                }
                else
                    enemy_color[ECenemy] = Color.Black;
                
            }
            else
                enemy_color[ECenemy] = Color.White;
        }

        public void FlareHitsEnemy(int FHEenemynumber, float FHEboxx, float FHEboxy, float FHEboxw, float FHEboxh)
        {
            // Called every frame for each active enemy, so the flash colour updates even with no
            // flare out.
            if (flare_rectangle.X > 0 && flare_rectangle.X < 1280 && flare_rectangle.Y > 0 && flare_rectangle.Y < 720)
            {
                // Tests one point, the flare corner plus half its width, against the hit box.
                if (flare_rectangle.X + (flare_texture.Width / 2) > enemy_vector[FHEenemynumber].X + FHEboxx && flare_rectangle.X + (flare_texture.Width / 2) < enemy_vector[FHEenemynumber].X + FHEboxw && flare_rectangle.Y + (flare_texture.Width / 2) > enemy_vector[FHEenemynumber].Y + FHEboxy && flare_rectangle.Y + (flare_texture.Width / 2) < enemy_vector[FHEenemynumber].Y + FHEboxh)
                {

                    // 550 damage, or 125 for a boss (550 - 425). Example: boss 1's 300 takes 3
                    // flares; boss 2's 3120 takes 25.
                    enemy_health[FHEenemynumber] -= 550;

                    if (boss == true)
                        enemy_health[FHEenemynumber] += 425;
                        

                    enemy_color_count[FHEenemynumber] = 10;
                    if (enemy_health[FHEenemynumber] <= 0)
                    {
                        EnemyReset(FHEenemynumber);
                    }
                    // The flare is spent.
                    flare_rectangle.Y = 800;
                    flare_rectangle.X = -400;
                    bullet_path[20] = 999;
                    // A flare makes boss 2 swap sides on the next frame.
                    if (enemy_type[FHEenemynumber] == "boss 2")
                    {
                        if (enemy_orders[FHEenemynumber] == "above" || enemy_orders[FHEenemynumber] == "below")
                            enemy_increaser[FHEenemynumber] = 500;
                    }
                }
            }

            EnemyColor(FHEenemynumber);
             
        }
        public void BulletHitsEnemy(int BHEbulletnumber, int BHEenemynumber, bool BHEfireproof)
        {
            // ShotsHit passes false, so flames always count.
            if (BHEfireproof != true)
            {
                if (flame_rectangle[BHEbulletnumber].X > 0 && flame_rectangle[BHEbulletnumber].X < 1280 && flame_rectangle[BHEbulletnumber].Y > 0 && flame_rectangle[BHEbulletnumber].Y < 720)
                {
                    // A flame's top-left point inside the hit box does 3 damage. Example: a
                    // 5-health enemy takes 2 flames or 5 bullets.
                    if (flame_rectangle[BHEbulletnumber].X > enemy_vector[BHEenemynumber].X + enemy_box_x[BHEenemynumber] && flame_rectangle[BHEbulletnumber].X < enemy_vector[BHEenemynumber].X + enemy_box_w[BHEenemynumber] && flame_rectangle[BHEbulletnumber].Y > enemy_vector[BHEenemynumber].Y + enemy_box_y[BHEenemynumber] && flame_rectangle[BHEbulletnumber].Y < enemy_vector[BHEenemynumber].Y + enemy_box_h[BHEenemynumber])
                    {
                        enemy_health[BHEenemynumber] -= 3;
                        enemy_color_count[BHEenemynumber] = 10;
                        if (enemy_health[BHEenemynumber] <= 0)
                        {
                            EnemyReset(BHEenemynumber);
                        }
                        flame_rectangle[BHEbulletnumber].Y = 800;
                        flame_rectangle[BHEbulletnumber].X = -400;
                        bullet_path[BHEbulletnumber] = 999;
                        // A flame adds 15 to boss 2's side timer.
                        if (enemy_type[BHEenemynumber] == "boss 2")
                        {
                            if (enemy_orders[BHEenemynumber] == "above" || enemy_orders[BHEenemynumber] == "below")
                                enemy_increaser[BHEenemynumber] += 15;
                        }
                    }
                }
            }
            if (bullet_vector[BHEbulletnumber].X > 0 && bullet_vector[BHEbulletnumber].X < 1280 && bullet_vector[BHEbulletnumber].Y > 0 && bullet_vector[BHEbulletnumber].Y < 720)
            {
                // A bullet's point does 1 damage.
                if (bullet_vector[BHEbulletnumber].X > enemy_vector[BHEenemynumber].X + enemy_box_x[BHEenemynumber] && bullet_vector[BHEbulletnumber].Y > enemy_vector[BHEenemynumber].Y + enemy_box_y[BHEenemynumber] && bullet_vector[BHEbulletnumber].X < enemy_vector[BHEenemynumber].X + enemy_box_w[BHEenemynumber] && bullet_vector[BHEbulletnumber].Y < enemy_vector[BHEenemynumber].Y + enemy_box_h[BHEenemynumber])
                {
                    enemy_health[BHEenemynumber]--;
                    enemy_color_count[BHEenemynumber] = 10;
                    if (enemy_health[BHEenemynumber] <= 0)
                    {
                        EnemyReset(BHEenemynumber);
                    }
                    bullet_vector[BHEbulletnumber].Y = 800;
                    bullet_vector[BHEbulletnumber].X = -400;
                    bullet_path[BHEbulletnumber] = 999;
                    if (enemy_type[BHEenemynumber] == "boss 2")
                    {
                        if (enemy_orders[BHEenemynumber] == "above" || enemy_orders[BHEenemynumber] == "below")
                            enemy_increaser[BHEenemynumber]++;
                    }
                }
            }

        }

        public void EnemyStats(int ESenemy, string ESimage, string ESorders, int ESbulletcount,int EShealth, int ESboxx, int ESboxy, int ESboxw, int ESboxh, string ESadditionimage, string EStype, string ESadditionimage2, int ESx, int ESy)
        {
            // Fills every per-slot field for slot ESenemy. ESbulletcount is the delay to the first
            // aimed shot; the box is box_x and box_y to box_w and box_h.
            enemy_texture[ESenemy] = Content.Load<Texture2D>(ESimage);
            enemy_vector[ESenemy].X = ESx;
            enemy_vector[ESenemy].Y = ESy;
            enemy_effect[ESenemy] = SpriteEffects.None;
            enemy_active[ESenemy] = true;
            enemy_shoot[ESenemy] = "no";
            enemy_bullet_countdown[ESenemy] = ESbulletcount;
            enemy_orders[ESenemy] = ESorders;
            enemy_increaser[ESenemy] = 0;
            enemy_increaser_count[ESenemy] = 0;
            enemy_health[ESenemy] = EShealth;
            enemy_box_x[ESenemy] = ESboxx;
            enemy_box_y[ESenemy] = ESboxy;
            enemy_box_w[ESenemy] = ESboxw;
            enemy_box_h[ESenemy] = ESboxh;
            enemy_color[ESenemy] = Color.White;
            enemy_color_count[ESenemy] = 0;
            enemy_catchup_count[ESenemy] = 0;
            enemy_addition_texture[ESenemy] = Content.Load<Texture2D>(ESadditionimage);
            enemy_addition_texture2[ESenemy] = Content.Load<Texture2D>(ESadditionimage2);
            // The extra images start parked at the right edge.
            enemy_addition_vector[ESenemy].X = 1280;
            enemy_addition_vector[ESenemy].Y = 0;
            enemy_addition_vector2[ESenemy].X = 1280;
            enemy_addition_vector2[ESenemy].Y = 0;
            enemy_type[ESenemy] = EStype;

            // Type-specific setup.
            switch (EStype)//just special cases, otherwise the normal stuff will occur
            {
                case "helicopter":
                    // Helicopters at list positions 0 and 1 start below the screen and climb
                    // toward her.
                    if (random_enemy < 2)
                        enemy_vector[ESenemy].Y = 800;
                    break;
                case "rotorcopter":
                    enemy_increaser_count[ESenemy] = 0;
                    missile_countdown[ESenemy] = 0;
                    break;
                case "deathray":
                    enemy_increaser[ESenemy] = 0;
                    break;
                case "biplane 2":
                    // The head-on biplane starts 12 pixels square at X 760, with Y clamped to 300
                    // to 600.
                    enemy_rectangle[ESenemy].X = 760;
                    enemy_rectangle[ESenemy].Width = 12;
                    enemy_rectangle[ESenemy].Height = 12;
                    if (enemy_rectangle[ESenemy].Y < 300)
                        enemy_rectangle[ESenemy].Y = 300;
                    if (enemy_rectangle[ESenemy].Y > 600)
                        enemy_rectangle[ESenemy].Y = 600;
                    enemy_increaser[ESenemy] = 0;
                    enemy_increaser_count[ESenemy] = 0;
                    enemy_follow[ESenemy] = 0;
                    break;
                case "tank":
                    enemy_increaser_count[ESenemy] = 2;
                    missile_countdown[ESenemy] = 5;
                    break;
            }

        }
        public void BulletPath(string BPtype, int BPturn)
        {
            // Maps player_rotation, in bands of 0.1, to vertical pixels per frame; positive means
            // down. Ends are ±25 for flare and flame and ±50 for machine.
            switch (BPtype)
            {
                case "flare":
                    {
                        // Flare steps are 1 near the centre, jumping to 15, 20, 25 at the ends.
                        if (player_rotation > 0.99)
                            bullet_path[BPturn] = 25;
                        else
                            if (player_rotation <= 0.99 && player_rotation > 0.9f)
                                bullet_path[BPturn] = 20;
                            else
                                if (player_rotation <= 0.9f && player_rotation > 0.8f)
                                    bullet_path[BPturn] = 15;
                                else
                                    if (player_rotation <= 0.8f && player_rotation > 0.7f)
                                        bullet_path[BPturn] = 7;
                                    else
                                        if (player_rotation <= 0.7f && player_rotation > 0.6f)
                                            bullet_path[BPturn] = 6;
                                        else
                                            if (player_rotation <= 0.6f && player_rotation > 0.5f)
                                                bullet_path[BPturn] = 5;
                                            else
                                                if (player_rotation <= 0.5f && player_rotation > 0.4f)
                                                    bullet_path[BPturn] = 4;
                                                else
                                                    if (player_rotation <= 0.4f && player_rotation > 0.3f)
                                                        bullet_path[BPturn] = 3;
                                                    else
                                                        if (player_rotation <= 0.3f && player_rotation > 0.2f)
                                                            bullet_path[BPturn] = 2;
                                                        else
                                                            if (player_rotation <= 0.2f && player_rotation > 0.1f)
                                                                bullet_path[BPturn] = 1;
                                                            else
                                                                if (player_rotation <= 0.1f && player_rotation >= -0.1f)
                                                                    bullet_path[BPturn] = 0;
                                                                else
                                                                    if (player_rotation >= -0.2f && player_rotation < -0.1f)
                                                                        bullet_path[BPturn] = -1;
                                                                    else
                                                                        if (player_rotation >= -0.3f && player_rotation < -0.2f)
                                                                            bullet_path[BPturn] = -2;
                                                                        else
                                                                            if (player_rotation >= -0.4f && player_rotation < -0.3f)
                                                                                bullet_path[BPturn] = -3;
                                                                            else
                                                                                if (player_rotation >= -0.5f && player_rotation < -0.4f)
                                                                                    bullet_path[BPturn] = -4;
                                                                                else
                                                                                    if (player_rotation >= -0.6f && player_rotation < -0.5f)
                                                                                        bullet_path[BPturn] = -5;
                                                                                    else
                                                                                        if (player_rotation >= -0.7f && player_rotation < -0.6f)
                                                                                            bullet_path[BPturn] = -6;
                                                                                        else
                                                                                            if (player_rotation >= -0.8f && player_rotation < -0.7f)
                                                                                                bullet_path[BPturn] = -7;
                                                                                            else
                                                                                                if (player_rotation >= -0.9f && player_rotation < -0.8f)
                                                                                                    bullet_path[BPturn] = -15;
                                                                                                else
                                                                                                    if (player_rotation >= -0.99 && player_rotation < -0.9f)
                                                                                                        bullet_path[BPturn] = -20;
                                                                                                    else
                                                                                                        if (player_rotation < -0.99)
                                                                                                            bullet_path[BPturn] = -25;
                    }
                    break;
                case "flame":
                    {
                        // Flame steps are 2, up to ±18 before the ends.
                        if (player_rotation > 0.99)
                            bullet_path[BPturn] = 25;
                        else
                            if (player_rotation <= 0.99 && player_rotation > 0.9f)
                                bullet_path[BPturn] = 18;
                            else
                                if (player_rotation <= 0.9f && player_rotation > 0.8f)
                                    bullet_path[BPturn] = 16;
                                else
                                    if (player_rotation <= 0.8f && player_rotation > 0.7f)
                                        bullet_path[BPturn] = 14;
                                    else
                                        if (player_rotation <= 0.7f && player_rotation > 0.6f)
                                            bullet_path[BPturn] = 12;
                                        else
                                            if (player_rotation <= 0.6f && player_rotation > 0.5f)
                                                bullet_path[BPturn] = 10;
                                            else
                                                if (player_rotation <= 0.5f && player_rotation > 0.4f)
                                                    bullet_path[BPturn] = 8;
                                                else
                                                    if (player_rotation <= 0.4f && player_rotation > 0.3f)
                                                        bullet_path[BPturn] = 6;
                                                    else
                                                        if (player_rotation <= 0.3f && player_rotation > 0.2f)
                                                            bullet_path[BPturn] = 4;
                                                        else
                                                            if (player_rotation <= 0.2f && player_rotation > 0.1f)
                                                                bullet_path[BPturn] = 2;
                                                            else
                                                                if (player_rotation <= 0.1f && player_rotation >= -0.1f)
                                                                    bullet_path[BPturn] = 0;
                                                                else
                                                                    if (player_rotation >= -0.2f && player_rotation < -0.1f)
                                                                        bullet_path[BPturn] = -2;
                                                                    else
                                                                        if (player_rotation >= -0.3f && player_rotation < -0.2f)
                                                                            bullet_path[BPturn] = -4;
                                                                        else
                                                                            if (player_rotation >= -0.4f && player_rotation < -0.3f)
                                                                                bullet_path[BPturn] = -6;
                                                                            else
                                                                                if (player_rotation >= -0.5f && player_rotation < -0.4f)
                                                                                    bullet_path[BPturn] = -8;
                                                                                else
                                                                                    if (player_rotation >= -0.6f && player_rotation < -0.5f)
                                                                                        bullet_path[BPturn] = -10;
                                                                                    else
                                                                                        if (player_rotation >= -0.7f && player_rotation < -0.6f)
                                                                                            bullet_path[BPturn] = -12;
                                                                                        else
                                                                                            if (player_rotation >= -0.8f && player_rotation < -0.7f)
                                                                                                bullet_path[BPturn] = -14;
                                                                                            else
                                                                                                if (player_rotation >= -0.9f && player_rotation < -0.8f)
                                                                                                    bullet_path[BPturn] = -16;
                                                                                                else
                                                                                                    if (player_rotation >= -0.99 && player_rotation < -0.9f)
                                                                                                        bullet_path[BPturn] = -18;
                                                                                                    else
                                                                                                        if (player_rotation < -0.99)
                                                                                                            bullet_path[BPturn] = -25;
                    }
                    break;
                case "machine":
                    {
                        // Machine steps are 3 near the centre, larger at the ends. Example:
                        // rotation -0.45 gives -12, climbing 12 for every 30 across, about 22
                        // degrees.
                        if (player_rotation > 0.99)
                            bullet_path[BPturn] = 50;
                        else
                            if (player_rotation <= 0.99 && player_rotation > 0.9f)
                                bullet_path[BPturn] = 36;
                            else
                                if (player_rotation <= 0.9f && player_rotation > 0.8f)
                                    bullet_path[BPturn] = 30;
                                else
                                    if (player_rotation <= 0.8f && player_rotation > 0.7f)
                                        bullet_path[BPturn] = 24;
                                    else
                                        if (player_rotation <= 0.7f && player_rotation > 0.6f)
                                            bullet_path[BPturn] = 18;
                                        else
                                            if (player_rotation <= 0.6f && player_rotation > 0.5f)
                                                bullet_path[BPturn] = 15;
                                            else
                                                if (player_rotation <= 0.5f && player_rotation > 0.4f)
                                                    bullet_path[BPturn] = 12;
                                                else
                                                    if (player_rotation <= 0.4f && player_rotation > 0.3f)
                                                        bullet_path[BPturn] = 9;
                                                    else
                                                        if (player_rotation <= 0.3f && player_rotation > 0.2f)
                                                            bullet_path[BPturn] = 6;
                                                        else
                                                            if (player_rotation <= 0.2f && player_rotation > 0.1f)
                                                                bullet_path[BPturn] = 3;
                                                            else
                                                                if (player_rotation <= 0.1f && player_rotation >= -0.1f)
                                                                    bullet_path[BPturn] = 0;
                                                                else
                                                                    if (player_rotation >= -0.2f && player_rotation < -0.1f)
                                                                        bullet_path[BPturn] = -3;
                                                                    else
                                                                        if (player_rotation >= -0.3f && player_rotation < -0.2f)
                                                                            bullet_path[BPturn] = -6;
                                                                        else
                                                                            if (player_rotation >= -0.4f && player_rotation < -0.3f)
                                                                                bullet_path[BPturn] = -9;
                                                                            else
                                                                                if (player_rotation >= -0.5f && player_rotation < -0.4f)
                                                                                    bullet_path[BPturn] = -12;
                                                                                else
                                                                                    if (player_rotation >= -0.6f && player_rotation < -0.5f)
                                                                                        bullet_path[BPturn] = -15;
                                                                                    else
                                                                                        if (player_rotation >= -0.7f && player_rotation < -0.6f)
                                                                                            bullet_path[BPturn] = -18;
                                                                                        else
                                                                                            if (player_rotation >= -0.8f && player_rotation < -0.7f)
                                                                                                bullet_path[BPturn] = -24;
                                                                                            else
                                                                                                if (player_rotation >= -0.9f && player_rotation < -0.8f)
                                                                                                    bullet_path[BPturn] = -30;
                                                                                                else
                                                                                                    if (player_rotation >= -0.99 && player_rotation < -0.9f)
                                                                                                        bullet_path[BPturn] = -36;
                                                                                                    else
                                                                                                        if (player_rotation < -0.99)
                                                                                                            bullet_path[BPturn] = -50;
                    }
                    break;

            }



        }
        public void Trajectory()
        {
            // 6 pixels per 0.1 band, ±60; ActivateFire uses it to put a shot near the tilted
            // pinwheel's tip.
            if (player_rotation > 0.99f)
                bullet_trajectory = 60;
            else
                if (player_rotation <= 0.99f && player_rotation > 0.9f)
                    bullet_trajectory = 54;
                else
                    if (player_rotation <= 0.9f && player_rotation > 0.8f)
                        bullet_trajectory = 48;
                    else
                        if (player_rotation <= 0.8f && player_rotation > 0.7f)
                            bullet_trajectory = 42;
                        else
                            if (player_rotation <= 0.7f && player_rotation > 0.6f)
                                bullet_trajectory = 36;
                            else
                                if (player_rotation <= 0.6f && player_rotation > 0.5f)
                                    bullet_trajectory = 30;
                                else
                                    if (player_rotation <= 0.5f && player_rotation > 0.4f)
                                        bullet_trajectory = 24;
                                    else
                                        if (player_rotation <= 0.4f && player_rotation > 0.3f)
                                            bullet_trajectory = 18;
                                        else
                                            if (player_rotation <= 0.3f && player_rotation > 0.2f)
                                                bullet_trajectory = 12;
                                            else
                                                if (player_rotation <= 0.2f && player_rotation > 0.1f)
                                                    bullet_trajectory = 6;
                                                else
                                                    if (player_rotation <= 0.1f && player_rotation >= -0.1f)
                                                        bullet_trajectory = 0;
                                                    else
                                                        if (player_rotation >= -0.2f && player_rotation < -0.1f)
                                                            bullet_trajectory = -6;
                                                        else
                                                            if (player_rotation >= -0.3f && player_rotation < -0.2f)
                                                                bullet_trajectory = -12;
                                                            else
                                                                if (player_rotation >= -0.4f && player_rotation < -0.3f)
                                                                    bullet_trajectory = -18;
                                                                else
                                                                    if (player_rotation >= -0.5f && player_rotation < -0.4f)
                                                                        bullet_trajectory = -24;
                                                                    else
                                                                        if (player_rotation >= -0.6f && player_rotation < -0.5f)
                                                                            bullet_trajectory = -30;
                                                                        else
                                                                            if (player_rotation >= -0.7f && player_rotation < -0.6f)
                                                                                bullet_trajectory = -36;
                                                                            else
                                                                                if (player_rotation >= -0.8f && player_rotation < -0.7f)
                                                                                    bullet_trajectory = -42;
                                                                                else
                                                                                    if (player_rotation >= -0.9f && player_rotation < -0.8f)
                                                                                        bullet_trajectory = -48;
                                                                                    else
                                                                                        if (player_rotation >= -0.99f && player_rotation < -0.9f)
                                                                                            bullet_trajectory = -54;
                                                                                        else
                                                                                            if (player_rotation < -0.99f)
                                                                                                bullet_trajectory = -60;
        }

        public void ChangeWeapon(string CWtype, string CWswitch)
        {
            int k;
            // Clockwise turns machine into flame, flame into flare, flare into machine;
            // counter-clockwise goes the other way.
            switch (CWtype)
            {
                case "machine":
                    {
                        if (CWswitch == "counter")
                        {
                            // The crank sound plays once per change.
                            if (crank_play == true)
                            {
                                crank_sound.Play();
                                crank_play = false;
                            }
                            // Turns 0.1 radians a frame until the limit, then switches; from 0 to
                            // 2.4 takes about 25 frames.
                            if (player_rotation > -2.4)
                                player_rotation -= 0.1f;
                            else
                            {
                                weapon_type = "flare";
                                player_rotation = 0f;
                                pinwheel_texture = Content.Load<Texture2D>("pinwheel3");
                                crank_play = true;
                                weapon_switch = "no";
                            }

                        }
                        if (CWswitch == "clock")
                        {
                            if (crank_play == true)
                            {
                                crank_sound.Play();
                                crank_play = false;
                            }
                            if (player_rotation < 2.4)
                                player_rotation += 0.1f;
                            else
                            {
                                weapon_type = "flame";
                                player_rotation = 0f;
                                pinwheel_texture = Content.Load<Texture2D>("pinwheel2");
                                crank_play = true;
                                weapon_switch = "no";
                            }
                        }

                    }
                    break;
                case "flame":
                    {
                        if (CWswitch == "counter")
                        {
                            if (crank_play == true)
                            {
                                crank_sound.Play();
                                crank_play = false;
                            }
                            if (player_rotation > -2.4)
                                player_rotation -= 0.1f;
                            else
                            {
                                weapon_type = "machine";
                                player_rotation = 0f;
                                pinwheel_texture = Content.Load<Texture2D>("pinwheel");
                                crank_play = true;
                                weapon_switch = "no";
                            }
                        }
                        if (CWswitch == "clock")
                        {
                            if (crank_play == true)
                            {
                                crank_sound.Play();
                                crank_play = false;
                            }
                            // Flame to flare, and flare to flame, stop at 1.9.
                            if (player_rotation < 1.9)
                                player_rotation += 0.1f;
                            else
                            {
                                weapon_type = "flare";
                                player_rotation = 0f;
                                pinwheel_texture = Content.Load<Texture2D>("pinwheel3");
                                crank_play = true;
                                weapon_switch = "no";
                            }
                        }

                    }
                    break;
                case "flare":
                    {
                        if (CWswitch == "counter")
                        {
                            if (crank_play == true)
                            {
                                crank_sound.Play();
                                crank_play = false;
                            }
                            if (player_rotation > -1.9)
                                player_rotation -= 0.1f;
                            else
                            {
                                weapon_type = "flame";
                                player_rotation = 0f;
                                pinwheel_texture = Content.Load<Texture2D>("pinwheel2");
                                crank_play = true;
                                weapon_switch = "no";
                            }

                        }
                        if (CWswitch == "clock")
                        {
                            if (crank_play == true)
                            {
                                crank_sound.Play();
                                crank_play = false;
                            }
                            if (player_rotation < 2.4)
                                player_rotation += 0.1f;
                            else
                            {
                                weapon_type = "machine";
                                player_rotation = 0f;
                                pinwheel_texture = Content.Load<Texture2D>("pinwheel");
                                crank_play = true;
                                weapon_switch = "no";
                            }
                        }

                    }
                    break;
            }
            // After a switch, every shot's aim is cleared, so live shots are re-aimed next frame
            // with the new weapon's table.
            if (weapon_switch == "no")
            {
                for (k = 0; k <= 19; k++)
                    bullet_path[k] = 999;
            }
        }

        public void SlowDownScrolling(int SDSversion)
        {
            // Coasting: one step down every 30 frames.
            if (SDSversion == 0)
            {
                if (x_scroll > 1)
                {
                    if (x_count > 1)
                        x_count--;
                    else
                    {
                        x_scroll--;
                        x_count = 30;
                    }
                }
            }
            // Decelerate: capped at 10, one step down every 10 frames.
            if (SDSversion == 1)
            {
                if (x_scroll > 1)
                {
                    if (x_count > 10)
                        x_count = 10;
                    if (x_count > 1)
                        x_count--;
                    else
                    {
                        x_scroll--;
                        x_count = 10;
                    }
                }
            }
            // Below 1: one step up every 5 frames.
            if (SDSversion == 2)
            {
                if (x_scroll < 1)
                {
                    if (x_count > 5)
                        x_count = 5;
                    if (x_count > 1)
                        x_count--;
                    else
                    {
                        x_scroll++;
                        x_count = 5;
                    }
                }
            }
        }
        public void EnemyReset(int ERenemy)
        {
            // Killed enemies get an explosion: small by default, large 224 by 320 for vehicles.
            if (enemy_health[ERenemy] <= 0)
            {

                explosion_sound = Content.Load<SoundEffect>("explosion_3");
                enemy_explode_check[ERenemy] = "a";
                enemy_explode_rectangle[ERenemy].X = Convert.ToInt16(enemy_vector[ERenemy].X);
                enemy_explode_rectangle[ERenemy].Y = Convert.ToInt16(enemy_vector[ERenemy].Y);
                enemy_explode_rectangle[ERenemy].Width = 128;
                enemy_explode_rectangle[ERenemy].Height = 128;
                if (enemy_type[ERenemy] == "blocker" || enemy_type[ERenemy] == "autogyro" || enemy_type[ERenemy] == "helicopter" || enemy_type[ERenemy] == "rotorcopter" || enemy_type[ERenemy] == "biplane" || enemy_type[ERenemy] == "biplane 2" || enemy_type[ERenemy] == "Gun Boat" || enemy_type[ERenemy] == "bomber")//100% ships/vehicles
                {
                    explosion_sound = Content.Load<SoundEffect>("explosion_2");
                    enemy_explode_check[ERenemy] = "b";
                    enemy_explode_rectangle[ERenemy].Width = 224;
                    enemy_explode_rectangle[ERenemy].Height = 320;

                }
                
            }
            // On every reset, killed or not, a 1 in 10 chance of a heart at the enemy's centre if
            // none is out.
            if (icon_heart_rectangle.X < -30)
            {
                Random heartrng = new Random();
                if (heartrng.Next(10) == 1)
                {
                    icon_heart_rectangle.X = Convert.ToInt16(enemy_vector[ERenemy].X) + enemy_texture[ERenemy].Width / 2;
                    icon_heart_rectangle.Y = Convert.ToInt16(enemy_vector[ERenemy].Y) + enemy_texture[ERenemy].Height / 2;
                }
            }
            // Parks the slot and clears its state.
            enemy_vector[ERenemy].X = 1301;//off to the side and it won't mess with attempts to hit "desired" enemies
            enemy_addition_vector[ERenemy].X = 1301;
            enemy_addition_vector2[ERenemy].X = 1301;
            enemy_follow[ERenemy] = 3000;
            enemy_active[ERenemy] = false;
            enemy_shoot[ERenemy] = "no";
            enemy_sound_timer[ERenemy] = 0;
            enemy_increaser[ERenemy] = 1;
        }
        public void ActivateFire()
        {
            // Starts one shot for the current weapon.
            switch (weapon_type)
            {
                case "flare":
                    {
                        // A flare fires only when none is in flight and the recharge is full.
                        if (bullet_path[20] == 999 && flare_timer == 200)
                        {
                            if (fire_sound_timer == 0)
                                flare_sound.Play();
                            // Stays 1 until fire is let go, so the hum plays once per press.
                            fire_sound_timer = 1;//because it plays no matter what
                            Trajectory();
                            // The flare starts near the pinwheel tip: X shifts left by the
                            // trajectory offset either way, Y by the offset.
                            if (player_rotation < 0)
                                flare_rectangle.X = Convert.ToInt16(pinwheel_vector.X + 87 + bullet_trajectory);
                            else
                                if (player_rotation > 0)
                                    flare_rectangle.X = Convert.ToInt16(pinwheel_vector.X + 87 - bullet_trajectory);
                                else
                                    flare_rectangle.X = Convert.ToInt16(pinwheel_vector.X + 87);
                            if (player_rotation < -0.1f)//I tried to make it visible and balance it. It's really weird for some reason.
                                flare_rectangle.Y = Convert.ToInt16(pinwheel_vector.Y) - 46 + bullet_trajectory;
                            else
                                flare_rectangle.Y = Convert.ToInt16(pinwheel_vector.Y) - 26 + bullet_trajectory;
                            // World height for the flare's flight.
                            flare_follow = Convert.ToInt16(flare_rectangle.Y - back_vector_3.Y);
                            flare_timer = 0;
                        }
                    }
                    break;
                case "flame":
                    // A flame fires when its slot is free; the sound repeats every 13 frames while
                    // firing.
                    if (flame_rectangle[flame_count].Y > 720)
                    {
                        if (fire_sound_timer == 0)
                            flamethrower_sound.Play();
                        fire_sound_timer++;
                        if (fire_sound_timer == 13)
                            fire_sound_timer = 0;
                        Trajectory();
                        if (player_rotation < 0)
                            flame_vector[flame_count].X = pinwheel_vector.X + 87 + bullet_trajectory;
                        else
                            if (player_rotation > 0)
                                flame_vector[flame_count].X = pinwheel_vector.X + 87 - bullet_trajectory;
                            else
                                flame_vector[flame_count].X = pinwheel_vector.X + 87;
                        // Example: rotation -0.45 gives offset -24, so X is pinwheel + 63 and Y is
                        // pinwheel - 30.
                        flame_vector[flame_count].Y = pinwheel_vector.Y - 6 + bullet_trajectory;
                        flame_rectangle[flame_count].X = Convert.ToInt16(flame_vector[flame_count].X);
                        flame_rectangle[flame_count].Y = Convert.ToInt16(flame_vector[flame_count].Y);
                        // Starts 1 pixel square and grows in PlayerShots.
                        flame_rectangle[flame_count].Width = 1;
                        flame_rectangle[flame_count].Height = 1;
                        flame_count++;
                        

                        if (flame_count > 19)
                            flame_count = 0;

                    }
                    break;
                case "machine":
                    // A bullet fires when its slot is free, at one per frame, with the sound every
                    // 20 frames.
                    if (bullet_vector[bullet_count].Y > 720)
                    {
                        if (fire_sound_timer == 0)
                            machinegun_sound.Play();
                        fire_sound_timer++;
                        if (fire_sound_timer == 20)
                            fire_sound_timer = 0;

                        Trajectory();
                        if (player_rotation < 0)
                            bullet_vector[bullet_count].X = pinwheel_vector.X + 87 + bullet_trajectory;
                        else
                            if (player_rotation > 0)
                                bullet_vector[bullet_count].X = pinwheel_vector.X + 87 - bullet_trajectory;
                            else
                                bullet_vector[bullet_count].X = pinwheel_vector.X + 87;
                        bullet_vector[bullet_count].Y = pinwheel_vector.Y - 6 + bullet_trajectory;
                        // Wraps from 19 to 0.
                        bullet_count++;
                        if (bullet_count > 19)
                            bullet_count = 0;
                    }
                    break;

            }


        }
    }
}
