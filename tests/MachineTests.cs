/*
 * Checks the play scene's machine: throwing, the holes and slots, score and save, the HUD,
 * fireworks, game over, camera, ball, cheat walls, cleaners, sound and exit. Each test starts play
 * through NewGame, or through Begin with saved preferences and a click, and then drives frames
 * with typed commands. The expected values come from the starting layout that the title tests
 * confirm: a score of 50, 45 silver medals and 1 gold medal. Several asserts pack more than one
 * value into one array, so a single failure reports them all.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MachineTests : GameTest
{
    [Fact]
    public void Fire1_throws_a_medal_for_one_from_the_score()
    {
        NewGame();
        Do("press Fire1");
        // One throw turns 50 into 49, records 1 throw, and adds a 46th silver medal to the 45 the
        // game starts with.
        Assert.Equal(new[] { 49, 1, 50, 46 }, new[] { Score.score, Text_Source.throw_num, Text_Source.remain_s, Count("Medal S Prefab(Clone)") });
        Assert.True(GameObject.Find("Spawner").audio.isPlaying);

        // Holding Shift with Fire1 for a second repeats the throw, and the total, including the
        // first throw, is expected to be 10 or 11.
        Do("hold 1 Shift Fire1");
        Assert.InRange(Text_Source.throw_num, 10, 11);
    }

    [Fact]
    public void No_throw_at_0_unless_endless_mode_which_costs_more()
    {
        NewGame();
        Score.score = 0;
        Do("press Fire1");
        Assert.Equal(0, Text_Source.throw_num);

        // "press i f" turns endless mode on, which allows a throw at a score of 0 and takes the
        // score to -11.
        Do("press i f", "press Fire1");
        Assert.Equal(1, Text_Source.throw_num);
        Assert.Equal(-11, Score.score);

        Score.score = 100;
        Do("press Fire1");
        // With the score at 100, the expected value is (int)(99 * 0.99f) - 10, which is (int)98.01
        // - 10 = 88.
        Assert.Equal((int)(99 * 0.99f) - 10, Score.score);
    }

    [Fact]
    public void Throws_count_down_to_the_next_item_and_through_a_throw_counted_effect()
    {
        NewGame();
        int remain = Item_Main.emerge_remain;
        Do("press Fire1");
        Assert.Equal(remain - 1, Item_Main.emerge_remain);

        // While a throw-counted effect runs, the throw lowers the effect count from 5 to 4 instead
        // of the item countdown, which stays where the first throw left it.
        Item_Remain.count = 5;
        Item_Remain.fire_speed = 1;
        Do("press Fire1");
        Assert.Equal(4, Item_Remain.count);
        Assert.Equal(remain - 1, Item_Main.emerge_remain);
    }

    [Fact]
    public void Continue_lays_the_saved_medals_at_random_under_machine_gravity()
    {
        Begin(("Max_Score", 400), ("m_rs", 30), ("m_rg", 10), ("m_rp", 5));
        Do("click Continue", "wait 0.1");

        // The play scene sets its own gravity of -32.7, stronger than the -9.81 the title scene
        // keeps.
        Assert.Equal(-32.7f, Physics.gravity.y);
        Assert.All(GameObject.FindGameObjectsWithTag("Medal G"), g => Assert.InRange(g.transform.position.z, 0.5f, 3f));
        Assert.All(GameObject.FindGameObjectsWithTag("Medal P"), g => Assert.InRange(g.transform.position.x, -1.3f, 1.3f));
        // More than 20 distinct x positions among the silver medals show that they are laid out at
        // random and not stacked in a grid.
        Assert.True(GameObject.FindGameObjectsWithTag("Medal S").Select(g => g.transform.position.x).Distinct().Count() > 20);
    }

    [Fact]
    public void Front_hole_scores_each_kind_and_side_outs_only_remove()
    {
        NewGame();
        Do("enter S \"Front Hole\"", "enter G \"Front Hole\"", "enter P \"Front Hole\"", "enter R \"Front Hole\"");
        // The expected value is the starting 50 plus 1, 5, 25 and 125 for silver, gold, P and R,
        // which is 206.
        Assert.Equal(50 + 1 + 5 + 25 + 125, Score.score);
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Text_Source.get_s, Text_Source.get_g, Text_Source.get_p, Text_Source.get_r });
        Assert.Equal(new[] { 48, 0 }, new[] { Text_Source.remain_s, Text_Source.remain_g });
        Assert.Equal(44, Count("Medal S Prefab(Clone)"));
        Assert.Equal(1, Count("Sound Rainbow(Clone)"));

        Do("enter S \"Side Out L\"");
        // A side out removes a medal (43 left, remain_s 47) but adds nothing to the 206.
        Assert.Equal(new[] { 206, 47, 43 }, new[] { Score.score, Text_Source.remain_s, Count("Medal S Prefab(Clone)") });

        // With Remover2 off, the front hole neither scores nor removes the medal.
        Remover2.enabled_flag = 0;
        Do("enter S \"Front Hole\"");
        Assert.Equal(new[] { 206, 43 }, new[] { Score.score, Count("Medal S Prefab(Clone)") });
    }

    [Fact]
    public void Bonus_slot_scores_and_pays_out_rows_led_by_gold_or_white()
    {
        NewGame();
        // A silver medal in a bonus slot adds 1 point, pays out 1 gold and 9 silver, and raises
        // the gold clones from 1 to 2.
        Do("enter S \"Bonus Slot L\"");
        Assert.Equal(51, Score.score);
        Assert.Equal(new[] { 1, 9 }, new[] { Text_Source.bonus_g, Text_Source.bonus_s });
        Assert.Equal(2, Count("Medal G Prefab(Clone)"));

        Do("enter G \"Bonus Slot R\"");
        // Gold in the other slot adds 5, from 51 to 56, and its row pays 1 P, 1 gold and 9 more
        // silver (18 in all).
        Assert.Equal(56, Score.score);
        Assert.Equal(new[] { 1, 1, 18 }, new[] { Text_Source.bonus_p, Text_Source.bonus_g, Text_Source.bonus_s });

        // With Super_Spawner off, the slot gives no points.
        Super_Spawner.enabled_flag = 0;
        Do("enter S \"Bonus Slot L\"");
        Assert.Equal(56, Score.score);
        Super_Spawner.enabled_flag = 1;
        Super_Spawner.bonus_rate = 3;
        Do("enter S \"Bonus Slot L\"", "wait 4");
        // After the later slot entry at bonus rate 3, the bonus totals across all kinds are
        // expected to reach 90.
        Assert.Equal(10 + 50 + 30, Text_Source.bonus_s + Text_Source.bonus_g + Text_Source.bonus_p);
    }

    [Fact]
    public void Score_turns_red_at_0_and_a_new_best_saves_the_continue_point()
    {
        NewGame();
        Do("press Fire1");
        Score.score = 0;
        Do("wait 0.1");
        Assert.Equal(new[] { "0", Color.red.ToString() }, new[] { Text("Score").text, Text("Score").material.color.ToString() });
        // Falling to 0 keeps the saved best at the starting 50.
        Assert.Equal(50, PlayerPrefs.GetInt("Max_Score"));

        Text_Source.remain_r = 1; Text_Source.get_r = 2; Text_Source.bonus_r = 3;
        Score.score = 120;
        Do("wait 0.1");
        // A score above the best saves it together with the continue data: throw count 1 and 50
        // remaining silver.
        Assert.Equal(new[] { 120, 1, 50 }, new[] { PlayerPrefs.GetInt("Max_Score"), PlayerPrefs.GetInt("m_throw_num"), PlayerPrefs.GetInt("m_rs") });
        // The three R counters are saved under their own keys, in the same order as they are set
        // on the line above.
        Assert.Equal(new[] { 1, 2, 3 }, new[] { "m_rr", "m_gr", "m_br" }.Select(PlayerPrefs.GetInt));
        Assert.Equal(Color.black, Text("Score").material.color);
    }

    [Fact]
    public void HUD_shows_the_clock_counters_and_target_and_recounts_the_field_each_minute()
    {
        NewGame();
        // Setting remain_s to 5 is overwritten by the per-minute recount, which is why the left
        // panel shows the field's 46 silver medals.
        Text_Source.remain_s = 5;
        Do("press Fire1", "enter G \"Front Hole\"", "wait 61");
        Assert.Equal("00:01:01", Text_Source.clock);
        Assert.Equal("残存数\n銀 46\n金 0\n白 0\n\n獲得数\n銀 0\n金 1\n白 0\n\n賞与数\n銀 0\n金 0\n白 0", Text("Text_Left").text);
        Assert.StartsWith("投入数\n1\n\n経過時間\n00:01:01\n\n目標達成時間", Text("Text_Right").text);
        Assert.EndsWith("次目標\n100", Text("Text_Right").text);
    }

    [Fact]
    public void Each_100_medals_raise_progress_and_send_up_fireworks_that_pay_out()
    {
        NewGame();
        Do("wait 2");
        Score.score = 100;
        Do("wait 0.1");
        // Reaching 100 raises progress to 1, records the 2-second clear time, moves the target to
        // 200, launches one firework and pays out 10 medals.
        Assert.Equal(1, Fireworks.progress);
        Assert.Equal("00:00:02", Text_Source.target_clear_time);
        Assert.Equal(200, Text_Source.target_score);
        Assert.Equal(1, Host.objects.Count(g => g.name.StartsWith("Firework ")));
        Assert.Equal(10, Text_Source.bonus_s + Text_Source.bonus_g);

        Score.score = 300;
        Do("wait 4");
        Assert.Equal(3, Fireworks.progress);
        Assert.Equal(400, Text_Source.target_score);
        // Jumping to 300 goes through levels 2 and 3, and level n pays 10n medals, so the total is
        // 10 + 20 + 30 = 60.
        Assert.Equal(10 * (1 + 2 + 3), Text_Source.bonus_s + Text_Source.bonus_g);
    }

    [Fact]
    public void Game_over_window_opens_at_0_closes_above_0_and_returns_to_title()
    {
        NewGame();
        Score.score = 0;
        Do("wait 0.1");
        Assert.Equal(1, Count("Gameover(Clone)"));
        // The window draws exactly three entries, in order: its title, the credits box and the
        // return button.
        Assert.Equal(new[] { "window: GAMEOVER", "box: Sample Sound Works - Taro Example\nhttp://music.example/", "button: Return to Title" }, Host.drawn);

        Score.score = 5;
        Do("wait 0.1");
        Assert.Equal(0, Count("Gameover(Clone)"));

        // A negative score also opens the window, so its button can be clicked.
        Score.score = -3;
        Do("wait 0.1", "click Return to Title", "wait 0.1");
        Assert.Equal("scene_start", Application.loadedLevelName);
    }

    [Fact]
    public void Camera_takes_preset_angles_and_moves_or_turns_within_bounds()
    {
        NewGame();
        Transform camera = GameObject.Find("Main Camera").transform;
        // Full2 is a preset that sets the camera to (0, 2, -6) exactly.
        Do("press Full2");
        Assert.Equal(new Vector3(0, 2, -6).ToString(), camera.position.ToString());

        Do("press p", "hold 0.5 right");
        Assert.InRange(camera.position.x, 4.9f, 5.5f);
        Do("hold 0.5 s left");
        Assert.InRange(camera.position.x, 3.1f, 3.9f);
        // Long holds run into the movement limits, so the camera ends on the exact clamped point
        // (50, -4, -5).
        Do("press z", "hold 0.1 up", "press y", "hold 6 right", "hold 6 down");
        Assert.Equal(new Vector3(50, -4, -5).ToString(), camera.position.ToString());

        Do("press Full1", "press r", "hold 0.5 right");
        Assert.Equal(new Vector3(0, 3.5f, -7.5f).ToString(), camera.position.ToString());
        // The Full1 preset restores the position, and after "r", holding right turns the camera to
        // 25 degrees of yaw on top of its 20-degree downward tilt.
        Assert.Equal((Quaternion.AngleAxis(20, Vector3.right) * Quaternion.Euler(0, 25, 0)).ToString(), camera.rotation.ToString());
    }

    [Fact]
    public void Ball_flies_toward_the_mouse_costs_medals_and_explodes()
    {
        NewGame();
        Score.score = 1000;
        // With the mouse at the screen centre, the ball flies along the camera's forward direction
        // at speed 30 and costs 110 medals.
        Do("mouse 512 384", "press g Fire2");
        GameObject ball = GameObject.Find("Ball(Clone)");
        Vector3 forward = Quaternion.AngleAxis(20, Vector3.right) * Vector3.forward * 30;
        Assert.Equal(forward.ToString(), ball.rigidbody.velocity.ToString());
        Assert.Equal(890, Score.score);

        // A second Fire2 while a ball exists does not throw another.
        Do("press Fire2");
        Assert.Equal(1, Count("Ball(Clone)"));

        Do("hit Ball \"Back_Wall Prefab\"");
        Assert.Equal(0, Count("Ball(Clone)"));
        Assert.Equal(1, Count("Ball Explosion(Clone)"));
        Assert.Equal(new Color(1, 0.4f, 0, 0.4f), Detonator.color);
    }

    [Fact]
    public void Cheat_walls_cost_100_and_drain_the_score_while_they_stand()
    {
        NewGame();
        Score.score = 1000;
        Do("press w l");
        Assert.Equal(2, Count("Cheat Wall Prefab(Clone)"));
        Assert.Equal(900, Score.score);
        Do("wait 1");
        // The walls cost 100 and then drain the score over time, so after one second it is only
        // checked to lie in a range.
        Assert.InRange(Score.score, 500, 880);

        // Pressing the keys again removes the walls, and after that the score stays where it was.
        Do("press w l");
        int score = Score.score;
        Do("wait 1");
        Assert.Equal(new[] { 0, score }, new[] { Count("Cheat Wall Prefab(Clone)"), Score.score });
    }

    [Fact]
    public void Cleaners_come_with_a_crowded_field_or_on_c_at_most_every_2_seconds()
    {
        NewGame();
        // The second "c" comes within 2 seconds of the first, so only one cleaner appears.
        Do("wait 2", "press c", "press c");
        Assert.Equal(1, Count("Cleaner(Clone)"));
        Vector3 start = GameObject.Find("Cleaner(Clone)").transform.position;
        Do("wait 1");
        Assert.True(GameObject.Find("Cleaner(Clone)").transform.position.z > start.z + 3);

        // With 300 silver medals counted, a crowded-field cleaner is expected between 9.4 and 9.6
        // seconds later.
        Text_Source.remain_s = 300;
        Do("wait 9.4");
        Assert.Equal(1, Count("Cleaner(Clone)"));
        Do("wait 0.2");
        Assert.Equal(2, Count("Cleaner(Clone)"));
    }

    [Fact]
    public void Esc_returns_to_the_title()
    {
        NewGame();
        Do("press Esc");
        Assert.Equal("scene_start", Application.loadedLevelName);
    }

    [Fact]
    public void Machine_plays_the_chosen_bgm_sounds_leave_and_i_rises_then_leaves()
    {
        // The saved sound and wall settings are applied in play: the BGM volume of 40 becomes 0.4.
        Begin(("Max_Score", 5000), ("bgm_type", 3), ("wall_type", 2), ("bgm_volume", 40));
        Do("click Start", "enter S \"Front Hole\"", "wait 0.02");
        Assert.Equal(0.4f, GameObject.Find("Bgm 03(Clone)").audio.volume, 3);
        Assert.Equal("Wall Skin 2", GameObject.Find("Back_Wall_Top Prefab").renderer.material.name);

        // The "i" object stays at height 2, then rises above 3, and is gone after about six
        // seconds, while the silver sound clone disappears within 0.3 s.
        Do("wait 1.3");
        Assert.Equal(2, GameObject.Find("i").transform.position.y);
        Do("wait 1.5");
        Assert.True(GameObject.Find("i").transform.position.y > 3);
        Assert.Equal(1, Count("Sound Silver(Clone)"));
        Do("wait 0.3");
        Assert.Equal(0, Count("Sound Silver(Clone)"));
        Do("wait 3.5");
        Assert.Null(GameObject.Find("i"));
    }
}
