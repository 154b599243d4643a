/*
 * Drives the example's scenes through Host as a player would, feeding the console's text lines and
 * reading the printed state back. Play loads a scene with input cleared, turns rune traces into
 * input lines and picks one object's values out of a state, while Jobs and Rules each set up a
 * situation and check the numbers the game prints. Frame counts are read against the clock's fixed
 * 0.02 s a frame, so 50 frames make one second.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene, clock and input are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the example's own scenes with its own input lines and reads what it prints.</summary>
static class Play
{
	public static void Scene (int index)
	{
		// Held axes and the button live in Input across tests, so they are cleared before the
		// scene is rebuilt; the clock and the frame count are not reset.
		Input.axes.Clear ();
		Input.buttons.Clear ();
		Host.Load (index);
	}

	/// <summary>Feeds one input line and returns the last state that it printed.</summary>
	public static string Feed (string line)
	{
		// Each call gets its own writer so only this line's output is searched; a line with no
		// frame count prints nothing, and LastIndexOf's -1 then makes Substring throw.
		StringWriter output = new StringWriter ();
		Host.Feed (line, output);
		string text = output.ToString ();
		return text.Substring (text.LastIndexOf ("frame "));
	}

	/// <summary>A key of the named object's line, x and y for its position; null when not shown.</summary>
	public static string Get (string state, string name, string key)
	{
		// An object has a line only while active in the hierarchy, so a hidden panel or a removed
		// monster gives null; matching the name plus a space keeps "walker" from matching
		// "walker_feet".
		string line = state.Split ('\n').FirstOrDefault (l => l.StartsWith (name + " "));
		if (line == null) {
			return null;
		}
		// Host.State writes x and y as the first two words after the name.
		string[] words = line.Substring (name.Length + 1).Split (' ');
		if (key == "x" || key == "y") {
			return words[key == "x" ? 0 : 1];
		}
		// Only the exact key followed by = matches, so "anim" finds anim=paused but not
		// anim.state; a key State leaves out, such as scale at 1 or a running Animator, gives
		// null.
		return words.Where (w => w.StartsWith (key + "=")).Select (w => w.Substring (key.Length + 1)).FirstOrDefault ();
	}

	public static float Number (string state, string name, string key)
	{
		// Throws when the key is missing, since Get then returns null.
		return float.Parse (Get (state, name, key), CultureInfo.InvariantCulture);
	}

	/// <summary>Touches a rune's points in the given order, a frame each, then lets go for a frame.</summary>
	public static string Trace (int y, params int[] points)
	{
		// Point p of a panel sits at x = 100 * p on the row Host.Panel gives it (thunder 400, fire
		// 300, ice 200), so Trace (300, 1, 2) yields "button=1 mouse=100,300 1 mouse=200,300 1
		// button=0 1".
		return "button=1 " + string.Join (" ", points.Select (p => $"mouse={100 * p},{y} 1")) + " button=0 1";
	}

	/// <summary>Traces a rune a point a frame, and lists the panel's animation state after each.</summary>
	public static string States (string panel, int y, int count)
	{
		// Holds the spell key for one frame to open the panel, lets it go and presses the button
		// before the first point.
		Feed (panel + "=1 1 " + panel + "=0 button=1");
		string[] seen = Enumerable.Range (1, count).Select (p => Get (Feed ($"mouse={100 * p},{y} 1"), panel, "anim.state")).ToArray ();
		// The release frame adds the last entry, so a panel of n points lists n + 1 states.
		return string.Join (",", seen) + "," + Get (Feed ("button=0 1"), panel, "anim.state");
	}

	public static void Put (string name, float x, float y)
	{
		// The new spot counts from the next frame's overlap check, since it is set between frames.
		GameObject.Find (name).transform.position = new Vector3 (x, y, 0);
	}
}

public class Jobs
{
	[Fact]
	public void Intro_plays_with_its_sound_then_loads_the_level_when_over_or_clicked ()
	{
		Play.Scene (0);
		// 140 frames make 2.8 s, inside the 3 s movie, so it still plays with its sound; 20 more
		// reach 3.2 s, by which time the level is expected.
		string state = Play.Feed ("140");
		Assert.StartsWith ("frame", state);
		Assert.Contains (" scene 0\n", state);
		Assert.Equal ("True", Play.Get (state, "intro", "playing"));
		Assert.Equal ("intro_sound", Play.Get (state, "intro", "sound"));
		Assert.Contains (" scene 1\n", Play.Feed ("20"));

		Play.Scene (0);
		// A click after 5 frames loads the level before the movie ends.
		Assert.Contains (" scene 1\n", Play.Feed ("5 button=1 1"));
	}

	[Fact]
	public void Rachel_walks_both_ways_facing_her_way_and_rises_only_off_the_ground ()
	{
		Play.Scene (1);
		// 10 frames at speed 5 and 0.02 s cover 1 unit; facing left shows as scale -1 and
		// anim.speed -5.
		string state = Play.Feed ("Horizontal=-1 10");
		Assert.Equal ("-1", Play.Get (state, "Rachel", "x"));
		Assert.Equal ("-1", Play.Get (state, "Rachel", "scale"));
		Assert.Equal ("-5", Play.Get (state, "Rachel", "anim.speed"));
		Assert.Equal ("True", Play.Get (state, "Rachel", "anim.isGrounded"));
		state = Play.Feed ("Horizontal=0 5");
		Assert.Equal ("-1", Play.Get (state, "Rachel", "scale"));
		Assert.Equal ("0", Play.Get (state, "Rachel", "anim.speed"));
		// 10 frames right bring her back to 0, facing right again, so State leaves the scale of 1
		// out.
		state = Play.Feed ("Horizontal=1 10");
		Assert.Equal ("0", Play.Get (state, "Rachel", "x"));
		Assert.Null (Play.Get (state, "Rachel", "scale"));

		// Three runs of 5 frames with Vertical held record her height after each.
		float[] heights = Enumerable.Range (0, 3).Select (i => Play.Number (Play.Feed ("Horizontal=0 Vertical=1 5"), "Rachel", "y")).ToArray ();
		Assert.True (heights[0] > 0);
		Assert.Equal ("False", Play.Get (Play.Feed ("1"), "Rachel", "anim.isGrounded"));
		// Off the ground the push stops, so she rises as fast in the third five frames as in the second.
		Assert.Equal (heights[1] - heights[0], heights[2] - heights[1], 0.02);
	}

	[Fact]
	public void Camera_follows_her_within_its_box_and_the_layers_trail_it ()
	{
		Play.Scene (1);
		// 20 frames right put her at 2, inside the camera's horizon of 3, so it stays at 0.
		Assert.Equal ("0", Play.Get (Play.Feed ("Horizontal=1 20"), "Main Camera", "x"));
		// After 80 moving frames she is at 8 and the camera trails at 8 - 3 = 5; the layers sit at
		// 0.9, 0.8 and 0.5 of the camera's x.
		string state = Play.Feed ("60 Horizontal=0 1");
		Assert.Equal ("8", Play.Get (state, "Rachel", "x"));
		Assert.Equal ("5", Play.Get (state, "Main Camera", "x"));
		Assert.Equal ("4.5", Play.Get (state, "far", "x"));
		Assert.Equal ("4", Play.Get (state, "mid", "x"));
		Assert.Equal ("2.5", Play.Get (state, "near", "x"));
	}

	[Fact]
	public void Rune_panels_start_hidden_and_a_spell_key_opens_its_own_alone ()
	{
		Play.Scene (1);
		// Panels start inactive, so they print no line.
		string state = Play.Feed ("1");
		Assert.Null (Play.Get (state, "thunder", "x"));
		Assert.Null (Play.Get (state, "fire", "x"));
		Assert.Null (Play.Get (state, "ice", "x"));
		// The fire key opens fire with all eight points clear and sets Rachel's attacked; thunder
		// and ice pressed while it is open leave their panels hidden.
		state = Play.Feed ("fire=1 1 fire=0 thunder=1 ice=1 1");
		Assert.Equal ("00000000", Play.Get (state, "fire", "point"));
		Assert.Equal ("True", Play.Get (state, "Rachel", "anim.attacked"));
		Assert.Null (Play.Get (state, "thunder", "x"));
		Assert.Null (Play.Get (state, "ice", "x"));
	}

	[Fact]
	public void Brush_follows_the_mouse_and_touches_points_only_while_held ()
	{
		Play.Scene (1);
		// The brush goes to the mouse's pixel spot even with the button up but touches nothing
		// then; holding the button one more frame marks point 1.
		string state = Play.Feed ("thunder=1 1 thunder=0 mouse=100,400 1");
		Assert.Equal ("100", Play.Get (state, "brush", "x"));
		Assert.Equal ("400", Play.Get (state, "brush", "y"));
		Assert.Equal ("000000", Play.Get (state, "thunder", "point"));
		Assert.Equal ("100000", Play.Get (Play.Feed ("button=1 1"), "thunder", "point"));
	}

	[Fact]
	public void Thunder_rune_steps_its_state_then_strikes_ahead_and_hurts_a_monster ()
	{
		Play.Scene (1);
		// The states run a point behind the touches: point 1 still shows 0 and the final 5,
		// thunder's completed 0.5 s clip, only appears on the release frame.
		Assert.Equal ("0,0,1,2,3,4,5", Play.States ("thunder", 400, 6));
		// The clip's end casts the strike at 12, 1.5 and closes the panel, and Rachel's attacked
		// flag is clear again.
		string state = Play.Feed ("24");
		Assert.Equal ("12", Play.Get (state, "thunder_attack(Clone)", "x"));
		Assert.Equal ("1.5", Play.Get (state, "thunder_attack(Clone)", "y"));
		Assert.Null (Play.Get (state, "thunder", "x"));
		Assert.Equal ("False", Play.Get (state, "Rachel", "attacked"));
		// Putting the walker inside the strike takes half a point off its 3.
		Play.Put ("walker", 12, 0);
		Assert.Equal ("2.5", Play.Get (Play.Feed ("1"), "walker", "hp"));
		// 25 more frames end the strike's own 0.5 s clip, which removes it.
		Assert.Null (Play.Get (Play.Feed ("25"), "thunder_attack(Clone)", "x"));
	}

	[Fact]
	public void Fire_rune_sends_a_projectile_her_way_that_hurts_the_monster_it_hits ()
	{
		Play.Scene (1);
		// One frame left turns her to face left; the projectile then moves 0.2 a frame, so 5 more
		// frames take it from -2.1 to -3.1.
		string state = Play.Feed ("Horizontal=-1 1 Horizontal=0 fire=1 1 fire=0 " + Play.Trace (300, 1, 2, 3, 4, 5, 6, 7, 8) + " 24");
		Assert.Equal ("-2.1", Play.Get (state, "fire_attack(Clone)", "x"));
		Assert.Equal ("-3.1", Play.Get (Play.Feed ("5"), "fire_attack(Clone)", "x"));
		// Moved into its path, the flyer loses 3 of its 5 points and the projectile is gone.
		Play.Put ("flyer", -6, 0);
		state = Play.Feed ("10");
		Assert.Equal ("2", Play.Get (state, "flyer", "hp"));
		Assert.Null (Play.Get (state, "fire_attack(Clone)", "x"));
	}

	[Fact]
	public void Ice_rune_freezes_the_monster_it_touches_for_three_seconds ()
	{
		Play.Scene (1);
		// The ice effect appears at 0, 2; monsters put on it freeze, which State shows as
		// anim=paused.
		string state = Play.Feed ("ice=1 1 ice=0 " + Play.Trace (200, 1, 2, 3, 4, 5, 6, 7, 8) + " 24");
		Assert.Equal ("0", Play.Get (state, "ice_attack(Clone)", "x"));
		Assert.Equal ("2", Play.Get (state, "ice_attack(Clone)", "y"));
		Play.Put ("flyer", 1, 2);
		Play.Put ("walker", -1, 2);
		state = Play.Feed ("1");
		Assert.Equal ("paused", Play.Get (state, "flyer", "anim"));
		Assert.Equal ("paused", Play.Get (state, "walker", "anim"));
		// 140 frames are 2.8 s, still inside the three seconds; 20 more pass them and the Animator
		// runs again.
		string frozen = Play.Feed ("140");
		Assert.Equal ("paused", Play.Get (frozen, "flyer", "anim"));
		// A frozen monster stands still.
		Assert.Equal (Play.Get (state, "flyer", "x"), Play.Get (frozen, "flyer", "x"));
		Assert.Equal (Play.Get (state, "walker", "x"), Play.Get (frozen, "walker", "x"));
		Assert.Null (Play.Get (Play.Feed ("20"), "flyer", "anim"));
	}

	[Fact]
	public void A_point_touched_out_of_order_fails_the_rune_and_frees_her_to_cast_again ()
	{
		Play.Scene (1);
		// Touching point 3 after point 1 sets fail and moves to state 6, thunder's failed clip,
		// which 24 frames later closes the panel without a strike.
		string state = Play.Feed ("thunder=1 1 thunder=0 " + Play.Trace (400, 1, 3));
		Assert.Equal ("True", Play.Get (state, "thunder", "fail"));
		Assert.Equal ("6", Play.Get (state, "thunder", "anim.state"));
		state = Play.Feed ("24");
		Assert.Null (Play.Get (state, "thunder", "x"));
		Assert.Null (Play.Get (state, "thunder_attack(Clone)", "x"));
		state = Play.Feed ("thunder=1 1");
		Assert.Equal ("000000", Play.Get (state, "thunder", "point"));
		Assert.Equal ("False", Play.Get (state, "thunder", "fail"));
	}

	[Fact]
	public void The_walker_chases_her_along_x_and_the_flyer_heads_straight_at_her ()
	{
		Play.Scene (1);
		// In 10 frames both monsters cover 0.36 units: the walker along x only, the flyer from
		// (-6, 3) toward her at the origin, split 0.32 and 0.16 in the 2 : 1 ratio of that offset.
		string state = Play.Feed ("10");
		Assert.Equal ("5.64", Play.Get (state, "walker", "x"));
		Assert.Equal ("0", Play.Get (state, "walker", "y"));
		Assert.Null (Play.Get (state, "walker", "scale"));
		Assert.Equal ("-5.68", Play.Get (state, "flyer", "x"));
		Assert.Equal ("2.84", Play.Get (state, "flyer", "y"));
		Assert.Equal ("-1", Play.Get (state, "flyer", "scale"));
		// 80 frames right take her to 8, past the walker, which turns to scale -1 and then moves
		// right.
		state = Play.Feed ("Horizontal=1 80 Horizontal=0 1");
		float x = Play.Number (state, "walker", "x");
		Assert.Equal ("-1", Play.Get (state, "walker", "scale"));
		Assert.True (Play.Number (Play.Feed ("10"), "walker", "x") > x);
	}

	[Fact]
	public void A_monster_at_no_health_is_removed_and_leaves_the_count ()
	{
		Play.Scene (1);
		// A fire hit takes 3 points, as the flyer test shows, so the walker's 3 are gone; Destroy
		// takes its feet child along and the count drops from 2 to 1.
		string state = Play.Feed ("fire=1 1 fire=0 " + Play.Trace (300, 1, 2, 3, 4, 5, 6, 7, 8) + " 40");
		Assert.Null (Play.Get (state, "walker", "x"));
		Assert.Null (Play.Get (state, "walker_feet", "x"));
		Assert.Equal ("1", Play.Get (state, "LevelManager", "count"));
	}

	[Fact]
	public void A_monster_touch_costs_her_a_point_and_she_goes_back_to_the_intro_at_none ()
	{
		Play.Scene (1);
		// Each touch at 0.5 costs one point, and 50 frames away let a full second pass before the
		// next.
		for (int hit = 2; hit >= 1; hit--) {
			Play.Put ("walker", 0.5f, 0);
			Assert.Equal (hit.ToString (), Play.Get (Play.Feed ("1"), "Rachel", "hp"));
			Play.Put ("walker", 10, 0);
			Play.Feed ("50");
		}
		// The third touch leaves her none and loads the intro.
		Play.Put ("walker", 0.5f, 0);
		Assert.Contains (" scene 0\n", Play.Feed ("2"));
	}
}

public class Rules
{
	[Fact]
	public void A_point_touched_by_anything_but_the_brush_fails_its_rune ()
	{
		Play.Scene (1);
		Play.Feed ("thunder=1 1 thunder=0");
		// The walker's box at 200, 400 overlaps thunder's point 2.
		Play.Put ("walker", 200, 400);
		Assert.Equal ("True", Play.Get (Play.Feed ("1"), "thunder", "fail"));
	}

	[Fact]
	public void Thunder_wins_when_keys_come_together_and_a_held_key_waits_for_Killself ()
	{
		Play.Scene (1);
		// With all three keys pressed at once thunder opens; the trace starting at point 2 fails
		// it and 24 frames close it, and fire, its key still held, opens a frame later with its
		// points clear.
		string state = Play.Feed ("thunder=1 fire=1 ice=1 1 thunder=0 ice=0 " + Play.Trace (400, 2) + " 24");
		Assert.Null (Play.Get (state, "thunder", "x"));
		Assert.Null (Play.Get (state, "fire", "x"));
		Assert.Equal ("00000000", Play.Get (Play.Feed ("1"), "fire", "point"));
	}

	[Fact]
	public void A_second_touch_within_a_second_of_a_hit_costs_nothing ()
	{
		Play.Scene (1);
		// The first touch costs a point; a touch two frames later costs nothing.
		Play.Put ("walker", 0.5f, 0);
		Assert.Equal ("2", Play.Get (Play.Feed ("1"), "Rachel", "hp"));
		Play.Put ("walker", 10, 0);
		Play.Feed ("1");
		Play.Put ("walker", 0.5f, 0);
		Assert.Equal ("2", Play.Get (Play.Feed ("1"), "Rachel", "hp"));
	}

	[Fact]
	public void The_fire_state_steps_only_at_points_2_3_5_7_and_8 ()
	{
		Play.Scene (1);
		// Fire's eight points step its state at points 2, 3, 5, 7 and 8 up to its completed state
		// 5, each read a point late as in the thunder test.
		Assert.Equal ("0,0,1,2,2,3,3,4,5", Play.States ("fire", 300, 8));
	}
}
