/*
 * Plays the item system through the host's typed commands and checks the results in the game's
 * static fields and in the names of live objects. Item spawns an item directly from a numbered
 * prefab field, and Next_Item forces the throw countdown to zero and steps frames until one
 * appears. Most tests start with NewGame, place an item, let a medal hit it with "hit S Item_Get",
 * and then read Item_Remain.count and count the effect's clones. Setting Item_Remain.count to 0
 * and waiting one frame is the shared way to end an effect early and check that it is undone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests : GameTest
{
    /// <summary>
    /// Reads the public field "prefab" plus kind from the scene's Item_Main component by
    /// reflection, so kind picks the prefab by number. Spawn places it at the fixed point (0, 3.5,
    /// 2.2). A kind with no such field makes GetField return null, and the GetValue call then
    /// throws.
    /// </summary>
    static GameObject Item(int kind)
    {
        Item_Main main = GameObject.Find("Item_Main").GetComponent<Item_Main>();
        return Spawn((Transform)typeof(Item_Main).GetField("prefab" + kind).GetValue(main));
    }

    static GameObject Next_Item()
    {
        // Zeroing the countdown makes the next frames produce an item without any throws being
        // needed.
        Item_Main.emerge_remain = 0;
        // 260 frames of 0.02 s give an item about 5.2 s to appear before the method gives up and
        // returns null.
        for (int frame = 0; frame < 260; frame++)
        {
            GameObject item = Host.objects.FirstOrDefault(g => g.name.StartsWith("Item_Get_"));
            if (item != null)
                return item;
            Do("wait 0.02");
        }
        return null;
    }

    [Fact]
    public void Items_cross_the_field_after_the_throws_and_never_come_twice_alike()
    {
        NewGame();
        Assert.InRange(Item_Main.emerge_remain, 12, 17);
        GameObject first = Next_Item();
        int remain = Item_Main.emerge_remain;
        // Once an item has appeared, the countdown is drawn again, so it is expected in a new,
        // wider range of 12 to 34.
        Assert.InRange(remain, 12, 34);

        Do("wait 3.4");
        Assert.DoesNotContain(first, Host.objects);
        // After the first item has left the field without being taken, the countdown is expected
        // to be half its value, using integer division: 25 becomes 12.
        Assert.Equal(remain / 2, Item_Main.emerge_remain);
        // The next item's name must differ from the first, so the same kind never comes twice in a
        // row.
        Assert.NotEqual(first.name, Next_Item().name);
    }

    [Fact]
    public void Item_remain_counts_the_effect_down_and_sounds_its_end_unless_muted()
    {
        NewGame();
        Item_Remain.time_speed = 1;
        Item_Remain.count = 3;
        Do("wait 0.1");
        Assert.Equal(new[] { "3", Color.black.ToString() }, new[] { Text("Item_Remain").text, Text("Item_Remain").material.color.ToString() });

        Do("wait 3");
        Assert.Equal(new[] { "0", Color.red.ToString() }, new[] { Text("Item_Remain").text, Text("Item_Remain").material.color.ToString() });
        Assert.Equal(1, Count("Sound Time(Clone)"));

        Do("wait 3");
        // The mute flag is set only after the earlier sound has been cleared, so the count of 0 at
        // the end shows the muting and is not a leftover.
        Item_Remain.mute_flag = 1;
        Item_Remain.count = 1;
        Do("wait 1.1");
        Assert.Equal(0, Count("Sound Time(Clone)"));
    }

    /// <summary>
    /// Each row gives the item number, the clone name of its effect, how many pieces the effect
    /// places, and the count it starts with.
    /// </summary>
    [Theory]
    [InlineData(0, "Extra Pusher(Clone)", 3, 25)]
    [InlineData(1, "Inductor(Clone)", 2, 25)]
    [InlineData(2, "Explosion(Clone)", 1, 30)]
    [InlineData(3, "Guard Wall(Clone)", 6, 25)]
    [InlineData(4, "Sweeper(Clone)", 1, 30)]
    [InlineData(5, "Bonus Effect(Clone)", 1, 20)]
    [InlineData(6, "Side Wall(Clone)", 2, 25)]
    [InlineData(7, "Obstacle(Clone)", 1, 15)]
    [InlineData(8, "Mercy Effect(Clone)", 1, 25)]
    public void A_medal_hitting_an_item_places_its_effect_until_the_count_ends(int kind, string effect, int parts, int count)
    {
        NewGame();
        GameObject item = Item(kind);
        Do("hit S Item_Get");
        Assert.DoesNotContain(item, Host.objects);
        Assert.Equal(count, Item_Remain.count);
        Assert.Equal(parts, Count(effect));

        Item_Remain.count = 0;
        Do("wait 0.02");
        Assert.Equal(0, Count(effect));
        // Ending an effect also sets the spawn delay, which is expected to be between 2.9 and 5
        // seconds.
        Assert.InRange(Spawner.emerge_delay, 2.9f, 5f);
    }

    [Fact]
    public void Only_a_medal_takes_an_item_and_none_while_an_effect_runs()
    {
        NewGame();
        GameObject item = Item(3);
        // A pusher hitting the item leaves it in place, because only a medal collects it.
        Do("hit Pusher Item_Get");
        Assert.Contains(item, Host.objects);

        // A count above zero means an effect is running, so the item is still removed but its
        // guard wall must not appear.
        Item_Remain.count = 5;
        Do("hit S Item_Get", "wait 0.1");
        Assert.DoesNotContain(item, Host.objects);
        Assert.Equal(0, Count("Guard Wall(Clone)"));
    }

    [Fact]
    public void Bomb_explodes_in_its_colour_and_counts_down_fast_without_the_time_sound()
    {
        NewGame();
        Item(2);
        Do("hit S Item_Get");
        Assert.Equal(new Color(1, 0.5f, 0, 0.5f), Detonator.color);
        Do("wait 1.6");
        Assert.Equal(new[] { 0, 0 }, new[] { Count("Explosion(Clone)"), Count("Sound Time(Clone)") });
    }

    [Fact]
    public void Genocide_takes_the_walls_hole_and_slots_away_longer_for_many_medals()
    {
        NewGame();
        Text_Source.remain_s = 400;
        Item(4);
        Do("hit S Item_Get");
        // The row for item 4 starts it at 30, and 400 remaining silver medals are expected to add
        // 20 to that.
        Assert.Equal(30 + 20, Item_Remain.count);
        Do("wait 0.5");
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Count("Back_Wall Prefab"), Count("Back_Wall_Top Prefab"), Remover2.enabled_flag, Super_Spawner.enabled_flag });
        Assert.Equal(1, Count("Drain(Clone)"));
        Assert.NotEqual(Quaternion.identity.ToString(), GameObject.Find("Sweeper(Clone)").transform.rotation.ToString());

        Do("enter S Drain");
        // The drain removes the medal, lowering remain_s from 400 to 399, but the score stays at
        // its starting 50.
        Assert.Equal(new[] { 399, 50 }, new[] { Text_Source.remain_s, Score.score });

        Item_Remain.count = 0;
        Do("wait 0.02");
        // The walls come back as new clones, hence the "(Clone)" suffix, and both flags return to
        // 1.
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Count("Back_Wall Prefab(Clone)"), Count("Back_Wall_Top Prefab(Clone)"), Remover2.enabled_flag, Super_Spawner.enabled_flag });
    }

    [Theory]
    [InlineData(5, 3)]
    [InlineData(8, 5)]
    public void Bonus_and_Mercy_raise_the_bonus_rate_for_their_time(int kind, int rate)
    {
        NewGame();
        Item(kind);
        int medals = Host.objects.Count(g => g.name.StartsWith("Medal"));
        Do("hit S Item_Get", "wait 1");
        Assert.Equal(rate, Super_Spawner.bonus_rate);
        // Only Mercy (kind 8) is expected to add more than five medals within the second.
        Assert.Equal(kind == 8, Host.objects.Count(g => g.name.StartsWith("Medal")) > medals + 5);

        Item_Remain.count = 0;
        Do("wait 0.02");
        Assert.Equal(1, Super_Spawner.bonus_rate);
    }

    [Fact]
    public void Speedup_runs_the_pusher_fast_in_its_own_material_then_back()
    {
        NewGame();
        Item(6);
        Do("hit S Item_Get", "wait 0.02");
        Assert.Equal(3.5f, Pusher.speed_rate);
        Assert.Equal("Pusher Speedup", GameObject.Find("Pusher").renderer.material.name);

        Item_Remain.count = 0;
        Do("wait 0.04");
        Assert.Equal(1f, Pusher.speed_rate);
        Assert.Equal("Pusher", GameObject.Find("Pusher").renderer.material.name);
    }

    [Fact]
    public void Obstacle_grows_with_the_medals_and_is_counted_in_throws()
    {
        NewGame();
        Text_Source.remain_s = 300;
        Item(7);
        Do("hit S Item_Get");
        Assert.Equal(40, Item_Remain.count);
        // The vectors are compared as strings, so the expected scale must match the formatted
        // text.
        Assert.Equal(new Vector3(2.005f, 2.005f, 2.005f).ToString(), GameObject.Find("Obstacle(Clone)").transform.localScale.ToString());

        Do("wait 2", "press Fire1");
        // A throw while the obstacle stands lowers its count by one, from 40 to 39.
        Assert.Equal(39, Item_Remain.count);
    }

    [Theory]
    [InlineData(9, 2)]
    [InlineData(10, 3)]
    public void Mix_places_two_and_Mix3_three_of_the_effects(int kind, int effects)
    {
        NewGame();
        Item(kind);
        Do("hit S Item_Get");
        string[] parts = { "Extra Pusher(Clone)", "Guard Wall(Clone)", "Inductor(Clone)", "Bonus Effect(Clone)", "Speedup Effect(Clone)" };
        // Counts how many of the five effect kinds have at least one clone, not how many clones
        // exist.
        Assert.Equal(effects, parts.Count(p => Count(p) > 0));
        Assert.Equal(25, Item_Remain.count);
    }
}
