/*
 * Checks the title scene: new game versus continue, the best-score display and the key sequence
 * that resets the save, the option sliders and which of them are unlocked, the help text and the
 * falling medals. Begin seeds preferences before the title loads. Slider commands address sliders
 * by their drawing order in a frame: 0 and 1 are the volumes, 2 and 3 the BGM type and wall skin,
 * 4 and 5 the Extreme A and B values. The later tests start play from the title to check that
 * these settings carry over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void Start_begins_a_new_game_with_the_start_layout()
    {
        // Start ignores all the saved progress and lays out the fixed starting field.
        Begin(("Max_Score", 300), ("m_rs", 9), ("m_throw_num", 20), ("m_progress", 3));
        Do("click Start", "wait 0.1");

        Assert.Equal("scene_play", Application.loadedLevelName);
        Assert.Equal(0, Variable_Global.start_or_continue);
        Assert.Equal("50", Text("Score").text);
        Assert.Equal(45, Count("Medal S Prefab(Clone)"));
        Assert.Equal(1, Count("Medal G Prefab(Clone)"));
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Text_Source.throw_num, Text_Source.get_s, Fireworks.progress });
    }

    [Fact]
    public void Continue_resumes_the_save_only_past_a_best_of_50()
    {
        // A best of 50 is not enough to continue, so the title stays.
        Begin(("Max_Score", 50));
        Do("click Continue", "wait 0.1");
        Assert.Equal("scene_start", Application.loadedLevelName);

        PlayerPrefs.SetInt("Max_Score", 400);
        PlayerPrefs.SetInt("m_rs", 12);
        PlayerPrefs.SetInt("m_rg", 3);
        PlayerPrefs.SetInt("m_rp", 2);
        PlayerPrefs.SetInt("m_gs", 7);
        PlayerPrefs.SetInt("m_throw_num", 30);
        PlayerPrefs.SetInt("m_progress", 4);
        Do("click Continue", "wait 0.1");

        Assert.Equal("scene_play", Application.loadedLevelName);
        Assert.Equal("400", Text("Score").text);
        Assert.Equal(new[] { 12, 3, 2 }, new[] { Count("Medal S Prefab(Clone)"), Count("Medal G Prefab(Clone)"), Count("Medal P Prefab(Clone)") });
        Assert.Equal(new[] { 7, 30, 4 }, new[] { Text_Source.get_s, Text_Source.throw_num, Fireworks.progress });
    }

    [Fact]
    public void Best_score_shows_and_the_key_sequence_resets_the_save()
    {
        Begin();
        // The first start with no save writes a best of 50.
        Assert.Equal(50, PlayerPrefs.GetInt("Max_Score"));

        Host.Reset();
        Begin(("Max_Score", 777), ("m_rs", 90), ("wall_type", 3), ("se_volume", 10));
        Do("wait 0.1");
        Assert.Equal("最高枚数 777", Text("Max_Score").text);

        // These three key pairs leave the save unchanged; the following two pairs reset it.
        Do("press r e", "press e s", "press e t");
        Assert.Equal(777, PlayerPrefs.GetInt("Max_Score"));

        Do("press s e", "press e t");
        Assert.Equal("最高枚数 50", Text("Max_Score").text);
        // The reset writes the default values: best 50, 49 silver medals, wall type 1 and a sound
        // effect volume of 80.
        Assert.Equal(new[] { 50, 49, 1, 80 }, new[] { "Max_Score", "m_rs", "wall_type", "se_volume" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void Volume_sliders_save_and_set_the_sound_volumes()
    {
        Begin();
        Do("wait 0.1", "slider 0 30", "slider 1 60", "wait 0.1");

        Assert.Equal(new[] { 30, 60 }, new[] { PlayerPrefs.GetInt("bgm_volume"), PlayerPrefs.GetInt("se_volume") });
        Assert.Contains("label: BGM Volume 30 RGBA(0.00, 0.00, 0.00, 1.00)", Host.drawn);
        Assert.Equal(0.3f, GameObject.Find("Bgm 01(Clone)").audio.volume, 3);

        Do("click Start", "enter S \"Front Hole\"");
        Assert.Equal(0.6f, GameObject.Find("Sound Silver(Clone)").audio.volume, 3);
    }

    [Theory]
    [InlineData(999, 1)]
    [InlineData(1000, 2)]
    [InlineData(299999, 6)]
    [InlineData(1000000, 8)]
    public void Bgm_and_skin_types_open_with_the_best(int best, int types)
    {
        Begin(("Max_Score", best));
        Do("wait 0.1");
        Assert.Equal(types, GameObject.Find("Slider_Special").GetComponent<Slider_Special>().type_max);
        // The type label is drawn only when more than one type is available.
        Assert.Equal(types > 1, Host.drawn.Any(d => d.StartsWith("label: Bgm Type")));
    }

    [Fact]
    public void Bgm_type_and_wall_skin_change_the_music_the_wall_and_the_text_colour()
    {
        Begin(("Max_Score", 1000000));
        Do("wait 0.1", "slider 2 2", "slider 3 3", "wait 0.1");

        Assert.Equal(1, Count("Bgm 02(Clone)"));
        Assert.Equal(0, Count("Bgm 01(Clone)"));
        Assert.Equal("Wall Skin 3", GameObject.Find("Back_Wall").renderer.material.name);
        // Wall skin 3 switches the title text to white, and skin 8 switches it back to black.
        Assert.Equal(Color.white, Text("Title").material.color);
        Assert.Contains("label: Wall Skin 3 RGBA(1.00, 1.00, 1.00, 1.00)", Host.drawn);

        Do("slider 3 8", "wait 0.1");
        Assert.Equal(Color.black, Text("Title").material.color);
        Assert.Equal(new[] { 2, 8 }, new[] { PlayerPrefs.GetInt("bgm_type"), PlayerPrefs.GetInt("wall_type") });

        Do("click Start", "wait 0.1", "enter S \"Front Hole\"", "wait 0.1");
        Assert.Equal(1, Count("Bgm 02(Clone)"));
        Assert.Equal("Wall Skin 8", GameObject.Find("Back_Wall Prefab").renderer.material.name);
        Assert.Equal(Color.black, Text("Score").material.color);
    }

    [Fact]
    public void Extreme_A_throws_more_medals_and_past_100_jumps_to_200()
    {
        Begin(("Max_Score", 25000));
        Do("wait 0.1", "slider 4 3", "slider 5 2", "wait 0.1");
        Assert.Contains("label: Extreme A 3 RGBA(0.00, 0.00, 0.00, 1.00)", Host.drawn);
        Assert.Equal(new[] { 3, 2 }, new[] { PlayerPrefs.GetInt("extreme_a"), PlayerPrefs.GetInt("extreme_b") });

        Do("click Start", "wait 0.1", "press Fire1");
        // With Extreme A set to 3, one press throws 3 medals: the score goes from 50 to 47 and the
        // silver medals from 45 to 48.
        Assert.Equal(new[] { 47, 3, 48 }, new[] { Score.score, Text_Source.throw_num, Count("Medal S Prefab(Clone)") });
        GameObject[] thrown = GameObject.FindGameObjectsWithTag("Medal S").Where(g => g.rigidbody.velocity.y != 0).ToArray();
        Assert.Equal(3, thrown.Length);
        // Extreme B 2 gives a base speed of 2^1.1, about 2.14, and each falling speed lies within
        // 25% of it, about -2.68 to -1.61.
        Assert.All(thrown, g => Assert.InRange(g.rigidbody.velocity.y, -1.25f * Mathf.Pow(2, 1.1f), -0.75f * Mathf.Pow(2, 1.1f)));

        Host.Reset();
        Begin(("Max_Score", 5000000));
        // A value above 100 for Extreme A is stored as 200.
        Do("wait 0.1", "slider 4 101", "wait 0.1");
        Assert.Equal(200, Text_Source.extreme_a);
    }

    [Fact]
    public void How_to_play_explains_the_game()
    {
        Begin();
        Assert.StartsWith("左クリックまたは左Ctrlキーでメダル投入", Text("How_to_Play").text);
    }

    [Fact]
    public void Title_rain_drops_medals_that_f_removes()
    {
        Begin();
        Do("wait 1");
        int rain = Host.objects.Count(g => g.name.StartsWith("Medal"));
        // About a second of title rain gives 8 to 10 medals, without the play scene's Class_Start
        // and under normal gravity.
        Assert.InRange(rain, 8, 10);
        Assert.Null(GameObject.Find("Class_Start"));
        Assert.Equal(-9.81f, Physics.gravity.y);

        GameObject medal = GameObject.Find("Medal S Prefab(Clone)");
        Do("enter S f");
        Assert.DoesNotContain(medal, Host.objects);

        // Holding Shift makes the rain heavier, adding 20 to 30 medals in half a second.
        Do("hold 0.5 Shift");
        Assert.InRange(Host.objects.Count(g => g.name.StartsWith("Medal")), rain + 20, rain + 30);
    }
}
