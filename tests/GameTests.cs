/*
 * Checks the game's timed behaviour by loading the scene through Program.Load and advancing
 * Player.Step a counted number of frames. Each frame is 0.02 s unless a test changes
 * Time.deltaTime. Assertions read Player.screen for what the last frame drew, Player.heard for
 * sounds, and transforms and materials for movement and layering. Because frame counts set the
 * moment of each check, a change to a script's timing shifts the counts here.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the stand-in engine's state is shared, so the tests run one at a time.
public class GameTests {
	static void Run (int frames){
		for (var i = 0; i < frames; i++) {
			Player.Step();
		}
	}
	// Loads the scene as the start does, runs a frame, and presses Start in the next.
	static void Start (params string[] args){
		Program.Load(args);
		Run(1);
		// The click lands between the two frames, so the second frame's OnGUI presses Start.
		Program.ClickStart();
		Run(1);
	}
	static bool Shows (string what, string end){
		// The trailing space stops "image3" from matching longer names; an empty end accepts any
		// line with that name.
		return Player.screen.Any(line => line.StartsWith(what + " ") && line.EndsWith(end));
	}
	static string[] Heard (string source){
		return Player.heard.Where(sound => sound.StartsWith(source + ": ")).ToArray();
	}
	static Material Material (string name){
		return GameObject.Find(name).GetComponent<Renderer>().material;
	}

	[Fact]
	public void Backdrop_layers_take_their_queues_and_the_fog_drifts (){
		Program.Load(new string[0]);
		Run(10);
		// Queues are compared in the order of the names: back 1, star 0, fog 0, house 2, tree 3,
		// ground 4.
		Assert.Equal(new[] { 1, 0, 0, 2, 3, 4 }, new[] { "back", "star", "fog", "house", "tree", "ground" }.Select(layer => Material(layer).renderQueue));
		// Ten frames move the fog 0.006 along x, checked to five decimals.
		Assert.Equal(0.006, Material("fog").mainTextureOffset.x, 5);
	}

	[Fact]
	public void Signs_stand_every_25_from_125_each_with_its_own_text (){
		Program.Load(new string[0]);
		Run(2);
		var signs = Object.FindObjectsOfType<zombie_sign_s>().OrderBy(sign => sign.transform.position.x).ToArray();
		// 45 signs labelled 25, 50, up to 1125, the first standing at x 125.
		Assert.Equal(Enumerable.Range(1, 45).Select(i => (i * 25).ToString()), signs.Select(sign => sign.text_mesh.GetComponent<TextMesh>().text));
		Assert.Equal(new Vector3(125, -0.22f, 0), signs[0].transform.position);
		Assert.Equal(180, signs[0].transform.eulerAngles.y);
		Assert.Equal(6, signs[0].GetComponent<Renderer>().material.renderQueue);
		var text = signs[0].text_mesh.GetComponent<Renderer>().material;
		Assert.Equal(7, text.renderQueue);
		Assert.Equal(new Color(0.4f, 0.2f, 0.2f, 0.8f), text.GetColor("_Color"));
	}

	[Fact]
	public void Heads_stand_only_for_the_keys_that_hold_a_value (){
		// No head1 key is given, so only two heads stand; head numbers count from 1 while keys
		// count from 0, and the first head stands at x 250.
		Program.Load(new[] { "head0=250", "head2=420.6" });
		Run(1);
		var heads = Object.FindObjectsOfType<old_head_s>().OrderBy(head => head.transform.position.x).ToArray();
		Assert.Equal(new[] { "Head №: 1\n150 m", "Head №: 3\n321 m" }, heads.Select(head => head.text_mesh.GetComponent<TextMesh>().text));
		Assert.Equal(new Vector3(250, -0.5f, -0.17f), heads[0].transform.position);
	}

	[Fact]
	public void Countdown_shows_three_two_one_go_with_beeps_then_leaves (){
		Start("music=1");
		// Start already ran two frames, so image3 is fully shown after frame 27 and starts fading
		// and growing at frame 28.
		Run(25);
		Assert.True(Shows("image3", "alpha 1 scale 1"));
		Run(1);
		Assert.True(Shows("image3", "alpha 0.95 scale 1.01"));
		Run(74);
		Assert.True(Shows("image_go", "alpha 1 scale 1"));
		Assert.Equal(new[] { "start_text: beep", "start_text: beep", "start_text: beep", "start_text: sound2" }, Heard("start_text"));
		// start_text is still present after 141 frames in all and gone after 142.
		Run(39);
		Assert.NotNull(GameObject.Find("start_text"));
		Run(1);
		Assert.Null(GameObject.Find("start_text"));
	}

	[Theory]
	[InlineData("angle=3", "image_perfect")]
	[InlineData("angle=-30", "image_good")]
	[InlineData("angle=100", "image_bad")]
	public void Landing_is_rated_by_its_tilt_150_steps_after_start (string angle, string rating){
		Start(angle);
		// With Start's two frames, the rating is absent after 171 frames and fully shown after
		// 172; gg_s maps an Euler z of 330 back to -30, so the negative tilt is rated as given.
		Run(169);
		Assert.False(Shows(rating, "alpha 1 scale 1"));
		Run(1);
		Assert.True(Shows(rating, "alpha 1 scale 1"));
	}

	[Fact]
	public void Music_plays_a_random_track_whenever_none_plays (){
		Program.Load(new[] { "music=1" });
		// 400 frames at 0.02 s are 8 s; played back to back, 4 s tracks fit twice and 2 s tracks
		// four times, hence the range.
		Run(400);
		var tracks = Heard("music");
		Assert.InRange(tracks.Length, 2, 4);
		Assert.All(tracks, track => Assert.Matches("^music: mus[123]$", track));
	}

	[Fact]
	public void Cutter_sounds_on_start (){
		Program.Load(new[] { "music=1" });
		Run(1);
		Assert.Equal(new[] { "cutter: cut" }, Heard("cutter"));
	}

	[Fact]
	public void Without_the_music_pref_nothing_sounds (){
		Start();
		Run(100);
		Assert.True(Shows("image_go", "alpha 1 scale 1"));
		// Only the pref is missing here, so even the countdown's beeps stay silent.
		Assert.Empty(Player.heard);
	}

	[Fact]
	public void Fps_counter_shows_the_mean_rate_every_half_second (){
		Program.Load(new string[0]);
		Run(1);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.True(Shows("fps:50", ""));
		// Frames now last 0.04 s; the shown 50 holds for 12 of them and drops to 25, which is
		// 1/0.04, on the 13th.
		Time.deltaTime = 0.04f;
		Run(12);
		Assert.True(Shows("fps:50", ""));
		Run(1);
		Assert.True(Shows("fps:25", ""));
	}

	[Fact]
	public void Targets_fly_about_the_camera_and_leave_in_their_time (){
		Program.Load(new string[0]);
		// Ghost is gone after 300 frames, skelet after 500 and witch after 600, that is 6, 10 and
		// 12 s; each is still present one frame earlier.
		Run(199);
		var ghost = GameObject.Find("ghost").transform.position;
		var witch = GameObject.Find("witch").transform.position;
		Assert.Equal(1, ghost.x, 3);
		Assert.Equal(1, ghost.y, 3);
		Assert.Equal(1, witch.y, 3);
		Assert.True(GameObject.Find("skelet").transform.position.y >= 0.6f);
		Run(100);
		Assert.NotNull(GameObject.Find("ghost"));
		Run(1);
		Assert.Null(GameObject.Find("ghost"));
		Run(199);
		Assert.NotNull(GameObject.Find("skelet"));
		Run(1);
		Assert.Null(GameObject.Find("skelet"));
		Run(99);
		Assert.NotNull(GameObject.Find("witch"));
		Run(1);
		Assert.Null(GameObject.Find("witch"));
	}

	[Fact]
	public void A_tapped_target_flies_up_spins_and_falls_away (){
		Program.Load(new string[0]);
		Run(1);
		var witch = GameObject.Find("witch").transform;
		var y = witch.position.y;
		Program.Tap("witch");
		Run(1);
		// One frame after the tap the witch is 0.47 higher and turned 20 degrees.
		Assert.Equal(y + 0.47, witch.position.y, 4);
		Assert.Equal(20, witch.eulerAngles.z);
		Run(50);
		Assert.Null(GameObject.Find("witch"));
	}

	[Fact]
	public void A_won_tap_drops_a_drifting_brain_and_adds_it_to_the_count (){
		Program.Load(new string[0]);
		Run(1);
		// Seeding makes the drop chance repeatable; with seed 0 the ghost drops a brain.
		Random.InitState(0);
		Program.Tap("ghost");
		var bonus = GameObject.Find("brain_bonus(Clone)").transform;
		var x = bonus.position.x;
		Run(59);
		Assert.True(Shows("brains:1", ""));
		// 59 frames move the brain 29.5 along x, 0.5 a frame, and it is gone on the 60th.
		Assert.Equal(x + 29.5, bonus.position.x, 3);
		Run(1);
		Assert.Null(GameObject.Find("brain_bonus(Clone)"));
	}

	[Fact]
	public void A_second_tap_or_a_lost_chance_adds_no_brain (){
		Program.Load(new string[0]);
		Run(1);
		Random.InitState(0);
		Program.Tap("ghost");
		// Reseeding to 0 repeats the winning roll, so the second ghost tap adds nothing for
		// another reason than chance; seed 1 on skelet drops nothing.
		Random.InitState(0);
		Program.Tap("ghost");
		Random.InitState(1);
		Program.Tap("skelet");
		Run(1);
		Assert.True(Shows("brains:1", ""));
		Assert.Single(Object.FindObjectsOfType<brain_bonus_s>());
	}

	[Fact]
	public void Dust_scatters_rises_spins_and_fades_away (){
		Program.Load(new string[0]);
		// After six frames the dust is within 0.25 of x 3, turned 60 or 300 degrees, at alpha 0.8;
		// one more frame takes 0.1 off.
		Run(6);
		var dust = GameObject.Find("dust").transform;
		var y = dust.position.y;
		Assert.InRange(dust.position.x, 2.75, 3.25);
		Assert.Contains(dust.eulerAngles.z, new[] { 60f, 300f });
		Assert.Equal(0.8, Material("dust").GetColor("_Color").a, 5);
		Run(1);
		var rise = dust.position.y - y;
		Assert.InRange(rise, 0, 0.2);
		// y equal to -1 plus seven times the last rise means it rose by that same amount in each
		// of its seven frames.
		Assert.Equal(-1 + 7 * rise, dust.position.y, 4);
		Assert.Equal(0.7, Material("dust").GetColor("_Color").a, 5);
		Run(13);
		Assert.NotNull(GameObject.Find("dust"));
		// Present after 20 frames, gone after 21.
		Run(1);
		Assert.Null(GameObject.Find("dust"));
	}

	[Fact]
	public void Divider_turns_by_its_speed_each_step (){
		Program.Load(new string[0]);
		Run(10);
		// Speed 2 over 10 frames gives 20 degrees about y.
		Assert.Equal(20, GameObject.Find("divider").transform.eulerAngles.y, 4);
	}

	[Fact]
	public void Connect_signs_in_and_logs_the_answer (){
		Program.Load(new string[0]);
		Run(1);
		var log = new StringWriter();
		// Console output is redirected so the logged answer can be searched.
		System.Console.SetOut(log);
		Program.ClickConnect();
		Run(1);
		Assert.Contains("Player Connected Event received", log.ToString());
	}
}
