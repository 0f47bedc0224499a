/*
 * Builds a fixed, ordered table of level layouts when the component wakes and makes it reachable
 * through a static reference. Awake stores the component in Instance, creates an empty AllData
 * list and calls StoreData. StoreData fills one local Round field by field and appends it to
 * AllData forty times. Each entry has two counts (P_Num, O_Num), two position arrays (P_Pos,
 * O_Pos), two scale arrays (P_Sca, O_Sca) and an IsPanel flag. An entry's list index is its place
 * in StoreData; most positions are literal, but two entries compute theirs from a grid with
 * skipped cells.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MonoBehaviour that keeps all layout data in memory. Other code reaches it through the static
/// Instance once Awake has run, and reads entries from AllData by index.
/// </summary>
public class LevelInfo : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the LevelInfo that woke most recently. It stays null until an instance has
    /// woken; if two instances wake, the later one replaces the earlier.
    /// </summary>
    public static LevelInfo Instance;

    /// <summary>
    /// Entries in the order StoreData adds them, so after Awake there are forty at indices 0 to 39.
    /// The list is public and mutable, so anything holding Instance can read or change it.
    /// </summary>
    public List<Round> AllData;

    /// <summary>
    /// Unity calls Awake once when the component is initialised, before any Start in the loaded
    /// scene, so Instance and AllData are ready for scripts that read them from Start onward.
    /// </summary>
    void Awake()
    {
        // Instance is assigned before the data is built, so it is already non-null while StoreData
        // runs.
        Instance = this;
        // A new list replaces whatever AllData referred to before, so the entries always come from
        // StoreData.
        AllData = new List<Round>();
        // The list was created on the line above, so Count is 0 here and StoreData runs on every
        // Awake.
        if (AllData.Count == 0)
        {
            StoreData();
        }
    }

    /// <summary>
    /// Fills AllData by reusing one local Round. For each entry it assigns counts, new arrays and
    /// IsPanel, then calls Add. A field that a block does not assign keeps the value the variable
    /// held for the previous entry, so the order of the blocks matters when editing. Within an
    /// entry, each scale array is built in the same order and to the same length as its position
    /// array, so slot k of P_Sca is written beside slot k of P_Pos, and the same holds for the O
    /// arrays.
    /// </summary>
    void StoreData()
    {
        Round _round;

        // The only construction of a Round in this method; every later block reassigns fields on
        // this same variable before its Add.
        _round = new Round();

        // Shared scale vectors, uniform in x and y with z set to 0. Vector3 is a struct, so
        // putting one into an array slot copies its value. The number in each name is not the
        // scale: sca17 is 1.8 and sca7 is 0.3.
        var rSca = new Vector3(0.4f, 0.4f, 0);
        var sca1 = new Vector3(1f, 1f, 0);
        var sca2 = new Vector3(1.2f, 1.2f, 0);
        var sca7 = new Vector3(0.3f, 0.3f, 0);
        var sca8 = new Vector3(0.35f, 0.35f, 0);
        var sca9 = new Vector3(0.8f, 0.8f, 0);
        var sca11 = new Vector3(1.6f, 1.6f, 0);
        var sca12 = new Vector3(1.1f, 1.1f, 0);
        var sca13 = new Vector3(1.3f, 1.3f, 0);
        var sca14 = new Vector3(0.5f, 0.5f, 0);
        var sca15 = new Vector3(1.4f, 1.4f, 0);
        var sca16 = new Vector3(0.9f, 0.9f, 0);
        var sca17 = new Vector3(1.8f, 1.8f, 0);
        var sca18 = new Vector3(0.7f, 0.7f, 0);
        // Entry 0: two P items on the x axis, both at 1.8. O_Num is 0, and O_Pos and O_Sca have
        // not been assigned yet when this first Add runs.
        _round.P_Num = 2;
        _round.P_Pos = new Vector3[] {new Vector3(10f, 0, 0),
                              new Vector3(30f, 0, 0), };

        _round.P_Sca = new Vector3[] { sca17, sca17 };
        _round.O_Num = 0;
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 1: the same shape as entry 0, with the P items at x = ±19. Only O_Num is reset to
        // 0; the O arrays are not touched.
        _round.P_Num = 2;
        _round.O_Num = 0;
        _round.P_Pos = new Vector3[] {new Vector3(19, 0, 0),
                              new Vector3(-19, 0, 0), };

        _round.P_Sca = new Vector3[] { sca17, sca17 };
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 2: three P items on a rising diagonal, each at 1.6.
        _round.P_Num = 3;
        _round.O_Num = 0;
        _round.P_Pos = new Vector3[] {new Vector3(5.4f, 3.7f, 0),
                              new Vector3(15, 13, 0),
                              new Vector3(25, 22, 0), };

        _round.P_Sca = new Vector3[] { sca11, sca11, sca11 };
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 3: the first entry with an O item. O_Num 1 matches the one-element O_Pos and O_Sca
        // arrays, and the item sits at the origin, midway between P items at x = ±13.
        _round.P_Num = 2;
        _round.P_Pos = new Vector3[] {new Vector3(13, 0, 0),
                              new Vector3(-13, 0, 0), };

        _round.P_Sca = new Vector3[] { sca11, sca11 };
        _round.O_Num = 1;
        _round.O_Pos = new Vector3[] { new Vector3(0, 0, 0) };
        _round.O_Sca = new Vector3[] { sca1 };
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 4: four P items at the corners of a rectangle, with an inline scale of 1.7 instead
        // of a shared vector.
        _round.P_Num = 4;
        _round.O_Num = 0;
        _round.P_Pos = new Vector3[] {new Vector3(-5.6f, 6, 0),
                              new Vector3(5.6f, 6, 0),
                              new Vector3(-5.6f, -4.5f, 0),
                            new Vector3(5.6f, -4.5f, 0), };

        _round.P_Sca = new Vector3[] { new Vector3(1.7f, 1.7f, 0),
                                new Vector3(1.7f, 1.7f, 0),
                            new Vector3(1.7f, 1.7f, 0), new Vector3(1.7f, 1.7f, 0)};
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 5: three P items around one O item at the origin. IsPanel is set again even though
        // it is already false.
        _round.P_Num = 3;
        _round.P_Pos = new Vector3[] {new Vector3(-9.3f, 0, 0),
                              new Vector3(9.7f, 0, 0),
                              new Vector3(0.3f, 9, 0), };

        _round.P_Sca = new Vector3[] { new Vector3(1.5f, 1.5f, 0), new Vector3(1.5f, 1.5f, 0),
                                new Vector3(1.5f, 1.5f, 0), };
        _round.O_Num = 1;
        _round.O_Pos = new Vector3[] { new Vector3(0, 0, 0) };
        _round.O_Sca = new Vector3[] { sca1 };
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 6: the same counts as entry 5, with the single O item moved to (-5, -5).
        _round.P_Num = 3;
        _round.P_Pos = new Vector3[] {new Vector3(-4.76f, 4, 0),
                            new Vector3(4.77f, 4, 0),
                             new Vector3(4.7f, -5, 0), };

        _round.P_Sca = new Vector3[] { new Vector3(1.5f, 1.5f, 0), new Vector3(1.5f, 1.5f, 0),
                                new Vector3(1.5f, 1.5f, 0), };
        _round.O_Num = 1;
        _round.O_Pos = new Vector3[] { new Vector3(-5f, -5f, 0) };
        _round.O_Sca = new Vector3[] { sca1 };
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 7: O_Num is set before P_Num here. Order inside a block does not matter as long as
        // every field is assigned before Add. The eight O items lie on the x axis, mirrored in
        // pairs about x = 0.
        _round.O_Num = 8;
        _round.P_Num = 3;
        _round.P_Pos = new Vector3[] {new Vector3(-14f, 0, 0),
                              new Vector3(0, 0, 0),
                              new Vector3(14f, 0, 0), };

        _round.P_Sca = new Vector3[] { sca2, sca2, sca2 };
        _round.O_Pos = new Vector3[] {new Vector3(-7f, 0, 0),
                               new Vector3(7f, 0, 0),
                               new Vector3(-21f, 0, 0),
                               new Vector3(21f, 0, 0),
                               new Vector3(-35f, 0, 0),
                               new Vector3(35f, 0, 0),
                               new Vector3(-38f, 0, 0),
                               new Vector3(38f, 0, 0), };
        // Fills all eight O scales with sca7 (0.3). The loop bound must not exceed the array
        // length set just above, or the loop throws IndexOutOfRangeException.
        _round.O_Sca = new Vector3[8];
        for (int i = 0; i < 8; i++)
        {
            _round.O_Sca[i] = sca7;
        }
        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 8: four P items at the ends of a plus shape, 6.5 from the origin, and two O items
        // at x = ±30 with scale 1.2.
        _round.P_Num = 4;
        _round.O_Num = 2;
        _round.P_Pos = new Vector3[] {new Vector3(0, 6.5f, 0),
                              new Vector3(0, -6.5f, 0),
                              new Vector3(-6.5f, 0, 0),
                            new Vector3(6.5f, 0, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13,
                           sca13, sca13, };
        _round.O_Pos = new Vector3[] {new Vector3(-30f, 0, 0),
                               new Vector3(30f, 0, 0), };

        _round.O_Sca = new Vector3[] { sca2, sca2 };

        _round.IsPanel = false;
        AllData.Add(_round);

        // Entry 9: the first entry with IsPanel true. O_Num is 0, while O_Pos and O_Sca still hold
        // the two-element arrays from entry 8.
        _round.IsPanel = true;
        _round.P_Num = 2;
        _round.O_Num = 0;
        _round.P_Pos = new Vector3[] {new Vector3(0, 0, 0),
                              new Vector3(0, 10, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13 };
        AllData.Add(_round);

        // Entry 10: four P items at scale 1.3 on a 10-unit grid, again with O_Num 0 and the O
        // arrays left over from earlier.
        _round.IsPanel = true;
        _round.P_Num = 4;
        _round.O_Num = 0;
        _round.P_Pos = new Vector3[] {new Vector3(-10, 0, 0),
                              new Vector3(0, 10, 0),
                            new Vector3(10, 0, 0), new Vector3(0, 0, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13,
                            sca13, sca13, };

        AllData.Add(_round);

        // Entry 11: four P items forming a stepped line down and to the right. The 0.1 offsets are
        // kept as written.
        _round.IsPanel = true;
        _round.P_Num = 4;
        _round.O_Num = 0;
        _round.P_Pos = new Vector3[] {new Vector3(-10, 0, 0),
                              new Vector3(0.1f, 0, 0),
                            new Vector3(0.1f, -10, 0),
                             new Vector3(10.1f, -10, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13,
                            sca13, sca13, };

        AllData.Add(_round);

        // Entry 12: IsPanel stays true. Three P items stand in a column at x = 0 and a fourth sits
        // beside the lowest one.
        _round.IsPanel = true;
        _round.O_Num = 0;
        _round.P_Num = 4;
        _round.P_Pos = new Vector3[] {new Vector3(0, 10, 0),
                              new Vector3(0, 0, 0),
                            new Vector3(0, -10, 0), new Vector3(10, -10, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13,
                            sca13, sca13, };

        AllData.Add(_round);

        // Entry 13: the last of the IsPanel-true run; its four P items form a square plus one
        // shared corner on the 10-unit grid.
        _round.IsPanel = true;
        _round.O_Num = 0;
        _round.P_Num = 4;
        _round.P_Pos = new Vector3[] {new Vector3(10, 0, 0),
                              new Vector3(0, 0, 0),
                            new Vector3(0, -10, 0), new Vector3(10, -10, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13,
                            sca13, sca13, };

        AllData.Add(_round);

        // Entry 14: IsPanel is set back to false explicitly, because entries 9 to 13 left it true
        // and it would otherwise carry over. There are four P items at 1.2 and four O items at
        // 0.3.
        _round.IsPanel = false;
        _round.O_Num = 4;
        _round.P_Num = 4;
        _round.P_Pos = new Vector3[] {new Vector3(18.6f, 0, 0),
                              new Vector3(1.7f, 0, 0),
                              new Vector3(10f, 7.6f, 0),
                            new Vector3(27.2f, 7.6f, 0), };

        _round.P_Sca = new Vector3[] { sca2, sca2,
                           sca2, sca2, };
        _round.O_Pos = new Vector3[] {new Vector3(10f, 0, 0),
                               new Vector3(27f, 0, 0),
                                new Vector3(-7.5f, 0, 0),
                            new Vector3(-24f, 0, 0), };

        _round.O_Sca = new Vector3[] { sca7, sca7,
                               sca7, sca7, };

        AllData.Add(_round);

        // Entry 15: four P items on a zigzag and five O items on the x axis, all O scales at 0.3.
        _round.IsPanel = false;
        _round.O_Num = 5;
        _round.P_Num = 4;
        _round.P_Pos = new Vector3[] {new Vector3(9.8f, 0, 0),
                              new Vector3(18f, 10f, 0),
                              new Vector3(26.4f, 0, 0),
                            new Vector3(34f, -9.8f, 0), };

        _round.P_Sca = new Vector3[] { sca2, sca2,
                           sca2, sca2, };
        _round.O_Pos = new Vector3[] {new Vector3(0.8f, 0, 0),
                               new Vector3(18.2f, 0, 0),
                               new Vector3(34f, 0, 0),
                                new Vector3(-16f, 0, 0),
                            new Vector3(-33.2f, 0, 0), };

        _round.O_Sca = new Vector3[] { sca7, sca7,
                              sca7, sca7, sca7, };

        AllData.Add(_round);

        // Entry 16: P items on a rising line, with scales listed per item that grow from 0.8 to
        // 1.4 as x increases. The five O items at 0.5 follow roughly the same slope.
        _round.IsPanel = false;
        _round.P_Num = 4;
        _round.O_Num = 5;
        _round.P_Pos = new Vector3[] {new Vector3(-10.5f, -6.5f, 0),
                              new Vector3(2.4f, 0.5f, 0),
                              new Vector3(16f, 7.7f, 0),
                            new Vector3(30f, 15.5f, 0), };

        _round.P_Sca = new Vector3[] { sca9, sca12,
                           sca12,
                           sca15, };
        _round.O_Pos = new Vector3[] {new Vector3(-30.2f, -16.7f, 0),
                               new Vector3(22.5f, 11, 0),
                               new Vector3(-17.2f, -10, 0),
                               new Vector3(-4f, -3, 0),
                            new Vector3(9.1f, 4f, 0), };

        _round.O_Sca = new Vector3[] { sca14, sca14, sca14,
                              sca14, sca14, };

        AllData.Add(_round);

        // Entry 17: six P items in two rows of three, 13 apart in x and 10.4 apart in y. The
        // seventeen O items fill three rows, at y = -5.4, 4.9 and 12.
        _round.IsPanel = false;
        _round.O_Num = 17;
        _round.P_Num = 6;
        _round.P_Pos = new Vector3[] {new Vector3(-10.5f, -0.3f, 0),
                              new Vector3(2.5f, -0.3f, 0),
                              new Vector3(15.5f, -0.3f, 0),
                              new Vector3(2.5f, -10.7f, 0),
                              new Vector3(-10.5f, -10.7f, 0),
                          new Vector3(15.4f, -10.7f, 0), };

        _round.P_Sca = new Vector3[] { sca2, sca2, sca2, sca2,
                           sca2, sca2, };
        _round.O_Pos = new Vector3[] {new Vector3(-4, -5.4f, 0),
                                new Vector3(9, -5.4f, 0),
                                new Vector3(22, -5.4f, 0),
                            new Vector3(-17, -5.4f, 0),
                                new Vector3(-30, -5.4f, 0),
                                  new Vector3(35, -5.4f, 0),
                                  new Vector3(35, 4.9f, 0),
                              new Vector3(-30, 4.9f, 0),
                               new Vector3(-17, 4.9f, 0),
                                new Vector3(22, 4.9f, 0),
                                new Vector3(9, 4.9f, 0),
                            new Vector3(-4, 4.9f, 0),
                                new Vector3(2.5f, 12, 0),
                                new Vector3(15.5f, 12, 0),
                                new Vector3(28.5f, 12, 0),
                                new Vector3(-10.5f, 12, 0),
                              new Vector3(-23.5f, 12, 0), };

        // Every one of the seventeen O scales is rSca (0.4), the only use of that vector.
        _round.O_Sca = new Vector3[17];
        for (int i = 0; i < 17; i++)
        {
            _round.O_Sca[i] = rSca;
        }

        AllData.Add(_round);

        // Entry 18: three P items in an L shape at 1.3, and sixteen O items in two groups: eight
        // up and to the right, eight down and to the left.
        _round.IsPanel = false;
        _round.P_Num = 3;
        _round.O_Num = 16;
        _round.P_Pos = new Vector3[] {new Vector3(12.9f, 14.7f, 0),
                              new Vector3(22.3f, 14.7f, 0),
                              new Vector3(12.9f, 5.3f, 0), };

        _round.P_Sca = new Vector3[] { sca13, sca13, sca13, };
        _round.O_Pos = new Vector3[] {new Vector3(8, 10, 0),
                                new Vector3(8, 1, 0),
                                new Vector3(8, 19.4f, 0), new Vector3(17.5f, 1, 0),
                                new Vector3(17.5f, 10, 0),
                            new Vector3(17.5f, 19.5f, 0),
                            new Vector3(27, 19.5f, 0),
                            new Vector3(27, 10, 0),
                            new Vector3(-27, -12, 0),
                            new Vector3(-27, -21, 0),
                            new Vector3(-27, -2.6000004f, 0),
                            new Vector3(-17.5f, -21, 0),
                            new Vector3(-17.5f, -12, 0),
                            new Vector3(-17.5f, -2.5f, 0),
                            new Vector3(-8, -2.5f, 0),
                            new Vector3(-8, -12, 0), };

        _round.O_Sca = new Vector3[16];
        for (int i = 0; i < 16; i++)
        {
            _round.O_Sca[i] = sca7;
        }

        AllData.Add(_round);

        // Entry 19: IsPanel is true again. Seven P items run along a stepped path, and one O item
        // at (-15, -15) has scale 1.1.
        _round.IsPanel = true;
        _round.P_Num = 7;
        _round.O_Num = 1;
        _round.P_Pos = new Vector3[] {new Vector3(-10, 0, 0),
                              new Vector3(0, 0, 0),
                            new Vector3(10, 0, 0), new Vector3(10, -10, 0),
                                new Vector3(10, -19.8f, 0),
                            new Vector3(20, -19.8f, 0),
                                new Vector3(30, -19.8f, 0), };

        _round.P_Sca = new Vector3[7];
        for (int i = 0; i < 7; i++)
        {
            _round.P_Sca[i] = sca2;
        }

        _round.O_Pos = new Vector3[] { new Vector3(-15f, -15f, 0) };

        _round.O_Sca = new Vector3[] { sca12 };
        AllData.Add(_round);

        // Entry 20: five P items on an arc above the x axis, at 0.9, and three O items at 1.4
        // spaced 27 apart along y = -0.6.
        _round.IsPanel = false;
        _round.P_Num = 5;
        _round.O_Num = 3;
        _round.P_Pos = new Vector3[] {new Vector3(-8.8f, -0.1f, 0),
                              new Vector3(-6.5f, 5.2f, 0),
                              new Vector3(0, 8.5f, 0), new Vector3(7f, 5.2f, 0),
                            new Vector3(9, -0.1f, 0), };

        _round.P_Sca = new Vector3[5];
        for (int i = 0; i < 5; i++)
        {
            _round.P_Sca[i] = sca16;
        }

        _round.O_Pos = new Vector3[] {new Vector3(-27f, -0.6f, 0),
                               new Vector3(0, -0.6f, 0),
                                new Vector3(27f, -0.6f, 0), };

        _round.O_Sca = new Vector3[] { sca15, sca15, sca15 };
        AllData.Add(_round);

        // Entry 21: five P items in a plus shape centred on (18.6, 0). Of the twenty-four O items,
        // indices 0 to 11 surround the plus and indices 12 to 23 repeat a similar pattern at
        // negative x.
        _round.IsPanel = false;
        _round.P_Num = 5;
        _round.O_Num = 24;
        _round.P_Pos = new Vector3[] {new Vector3(9.4f, 0, 0),
                              new Vector3(28.1f, 0, 0),
                              new Vector3(18.6f, 0, 0),
                              new Vector3(18.6f, -8.4f, 0),
                              new Vector3(18.6f, 8.5f, 0), };

        _round.P_Sca = new Vector3[5];
        for (int i = 0; i < 5; i++)
        {
            _round.P_Sca[i] = sca2;
        }
        _round.O_Pos = new Vector3[] {new Vector3(13.8f, -4.3f, 0),
                                new Vector3(4.7f, -4.3f, 0),
                                new Vector3(13.8f, 4, 0), new Vector3(5, 4.2f, 0),
                                new Vector3(23.3f, 4.2f, 0),
                                new Vector3(32.5f, 4, 0),
                                new Vector3(23.3f, -4.3f, 0),
                                new Vector3(32.5f, -4.3f, 0),
                                new Vector3(23.3f, -13, 0),
                                new Vector3(13.8f, -13, 0),
                                new Vector3(13.8f, 12.8f, 0),
                                new Vector3(23.3f, 12.8f, 0),
                            new Vector3(-23.2f, -4.3f, 0),
                                new Vector3(-32.3f, -4.3f, 0),
                                new Vector3(-23.2f, 4, 0), new Vector3(-32, 4.2f, 0),
                                  new Vector3(-13.700001f, 4.2f, 0),
                                  new Vector3(-4.5f, 4, 0),
                                  new Vector3(-13.700001f, -4.3f, 0),
                                  new Vector3(-4.5f, -4.3f, 0),
                                  new Vector3(-13.700001f, -13, 0),
                                  new Vector3(-23.2f, -13, 0),
                                  new Vector3(-23.2f, 12.8f, 0),
                                new Vector3(-13.700001f, 12.8f, 0), };

        _round.O_Sca = new Vector3[24];
        for (int i = 0; i < 24; i++)
        {
            _round.O_Sca[i] = sca7;
        }

        AllData.Add(_round);

        // Entry 22: six P items in a cross centred on x = 17.3, and twenty O items set below.
        _round.IsPanel = false;
        _round.P_Num = 6;
        _round.P_Pos = new Vector3[] {new Vector3(9.1f, 4.2f, 0),
                                new Vector3(25.3f, 4.2f, 0),
                              new Vector3(17.3f, 4.2f, 0),
                              new Vector3(17.3f, 13, 0),
                              new Vector3(17.3f, -4, 0),
                              new Vector3(17.3f, -13.2f, 0), };

        _round.P_Sca = new Vector3[6];
        for (int i = 0; i < 6; i++)
        {
            _round.P_Sca[i] = sca2;
        }

        _round.O_Num = 20;
        _round.O_Pos = new Vector3[] {new Vector3(-22.3f, 0, 0),
                                new Vector3(-13.4f, 0, 0),
                                new Vector3(-4.3f, 0, 0),
                                new Vector3(-32.1f, 0, 0),
                                new Vector3(-32.1f, 7.8f, 0),
                                new Vector3(-4.3f, 7.8f, 0),
                                new Vector3(-13.4f, 7.8f, 0),
                                new Vector3(-22.3f, 7.8f, 0),
                                new Vector3(-13.4f, 16.1f, 0),
                                new Vector3(-13.4f, -8.6f, 0),
                                new Vector3(-13.4f, -17, 0), new Vector3(-22.7f, -17, 0),
                                new Vector3(-22.7f, -8.6f, 0), new Vector3(-22.1f, 16.1f, 0),
                              new Vector3(8.9f, 12.7f, 0),
                            new Vector3(8.9f, -4, 0), new Vector3(8.9f, -13.3f, 0),
                                  new Vector3(25.1f, -13.3f, 0),
                               new Vector3(25.1f, -4, 0),
                               new Vector3(25.1f, 12.7f, 0), };

        // The O scale depends on index. Indices 0 to 13, the group at negative x, get 0.3. Indices
        // 14 to 19, the six at x = 8.9 and 25.1, get 0.5. Reordering O_Pos changes which item gets
        // which scale.
        _round.O_Sca = new Vector3[20];
        for (int i = 0; i < 20; i++)
        {
            if (i < 14)
            {
                _round.O_Sca[i] = sca7;
            }
            else
            {
                _round.O_Sca[i] = sca14;
            }
        }

        AllData.Add(_round);

        // Entry 23: three P items on the x axis and eleven O items on the same axis.
        _round.IsPanel = false;
        _round.P_Num = 3;
        _round.P_Pos = new Vector3[] {new Vector3(5.2f, 0, 0),
                        new Vector3(16.2f, 0, 0),
                              new Vector3(38.2f, 0, 0), };

        _round.P_Sca = new Vector3[] { sca2, sca2, sca2, };
        _round.O_Num = 11;
        _round.O_Pos = new Vector3[] {new Vector3(-36.3f, 0, 0),
                                new Vector3(-32.6f, 0, 0),
                                new Vector3(-21.9f, 0, 0),
                                new Vector3(-11.3f, 0, 0),
                                new Vector3(-0.3f, 0, 0),
                                new Vector3(10.7f, 0, 0),
                                new Vector3(21.7f, 0, 0),
                                new Vector3(32.7f, 0, 0),
                                new Vector3(43.7f, 0, 0),
                                new Vector3(-5.8f, 0, 0),
                              new Vector3(27.2f, 0, 0), };

        // Indices 0 to 8 get 0.3. Indices 9 and 10, at x = -5.8 and 27.2, get 0.8, so an item with
        // the larger scale has to stay at the end of O_Pos.
        _round.O_Sca = new Vector3[11];
        for (int i = 0; i < 11; i++)
        {
            if (i < 9)
            {
                _round.O_Sca[i] = sca7;
            }
            else
            {
                _round.O_Sca[i] = sca9;
            }
        }

        AllData.Add(_round);

        // Entry 24: P scales are listed per item. The centre item is 1.1, the two diagonal items
        // 1.3, and the two far items on the x axis 0.9.
        _round.IsPanel = false;
        _round.P_Num = 5;
        _round.P_Pos = new Vector3[] {new Vector3(0, 0, 0),
                              new Vector3(-5.3f, 7, 0),
                              new Vector3(5.7f, -6.9f, 0),
                              new Vector3(-11.2f, 0, 0),
                              new Vector3(11.4f, 0, 0), };

        _round.P_Sca = new Vector3[] { sca12, sca13, sca13,
                            sca16, sca16, };
        _round.O_Num = 14;
        _round.O_Pos = new Vector3[] {new Vector3(-5.5f, 0, 0),
                                new Vector3(5.7f, 0, 0),
                                new Vector3(17, 0, 0),
                                new Vector3(-16.9f, 0, 0),
                                new Vector3(17, 12.5f, 0),
                                new Vector3(16.9f, -12.5f, 0),
                                new Vector3(-16.9f, 12.5f, 0),
                                new Vector3(-16.9f, -12.5f, 0),
                                new Vector3(-27.8f, 0, 0),
                                new Vector3(28.5f, 0, 0), new Vector3(-41.5f, 0, 0),
                                new Vector3(-38.9f, 0, 0), new Vector3(42.5f, 0, 0),
                              new Vector3(39.8f, 0, 0), };

        _round.O_Sca = new Vector3[14];
        for (int i = 0; i < 14; i++)
        {
            _round.O_Sca[i] = sca7;
        }

        AllData.Add(_round);

        // Entry 25: five P items at 1.2 and eleven O items along the x axis.
        _round.IsPanel = false;
        _round.P_Num = 5;
        _round.P_Pos = new Vector3[] {new Vector3(2.8f, 0, 0),
                              new Vector3(2.8f, 11.2f, 0),
                              new Vector3(14, 0, 0),
                              new Vector3(35.9f, 0, 0),
                              new Vector3(24.8f, -7.3f, 0), };

        _round.P_Sca = new Vector3[5];
        for (int i = 0; i < 5; i++)
        {
            _round.P_Sca[i] = sca2;
        }

        _round.O_Num = 11;
        _round.O_Pos = new Vector3[] {new Vector3(8.3f, 0, 0),
                                new Vector3(19.3f, 0, 0),
                                new Vector3(30.3f, 0, 0),
                                new Vector3(41.3f, 0, 0),
                                new Vector3(-2.7f, 0, 0),
                                new Vector3(-13.7f, 0, 0),
                                new Vector3(-24.7f, 0, 0),
                                new Vector3(-35.7f, 0, 0),
                                new Vector3(-39, 0, 0),
                                new Vector3(-8.3f, 0, 0), new Vector3(24.7f, 0, 0),
                              };

        // The same split as entry 23: indices 9 and 10, at x = -8.3 and 24.7, get 0.8 and the rest
        // 0.3.
        _round.O_Sca = new Vector3[11];
        for (int i = 0; i < 11; i++)
        {
            if (i < 9)
            {
                _round.O_Sca[i] = sca7;
            }
            else
            {
                _round.O_Sca[i] = sca9;
            }
        }

        AllData.Add(_round);

        // Entry 26: seven P items, mostly on the x axis or the column at x = 17.7.
        _round.IsPanel = false;
        _round.P_Num = 7;
        _round.P_Pos = new Vector3[] {new Vector3(6.8f, 0, 0),
                              new Vector3(17.7f, 0, 0),
                              new Vector3(39, 0, 0),
                              new Vector3(17.7f, -7.2f, 0),
                              new Vector3(17.7f, -13.1f, 0),
                              new Vector3(28.3f, 6.1f, 0),
                              new Vector3(17.7f, 11, 0), };

        // Only index 6, the item at (17.7, 11), gets 1.4; the other six get 1.0.
        _round.P_Sca = new Vector3[7];
        for (int i = 0; i < 7; i++)
        {
            if (i != 6)
            {
                _round.P_Sca[i] = sca1;
            }
            else
            {
                _round.P_Sca[i] = sca15;
            }
        }
        _round.O_Num = 11;
        _round.O_Pos = new Vector3[] {new Vector3(12.3f, 0, 0),
                              new Vector3(23, 0, 0),
                              new Vector3(33.5f, 0, 0),
                              new Vector3(44.1f, 0, 0),
                              new Vector3(1.2f, 0, 0),
                              new Vector3(-10.1f, 0, 0),
                              new Vector3(-21, 0, 0),
                              new Vector3(-32.4f, 0, 0),
                              new Vector3(-35.3f, 0, 0),
                              new Vector3(-4.3f, 0, 0), new Vector3(28.3f, 0, 0), };

        // Indices 9 and 10, at x = -4.3 and 28.3, get an inline 0.66 and the first nine get 0.3.
        _round.O_Sca = new Vector3[11];
        for (int i = 0; i < 11; i++)
        {
            if (i < 9)
            {
                _round.O_Sca[i] = sca7;
            }
            else
            {
                _round.O_Sca[i] = new Vector3(0.66f, 0.66f, 0);
            }
        }

        AllData.Add(_round);

        // Entry 27: seven P items with scales listed per item, and twenty-one O items all at 0.3.
        _round.IsPanel = false;
        _round.P_Num = 7;
        _round.P_Pos = new Vector3[] {new Vector3(-1.4f, 0, 0),
                              new Vector3(9.6f, 0, 0),
                              new Vector3(9.6f, 14.3f, 0),
                              new Vector3(9.6f, -14, 0),
                            new Vector3(20.7f, 5f, 0),
                              new Vector3(20.7f, -4.4f, 0),
                              new Vector3(31.7f, 0, 0), };

        _round.P_Sca = new Vector3[] { sca9, sca1, sca2,
                    sca2, sca2, sca2, sca12, };
        _round.O_Num = 21;
        _round.O_Pos = new Vector3[] {new Vector3(4, 0, 0),
                                new Vector3(4, 9.5f, 0),
                                new Vector3(4, 20, 0),
                                new Vector3(4, -9.5f, 0),
                                new Vector3(4, -20, 0),
                              new Vector3(15, -9.4f, 0),
                                new Vector3(15, 9.5f, 0),
                                new Vector3(15, 0, 0),
                                new Vector3(26, 0, 0),
                            new Vector3(-29, 0, 0),
                                new Vector3(-29, 9.5f, 0),
                              new Vector3(-29, 19, 0),
                              new Vector3(-29, -9.5f, 0),
                              new Vector3(-29, -19, 0),
                              new Vector3(-18, -9.5f, 0),
                              new Vector3(-18, 9.5f, 0),
                              new Vector3(-18, 0, 0),
                            new Vector3(-7, 0, 0),
                                new Vector3(37, 0, 0),
                               new Vector3(-40, 0, 0),
                               new Vector3(-42.5f, 0, 0), };

        _round.O_Sca = new Vector3[21];
        for (int i = 0; i < 21; i++)
        {
            _round.O_Sca[i] = sca7;
        }

        AllData.Add(_round);

        // Entry 28: eight P items and thirteen O items.
        _round.IsPanel = false;
        _round.P_Num = 8;
        _round.P_Pos = new Vector3[] {new Vector3(0.1f, 8.9f, 0),
                              new Vector3(-10.1f, 0.8f, 0),
                              new Vector3(5, -9.1f, 0),
                              new Vector3(15.3f, -9.1f, 0),
                              new Vector3(20, 8.9f, 0),
                              new Vector3(38.6f, -8.8f, 0),
                              new Vector3(30.2f, 0.4f, 0),
                              new Vector3(10.1f, 0.4f, 0), };

        // The first four P items get 1.0 and the last four get 1.3, so the split follows the order
        // of P_Pos.
        _round.P_Sca = new Vector3[8];
        for (int i = 0; i < 8; i++)
        {
            if (i < 4)
            {
                _round.P_Sca[i] = sca1;
            }
            else
            {
                _round.P_Sca[i] = sca13;
            }
        }

        _round.O_Num = 13;
        _round.O_Pos = new Vector3[] {new Vector3(-0.4f, 0.37f, 0),
                                new Vector3(-0.4f, -9.1f, 0),
                                new Vector3(-10, -9.1f, 0),
                                new Vector3(-19.4f, 5.8f, 0),
                                new Vector3(-20, -9.3f, 0),
                                new Vector3(-30, -9.3f, 0),
                                new Vector3(-30, -3.6f, 0),
                                new Vector3(10, -9.1f, 0),
                                new Vector3(20.77f, -9.1f, 0),
                                new Vector3(19.8f, 0.77f, 0),
                              new Vector3(10, 9.1f, 0),
                              new Vector3(30.47f, -9f, 0),
                              new Vector3(30, 9.1f, 0), };

        // All thirteen O items use an inline 0.23, smaller than any shared scale vector.
        _round.O_Sca = new Vector3[13];
        for (int i = 0; i < 13; i++)
        {
            _round.O_Sca[i] = new Vector3(0.23f, 0.23f, 0);
        }

        AllData.Add(_round);

        // Entry 29: six P items and seventeen O items.
        _round.IsPanel = false;
        _round.P_Num = 6;
        _round.P_Pos = new Vector3[] {new Vector3(1.5f, 9.3f, 0),
                              new Vector3(23.9f, 9.3f, 0),
                              new Vector3(34.2f, 18.9f, 0),
                              new Vector3(-9.1f, 18.9f, 0),
                              new Vector3(13.3f, -18.2f, 0), new Vector3(13.1f, 0, 0), };

        // Only index 5, the item at (13.1, 0), gets 0.8; the other five get 1.2.
        _round.P_Sca = new Vector3[6];
        for (int i = 0; i < 6; i++)
        {
            if (i == 5)
            {
                _round.P_Sca[i] = sca9;
            }
            else
            {
                _round.P_Sca[i] = sca2;
            }
        }

        _round.O_Num = 17;
        _round.O_Pos = new Vector3[] {new Vector3(1.5f, 0, 0),
                              new Vector3(23.9f, 0, 0),
                              new Vector3(-19.9f, 0, 0),
                              new Vector3(19.6f, 0, 0),
                              new Vector3(-2.8f, 0, 0),
                              new Vector3(28.3f, 0, 0),
                                new Vector3(34.3f, 13.1f, 0),
                                new Vector3(40.4f, 0, 0),
                                new Vector3(-15.6f, 0, 0),
                                new Vector3(-9.3f, 13.1f, 0),
                                new Vector3(5.9f, 0, 0),
                                new Vector3(-24.1f, 0, 0),
                                new Vector3(-37, 0, 0),
                                new Vector3(-40.3f, 0, 0),
                              new Vector3(-31, 13.1f, 0),
                              new Vector3(-31, -13, 0),
                              new Vector3(13.2f, -13, 0), };

        // The first three O items, on the x axis at 1.5, 23.9 and -19.9, get 0.6; the other
        // fourteen get 0.35.
        _round.O_Sca = new Vector3[17];
        for (int i = 0; i < 17; i++)
        {
            if (i < 3)
            {
                _round.O_Sca[i] = new Vector3(0.6f, 0.6f, 0);
            }
            else
            {
                _round.O_Sca[i] = sca8;
            }
        }

        AllData.Add(_round);

        // Entry 30: six P items in two columns at x = 0 and 21.6, plus two more on the x axis.
        _round.IsPanel = false;
        _round.P_Num = 6;
        _round.P_Pos = new Vector3[] {new Vector3(0, -8f, 0),
                              new Vector3(0, 7, 0),
                              new Vector3(21.6f, 7, 0),
                              new Vector3(21.6f, -8.3f, 0),
                              new Vector3(10.8f, 0, 0), new Vector3(32.7f, 0, 0), };

        // The first four P items, the two columns, get 1.2. The last two, at (10.8, 0) and (32.7,
        // 0), get 1.0.
        _round.P_Sca = new Vector3[6];
        for (int i = 0; i < 6; i++)
        {
            if (i < 4)
            {
                _round.P_Sca[i] = sca2;
            }
            else
            {
                _round.P_Sca[i] = sca1;
            }
        }
        _round.O_Num = 14;
        _round.O_Pos = new Vector3[] {new Vector3(0, 0, 0),
                                new Vector3(21.5f, 0, 0),
                                new Vector3(10.5f, 14, 0), new Vector3(10.5f, -14, 0),
                                new Vector3(-21.1f, 0, 0),
                                new Vector3(4.5f, 0, 0), new Vector3(17.3f, 0, 0),
                                new Vector3(-4.4f, 0, 0), new Vector3(25.8f, 0, 0),
                                new Vector3(39.5f, 0, 0),
                                new Vector3(-25.6f, 0, 0), new Vector3(-16.5f, 0, 0),
                                new Vector3(-38.1f, 0, 0),
                              new Vector3(-41.4f, 0, 0), };

        // The first five O items, from (0, 0) to (-21.1, 0), get 0.6; the remaining nine get 0.35.
        _round.O_Sca = new Vector3[14];
        for (int i = 0; i < 14; i++)
        {
            if (i < 5)
            {
                _round.O_Sca[i] = new Vector3(0.6f, 0.6f, 0);
            }
            else
            {
                _round.O_Sca[i] = sca8;
            }
        }

        AllData.Add(_round);

        // Entry 31: eight P items and fifteen O items.
        _round.IsPanel = false;
        _round.P_Num = 8;
        _round.P_Pos = new Vector3[] {new Vector3(0.64f, 7.9f, 0),
                              new Vector3(0.64f, -8, 0),
                              new Vector3(20.5f, -8, 0),
                              new Vector3(20.5f, 7.9f, 0),
                              new Vector3(10.8f, 16.3f, 0), new Vector3(-9.8f, 16.7f, 0),
                                new Vector3(10.8f, 0, 0),
                                new Vector3(30.3f, 0, 0), };

        // The first six P items get 1.3. The last two, at (10.8, 0) and (30.3, 0), get 1.0.
        _round.P_Sca = new Vector3[8];
        for (int i = 0; i < 8; i++)
        {
            if (i < 6)
            {
                _round.P_Sca[i] = sca13;
            }
            else
            {
                _round.P_Sca[i] = sca1;
            }
        }

        _round.O_Num = 15;
        _round.O_Pos = new Vector3[] {new Vector3(0.64f, 0, 0),
                               new Vector3(20.5f, 0, 0),
                              new Vector3(-20.4f, 0, 0),
                              new Vector3(-3.2f, 0, 0),
                              new Vector3(4.5f, 0, 0), new Vector3(24.4f, 0, 0),
                                new Vector3(16.5f, 0, 0),
                                new Vector3(36, 0, 0),
                              new Vector3(10.9f, 11.4f, 0), new Vector3(-10, 11.9f, 0),
                                new Vector3(-15.5f, 0, 0),
                                new Vector3(-25.5f, 0, 0),
                                new Vector3(-35.6f, 0, 0), new Vector3(-30.5f, 11.9f, 0),
                                new Vector3(-38.7f, 0, 0), };

        _round.O_Sca = new Vector3[15];
        for (int i = 0; i < 15; i++)
        {
            // The first three O items, on the x axis at 0.64, 20.5 and -20.4, get 0.6; the
            // remaining twelve get 0.3.
            if (i < 3)
            {
                _round.O_Sca[i] = new Vector3(0.6f, 0.6f, 0);
            }
            else
            {
                _round.O_Sca[i] = sca7;
            }
        }

        AllData.Add(_round);

        // Entry 32: nine P items, mostly in two columns at x = 1.82 and about 25.6.
        _round.IsPanel = false;
        _round.P_Num = 9;
        _round.P_Pos = new Vector3[] {new Vector3(1.82f, 7.34f, 0),
                              new Vector3(25.67f, 7.3f, 0),
                              new Vector3(12.85f, -2.1f, 0),
                              new Vector3(1.82f, -8.6f, 0),
                            new Vector3(25.6f, -8.6f, 0), new Vector3(1.82f, -14.6f, 0),
                              new Vector3(25.6f, -14.6f, 0), new Vector3(1.82f, -19.9f, 0),
                              new Vector3(25.6f, -19.9f, 0), };

        _round.P_Sca = new Vector3[9];
        // P scales fall into four bands by index: 0 and 1 get 1.2, 2 to 4 get 1.1, 5 and 6 get
        // 1.0, and 7 and 8 get 0.8. The branches are checked in order, so each index takes the
        // first band it matches.
        for (int i = 0; i < 9; i++)
        {
            if (i < 2)
            {
                _round.P_Sca[i] = sca2;
            }
            else if (i >= 2 && i <= 4)
            {
                _round.P_Sca[i] = sca12;
            }
            else if (i >= 5 && i <= 6)
            {
                _round.P_Sca[i] = sca1;
            }
            else
            {
                _round.P_Sca[i] = sca9;
            }
        }

        _round.O_Num = 12;
        _round.O_Pos = new Vector3[] {new Vector3(12.75f, 18.1f, 0),
                                new Vector3(12.75f, -8, 0),
                                new Vector3(37.2f, -8, 0),
                                new Vector3(12.75f, 10.7f, 0),
                                new Vector3(-10.25f, -8, 0), new Vector3(-3.87f, 0, 0),
                                new Vector3(42.5f, 0, 0),
                              new Vector3(31.7f, 0, 0),
                              new Vector3(-28.5f, 0, 0),
                                new Vector3(-16.2f, 0, 0),
                                new Vector3(-40.3f, 0, 0),
                              new Vector3(-43.3f, 0, 0), };

        _round.O_Sca = new Vector3[12];
        // Index 0, at (12.75, 18.1), gets 1.0. Indices 1 to 4 get 0.5 and indices 5 to 11 get 0.3.
        for (int i = 0; i < 12; i++)
        {
            if (i == 0)
            {
                _round.O_Sca[i] = sca1;
            }
            else if (i >= 1 && i <= 4)
            {
                _round.O_Sca[i] = sca14;
            }
            else
            {
                _round.O_Sca[i] = sca7;
            }
        }

        AllData.Add(_round);

        // Entry 33: six P items at 1.2 in three offset pairs, and five O items on a diagonal
        // through the origin.
        _round.IsPanel = false;
        _round.P_Num = 6;
        _round.P_Pos = new Vector3[] {new Vector3(0, 7.5f, 0),
                              new Vector3(0, -7.5f, 0),
                              new Vector3(-13.5f, -12.5f, 0),
                              new Vector3(-13.5f, 2.5f, 0),
                              new Vector3(13.5f, 12.5f, 0), new Vector3(13.5f, -2.5f, 0), };

        _round.P_Sca = new Vector3[6];
        for (int i = 0; i < 6; i++)
        {
            _round.P_Sca[i] = sca2;
        }

        _round.O_Num = 5;
        _round.O_Pos = new Vector3[] {new Vector3(0, 0, 0),
                                new Vector3(13.5f, 5, 0),
                                new Vector3(-13.5f, -5, 0),
                                new Vector3(27.9f, 9.6f, 0),
                              new Vector3(-26, -10, 0), };

        // The first three O items, (0, 0) and (±13.5, ±5), get 0.7; the two outer ones get 1.1.
        _round.O_Sca = new Vector3[5];
        for (int i = 0; i < 5; i++)
        {
            if (i < 3)
            {
                _round.O_Sca[i] = sca18;
            }
            else
            {
                _round.O_Sca[i] = sca12;
            }
        }

        AllData.Add(_round);

        // Entry 34: seven P items at 1.2, and O items generated from a grid below.
        _round.IsPanel = false;
        _round.P_Num = 7;
        _round.P_Pos = new Vector3[] {new Vector3(16.7f, 22, 0),
                              new Vector3(1.6f, 7.9f, 0),
                              new Vector3(16.6f, 7.9f, 0),
                              new Vector3(31.6f, 7.9f, 0),
                              new Vector3(16.6f, -6.2f, 0),
                              new Vector3(1.6f, -20.4f, 0), new Vector3(31.6f, -20.4f, 0), };

        _round.P_Sca = new Vector3[7];
        for (int i = 0; i < 7; i++)
        {
            _round.P_Sca[i] = sca2;

        }
        // O_Pos and O_Sca are created with 36 default (zero) slots, and the grid loop fills them
        // instead of a literal list.
        _round.O_Num = 36;
        _round.O_Pos = new Vector3[36];

        _round.O_Sca = new Vector3[36];

        // Grid origin and steps: column j lies at x = -36 + 7.5j and row i at y = 21.5 - 7i. The 7
        // by 10 grid therefore spans x from -36 to 31.5 and y from 21.5 to -20.5.
        float dx = -36;
        float dy = 21.5f;
        float x_offset = 7.5f;
        float y_offset = -7;

        float posX;
        float posY;
        // Counts the cells kept so far, and is the next index written in O_Pos.
        int number = 0;
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 10; j++)
            {
                // Row-major cell id; for example, row 3, column 5 gives 35.
                int CuNum = i * 10 + j;
                // Skips 34 of the 70 cells, leaving exactly 36, the length of O_Pos. All tests
                // must pass, so their order does not matter. Keeping more cells would push number
                // past 35 and throw IndexOutOfRangeException; keeping fewer leaves trailing slots
                // at (0, 0, 0). Cells 20 to 29 are all skipped, so row 2 gets no O items.
                if (CuNum != 2 && CuNum != 7 && CuNum != 11 && CuNum != 13 &&
                    CuNum != 16 && CuNum != 18 && CuNum != 20 && CuNum != 21 &&
                    CuNum != 22 && CuNum != 23 && CuNum != 24 && CuNum != 25 &&
                    CuNum != 26 && CuNum != 27 && CuNum != 28 && CuNum != 29 &&
                    CuNum != 31 && CuNum != 33 && CuNum != 36 && CuNum != 38 &&
                    CuNum != 41 && CuNum != 43 && CuNum != 46 && CuNum != 48 &&
                    CuNum != 51 && CuNum != 53 && CuNum != 56 && CuNum != 58 &&
                    CuNum != 60 && CuNum != 64 && CuNum != 65 && CuNum != 69 &&
                    CuNum != 42 && CuNum != 47)
                {
                    // Example: cell 35 (i = 3, j = 5) is kept and placed at (-36 + 37.5, 21.5 -
                    // 21) = (1.5, 0.5).
                    posX = dx + j * x_offset;
                    posY = dy + i * y_offset;
                    _round.O_Pos[number++] = new Vector3(posX, posY, 0);
                }
            }
        }

        // All thirty-six grid items get sca8 (0.35).
        for (int i = 0; i < 36; i++)
        {
            _round.O_Sca[i] = sca8;
        }
        AllData.Add(_round);

        // Entry 35: twelve P items on a rough 9-unit grid, and forty-two O items built below.
        _round.IsPanel = false;
        _round.P_Num = 12;
        _round.P_Pos = new Vector3[] {new Vector3(-12.5f, 8.6f, 0),
                              new Vector3(-12.5f, -0.5f, 0),
                              new Vector3(-12.5f, -10.1f, 0),
                              new Vector3(-3.3f, -10.1f, 0),
                              new Vector3(-3.3f, -0.5f, 0),
                              new Vector3(5.7f, -0.5f, 0),
                              new Vector3(5.7f, -10.1f, 0),
                              new Vector3(14.97f, -10.27f, 0),
                              new Vector3(23.7f, -10.1f, 0),
                              new Vector3(23.7f, -19, 0),
                              new Vector3(14.8f, -19, 0), new Vector3(5.7f, -19, 0), };

        // All twelve P items use an inline scale of 1.15.
        _round.P_Sca = new Vector3[12];
        for (int i = 0; i < 12; i++)
        {
            _round.P_Sca[i] = new Vector3(1.15f, 1.15f, 0);
        }

        _round.O_Num = 42;
        // Forty-two slots: the grid loop fills indices 0 to 37 and the four after them are set by
        // hand.
        _round.O_Pos = new Vector3[42];

        _round.O_Sca = new Vector3[42];

        // Reuses the float locals from entry 34 with a new grid: x = -35 + 9j and y = 22 - 9.2i,
        // over 6 rows of 8 columns.
        dx = -35;
        dy = 22;
        x_offset = 9;
        y_offset = -9.2f;
        float x;
        float y;
        number = 0;
        for (int i = 0; i < 6; i++)
        {
            for (int j = 0; j < 8; j++)
            {
                int curNum = i * 8 + j;
                // Skips 10 of the 48 cells, so 38 are kept and number ends at 38. In kept order,
                // cells 41 to 47 (row 5, columns 1 to 7) land at indices 31 to 37.
                if (curNum != 2 && curNum != 3 && curNum != 4 && curNum != 5 &&
                    curNum != 6 && curNum != 7 && curNum != 13 && curNum != 14 &&
                    curNum != 15 && curNum != 40)
                {
                    x = dx + j * x_offset;
                    y = dy + i * y_offset;
                    _round.O_Pos[number++] = new Vector3(x, y, 0);
                }
            }
        }

        // Moves the bottom grid row down. Its grid y is 22 - 46 = -24, and it becomes -24.7 while
        // x is kept. For example, index 31 (cell 41, j = 1) goes from (-26, -24) to (-26, -24.7).
        // This must run after the grid loop and relies on cells 41 to 47 being at indices 31 to
        // 37, so changing the skip list changes which items move.
        for (int i = 0; i < 7; i++)
        {
            _round.O_Pos[31 + i] = new Vector3(_round.O_Pos[31 + i].x, -24.7f, 0);
        }

        // The four hand-placed O items fill indices 38 to 41, which the grid loop left at (0, 0,
        // 0).
        _round.O_Pos[38] = new Vector3(-3.4f, 8.6f, 0);
        _round.O_Pos[39] = new Vector3(-30.4f, -10.2f, 0);
        _round.O_Pos[40] = new Vector3(-12.4f, -19.4f, 0);
        _round.O_Pos[41] = new Vector3(23.5f, -1f, 0);
        // Grid items 0 to 37 get 0.35 and the four hand-placed items get 0.7, so the scale split
        // follows where the grid ends.
        for (int i = 0; i < 42; i++)
        {
            if (i < 38)
            {
                _round.O_Sca[i] = sca8;
            }
            else
            {
                _round.O_Sca[i] = sca18;
            }
        }

        AllData.Add(_round);

        // Entry 36: ten P items in two square groups plus two centres, and nine O items.
        _round.IsPanel = false;
        _round.P_Num = 10;
        _round.P_Pos = new Vector3[] {new Vector3(7f, -7.1f, 0),
                              new Vector3(-6.6f, -6.9f, 0),
                              new Vector3(-6.6f, 5.3f, 0),
                              new Vector3(7, 5.3f, 0),
                              new Vector3(34.9f, 14.8f, 0),
                              new Vector3(20.8f, 14.8f, 0),
                              new Vector3(20.5f, 2.3f, 0),
                              new Vector3(34.4f, 2.3f, 0),
                              new Vector3(27.3f, 8.5f, 0), new Vector3(0f, -0.9f, 0), };

        _round.P_Sca = new Vector3[10];
        // The first eight P items get 1.1. The last two, at (27.3, 8.5) and (0, -0.9), the centres
        // of the two squares, get 1.0.
        for (int i = 0; i < 10; i++)
        {
            if (i < 8)
            {
                _round.P_Sca[i] = sca12;
            }
            else
            {
                _round.P_Sca[i] = sca1;
            }
        }

        _round.O_Num = 9;
        _round.O_Pos = new Vector3[] {new Vector3(-6.8f, -0.9f, 0),
                              new Vector3(0, -7.5f, 0),
                              new Vector3(27.3f, 1.9f, 0),
                              new Vector3(20.6f, 8.5f, 0),
                              new Vector3(34.6f, 8.5f, 0),
                              new Vector3(-25.7f, -17.7f, 0),
                              new Vector3(-32.9f, -10.5f, 0),
                              new Vector3(-18.6f, -10.5f, 0),
                            new Vector3(6.9f, -0.9f, 0), };

        _round.O_Sca = new Vector3[9];
        for (int i = 0; i < 9; i++)
        {
            _round.O_Sca[i] = sca8;
        }

        AllData.Add(_round);

        // Entry 37: ten P items at 1.2 on a 7-unit diamond lattice, and seven O items.
        _round.IsPanel = false;
        _round.P_Num = 10;
        _round.P_Pos = new Vector3[] {new Vector3(7.16f, 0, 0),
                              new Vector3(-6.8f, 0, 0),
                              new Vector3(0.16f, 7, 0),
                              new Vector3(0.16f, -7, 0),
                              new Vector3(-13.8f, 0, 0),
                              new Vector3(-0.9f, -14, 0),
                              new Vector3(13.1f, -21, 0),
                              new Vector3(13.1f, -7, 0),
                              new Vector3(6.1f, -14, 0), new Vector3(20.1f, -14, 0), };

        _round.P_Sca = new Vector3[10];
        for (int i = 0; i < 10; i++)
        {
            _round.P_Sca[i] = sca2;
        }

        _round.O_Num = 7;
        _round.O_Pos = new Vector3[] {new Vector3(-14.4f, 14f, 0),
                              new Vector3(0.16f, 0, 0),
                              new Vector3(13.1f, -14, 0),
                              new Vector3(-24.7f, 18.4f, 0),
                              new Vector3(-24.7f, 9.4f, 0),
                              new Vector3(-33.4f, 9.4f, 0), new Vector3(-33.4f, 18.4f, 0), };

        _round.O_Sca = new Vector3[7];
        // Index 0 gets 0.9, indices 1 and 2 get 0.8, and indices 3 to 6, the four at negative x,
        // get 0.3.
        for (int i = 0; i < 7; i++)
        {
            if (i == 0)
            {
                _round.O_Sca[i] = sca16;
            }
            else if (i == 1 | i == 2)
            {
                _round.O_Sca[i] = sca9;
            }
            else
            {
                _round.O_Sca[i] = sca7;
            }
        }

        AllData.Add(_round);

        // Entry 38: seven P items and eight O items.
        _round.IsPanel = false;
        _round.P_Num = 7;
        _round.P_Pos = new Vector3[] {new Vector3(-9f, 6.6f, 0),
                              new Vector3(0, 15.6f, 0),
                              new Vector3(19f, 15.6f, 0),
                              new Vector3(27.8f, 6.6f, 0),
                              new Vector3(19f, -3.1f, 0),
                              new Vector3(9f, -11.3f, 0), new Vector3(0f, -20.4f, 0), };

        _round.P_Sca = new Vector3[7];
        // Only index 4, the item at (19, -3.1), gets 1.1; the other six get 1.0.
        for (int i = 0; i < 7; i++)
        {
            if (i == 4)
            {
                _round.P_Sca[i] = sca12;
            }
            else
            {
                _round.P_Sca[i] = sca1;
            }
        }

        _round.O_Num = 8;
        _round.O_Pos = new Vector3[] {new Vector3(0, -11.4f, 0),
                              new Vector3(0, 6.6f, 0),
                              new Vector3(-20.4f, 6.6f, 0),
                              new Vector3(-20.4f, -11.4f, 0),
                              new Vector3(19, 6.6f, 0),
                              new Vector3(0, 21.6f, 0),
                              new Vector3(19, 21.6f, 0),
                              new Vector3(-20.7f, 21.6f, 0), };

        _round.O_Sca = new Vector3[8];
        // The first five O items get 1.2 and the last three, on the row at y = 21.6, get 0.35.
        for (int i = 0; i < 8; i++)
        {
            if (i < 5)
            {
                _round.O_Sca[i] = sca2;
            }
            else
            {
                _round.O_Sca[i] = sca8;
            }

        }

        AllData.Add(_round);

        // Entry 39, the last: eleven P items on a diamond lattice with 8-unit steps in x and
        // 7-unit steps in y, and sixteen O items, all at 0.7.
        _round.IsPanel = false;
        _round.P_Num = 11;
        _round.P_Pos = new Vector3[] {new Vector3(4, 0, 0),
                              new Vector3(12, 7, 0),
                              new Vector3(20, 0, 0),
                              new Vector3(12, -7, 0),
                              new Vector3(28, 7, 0),
                              new Vector3(28, -7, 0),
                              new Vector3(36, 0, 0),
                              new Vector3(28, -21, 0),
                              new Vector3(28, 21, 0),
                              new Vector3(12, 21, 0), new Vector3(12, -21, 0), };

        _round.P_Sca = new Vector3[11];
        for (int i = 0; i < 11; i++)
        {
            _round.P_Sca[i] = sca2;
        }

        _round.O_Num = 16;
        _round.O_Pos = new Vector3[] {new Vector3(28, 0, 0),
                              new Vector3(12, 0, 0),
                              new Vector3(12, 14, 0),
                              new Vector3(20, 7, 0),
                              new Vector3(20, -7, 0),
                              new Vector3(12, -14, 0),
                              new Vector3(-28, -14, 0),
                              new Vector3(-20, -7, 0),
                              new Vector3(-20, 7, 0),
                              new Vector3(-28, 14, 0),
                              new Vector3(-28, 0, 0),
                              new Vector3(-12, 0, 0),
                              new Vector3(4f, 21, 0), new Vector3(4f, -21, 0),
                              new Vector3(4f, 14, 0), new Vector3(4, -14, 0), };

        _round.O_Sca = new Vector3[16];
        for (int i = 0; i < 16; i++)
        {
            _round.O_Sca[i] = sca18;
        }

        // The fortieth and final Add, after which AllData holds indices 0 to 39.
        AllData.Add(_round);
    }

}
