/*
 * Fills gimmickSetDictionary with a fixed table of layouts. Each GimmickSet name maps to a
 * 16-entry list, and the entry at index i is either null or a row of exactly i+1 strings. Every
 * string in a row is either a GimmickSetElement name turned to text or string.Empty. An empty
 * string holds a position that names no element. setGimmickSetDictionary builds each table with
 * collection initializers, then adds it under its key, reusing two locals from one set to the
 * next. The method only adds and never clears or checks existing keys, so it expects
 * gimmickSetDictionary to exist and to hold none of these names when it runs.
 */
using System.Collections.Generic;

public partial class GimmickSetDefine
{
    /// <summary>
    /// Registers 43 sets, one block per set. Each block has the same three steps: take the key
    /// text, build a new table, then Add it. To read a table, use the count of positions n and look
    /// at index n-1. A null there means the set has no layout of that length; otherwise the row
    /// lists what goes in positions 0 to n-1. For example, Domino at index 4 is a row of five
    /// Domino names. Each set here has all 16 indices, null or not, so any index from 0 to 15 can
    /// be read without going out of range.
    /// </summary>
    void setGimmickSetDictionary()
    {
        // The key is the string form of the GimmickSet member, not the member itself, so lookups
        // must use the same text. Domino appears both as a set name here and as an element name
        // inside rows, but only the GimmickSet form is used as a key.
        var gimmickSetName = GimmickSet.Domino.ToString();
        // Domino is the only table with a row at every index from 0 to 15, so any length from 1 to
        // 16 has a layout. Row i is i+1 copies of the Domino element with no empty positions. For
        // example, index 3 holds four Domino names and index 15 holds sixteen.
        var gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() }
        };
        // Add keeps a reference to the list just built. The next block assigns a brand-new list to
        // gimmickSet instead of clearing this one, which is what leaves the stored Domino table
        // untouched when the local is reused.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        // The same gimmickSetName local is overwritten for each block; Add has already stored the
        // earlier string, so reusing the variable does not change the earlier key.
        gimmickSetName = GimmickSet.BallOnRail.ToString();
        // All 16 rows exist. Position 0 is always BallOnRail_1 and the remaining positions are
        // BallOnRail_2, with one exception. The 15-position row at index 14 puts
        // BallOnRail_2WindingBallStart at position 6, with five BallOnRail_2 before it and eight
        // after. For example, index 2 reads BallOnRail_1, BallOnRail_2, BallOnRail_2, and index 0
        // is BallOnRail_1 alone.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.BallOnRail_1.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2WindingBallStart.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() },
            new List<string> { GimmickSetElement.BallOnRail_1.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString(), GimmickSetElement.BallOnRail_2.ToString() }
        };
        // After this Add, the dictionary holds two tables, Domino and BallOnRail, each reachable
        // only by its key text.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        // The key uses the GimmickSet member CarBallMove1, while the rows draw on three
        // GimmickSetElement members, CarBallMove1 to CarBallMove3.
        gimmickSetName = GimmickSet.CarBallMove1.ToString();
        // All 16 rows exist, but their shape changes with length. Length 1 is CarBallMove1 alone.
        // Length 2 is CarBallMove1 followed by one empty position. Length 3 is CarBallMove1,
        // CarBallMove2 and CarBallMove3 with no gap. From length 4 on, CarBallMove2 stays at
        // position 1, CarBallMove3 moves to the last position, and n-3 empty positions fill the
        // space between them. For example, index 5 (six positions) reads CarBallMove1,
        // CarBallMove2, three empties, CarBallMove3.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.CarBallMove1.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), string.Empty },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() },
            new List<string> { GimmickSetElement.CarBallMove1.ToString(), GimmickSetElement.CarBallMove2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CarBallMove3.ToString() }
        };
        // Once this table is stored, a caller asking for CarBallMove1 with a length of 2 gets a
        // row whose second entry is empty rather than an element name.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        // DiceRolling and TriangleFall share one shape: a single element, usable only at length 1.
        gimmickSetName = GimmickSet.DiceRolling.ToString();
        // Only index 0 has a row, the single DiceRolling element. Indices 1 to 15 are null, so
        // every length above 1 has no layout for this set. The fifteen nulls are still written out
        // to keep the list at 16 entries, so index-based reads do not run past the end.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.DiceRolling.ToString() },
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null
        };
        // This Add stores the DiceRolling table with fifteen null slots after its one usable row.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.TriangleFall.ToString();
        // The table has the same shape as DiceRolling: index 0 holds the single TriangleFall
        // element and the other fifteen entries are null, so only a length of 1 has a layout.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.TriangleFall.ToString() },
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null
        };
        // After this Add, two stored tables, DiceRolling and TriangleFall, offer a layout only at
        // index 0.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.TrianglePush.ToString();
        // Only lengths 1, 2 and 3 have layouts, and each uses its own element rather than
        // repeating one. TrianglePush_1 fills length 1. TrianglePush_2 plus one empty position
        // fills length 2. TrianglePush_3 plus two empty positions fills length 3. The element
        // therefore identifies the length: a length of 4 or more reads one of the thirteen
        // trailing nulls.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.TrianglePush_1.ToString() },
            new List<string> { GimmickSetElement.TrianglePush_2.ToString(), string.Empty },
            new List<string> { GimmickSetElement.TrianglePush_3.ToString(), string.Empty, string.Empty },
            null, null, null, null, null, null, null, null, null, null, null, null, null
        };
        // Three rows and thirteen nulls are stored here, so the table's Count is 16 like every
        // other table in this method.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        // CarStraight is the first table with a null at index 0, so a one-position layout is not
        // available for it.
        gimmickSetName = GimmickSet.CarStraight.ToString();
        // Rows exist for lengths 2 to 6, 8, 10, 12, 14, 15 and 16; lengths 1, 7, 9, 11 and 13 are
        // null. Each row starts with the CarStraight element, and every other position is
        // CarStraightRoad, with no empty positions. For example, index 7 (eight positions) is
        // CarStraight followed by seven CarStraightRoad names, and index 1 is CarStraight followed
        // by one road.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() },
            new List<string> { GimmickSetElement.CarStraight.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString(), GimmickSetElement.CarStraightRoad.ToString() }
        };
        // The stored CarStraight table has five null gaps among its sixteen entries, and the
        // lengths it skips differ from the gaps in other tables.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Pendulum.ToString();
        // Only lengths 2 and 3 have rows. Length 2 is Pendulum followed by an empty position.
        // Length 3 adds a Domino element in the last position. That Domino is the same element
        // text used by the Domino set, so a row may name elements that also appear in another
        // set's table. Index 0 and indices 3 to 15 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.Pendulum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.Pendulum.ToString(), string.Empty, GimmickSetElement.Domino.ToString() },
            null, null, null, null, null, null, null, null, null, null, null, null, null
        };
        // Pendulum is stored with thirteen trailing nulls after its two rows, keeping the 16-entry
        // size.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        // The key is FallPole, but each row begins with the distinct FallPoleStart element.
        gimmickSetName = GimmickSet.FallPole.ToString();
        // Only even lengths from 2 to 16 have rows; every odd length is null. A row is built from
        // pairs: FallPoleStart with an empty position, then n/2-1 pairs of FallPole with an empty
        // position. For example, index 5 (six positions) reads FallPoleStart, empty, FallPole,
        // empty, FallPole, empty, which is two FallPole pairs. Named elements therefore sit only
        // at even positions and empties only at odd ones.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.FallPoleStart.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty, GimmickSetElement.FallPole.ToString(), string.Empty }
        };
        // After this Add, FallPole is the first stored table in which each odd length is null.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Screw.ToString();
        // Lengths 2 to 5 each use their own element, and the element number is one less than the
        // length. Screw1 fills length 2, Screw2 length 3, Screw3 length 4 and Screw4 length 5. The
        // element is in position 0 and the rest of the positions are empty. For example, index 3
        // reads Screw3 followed by three empties. Index 0 and indices 5 to 15 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.Screw1.ToString(), string.Empty },
            new List<string> { GimmickSetElement.Screw2.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Screw3.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Screw4.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null, null, null, null, null, null, null, null, null, null, null
        };
        // Screw's eleven trailing nulls mean no layout is available for lengths 6 to 16.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        // The set key is JumpBall2, while its closing element is JumpBall_End, a name that does
        // not carry the 2.
        gimmickSetName = GimmickSet.JumpBall2.ToString();
        // Only even lengths from 2 to 16 have rows. Each row starts with JumpBall2, ends with
        // JumpBall_End, and has n-2 JumpBall2_2 elements between them. For example, index 3 (four
        // positions) reads JumpBall2, JumpBall2_2, JumpBall2_2, JumpBall_End. At length 2 the
        // middle is empty, so JumpBall2 is followed directly by JumpBall_End.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.JumpBall2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall2_2.ToString(), GimmickSetElement.JumpBall_End.ToString() }
        };
        // This stores JumpBall2 under its own key; the JumpBall set later in the method is a
        // separate table with different rows.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.SemiCircle.ToString();
        // Only even lengths from 2 to 16 have rows, and odd lengths are null. A row is n/2 repeats
        // of the pair SemiCircle with an empty position, with no distinct start or end element.
        // For example, index 7 (eight positions) holds four SemiCircle names, each followed by an
        // empty position. Unlike FallPole, the first element is the same as the rest.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty, GimmickSetElement.SemiCircle.ToString(), string.Empty }
        };
        // After this Add, SemiCircle sits alongside FallPole in the dictionary with the same null
        // pattern but a different first element.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.WindingBallStart.ToString();
        // Only lengths 3 to 7 have rows. Each row starts with WindingBallStart and ends with one
        // empty position. The n-2 positions between alternate WindingBall1 and WindingBall2,
        // always starting with WindingBall1. For example, index 6 (seven positions) reads
        // WindingBallStart, WindingBall1, WindingBall2, WindingBall1, WindingBall2, WindingBall1,
        // empty. Indices 0 and 1 and indices 7 to 15 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.WindingBallStart.ToString(), GimmickSetElement.WindingBall1.ToString(), string.Empty },
            new List<string> { GimmickSetElement.WindingBallStart.ToString(), GimmickSetElement.WindingBall1.ToString(), GimmickSetElement.WindingBall2.ToString(), string.Empty },
            new List<string> { GimmickSetElement.WindingBallStart.ToString(), GimmickSetElement.WindingBall1.ToString(), GimmickSetElement.WindingBall2.ToString(), GimmickSetElement.WindingBall1.ToString(), string.Empty },
            new List<string> { GimmickSetElement.WindingBallStart.ToString(), GimmickSetElement.WindingBall1.ToString(), GimmickSetElement.WindingBall2.ToString(), GimmickSetElement.WindingBall1.ToString(), GimmickSetElement.WindingBall2.ToString(), string.Empty },
            new List<string> { GimmickSetElement.WindingBallStart.ToString(), GimmickSetElement.WindingBall1.ToString(), GimmickSetElement.WindingBall2.ToString(), GimmickSetElement.WindingBall1.ToString(), GimmickSetElement.WindingBall2.ToString(), GimmickSetElement.WindingBall1.ToString(), string.Empty },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // WindingBallStart is stored here as a set key. The element BallOnRail_2WindingBallStart
        // inside the BallOnRail table is a separate element name.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Billiard.ToString();
        // Rows exist for lengths 2, 3, 4 and every even length up to 16; lengths 1 and 5 and the
        // odd lengths from 7 on are null. Length 3 is the one odd row, and there Billiard2 follows
        // Billiard1 directly, with one trailing empty. For the even lengths, the row is Billiard1,
        // k empties, Billiard2, k empties, where k = n/2-1. For example, index 9 (ten positions)
        // has four empties after each element, and length 2 is Billiard1 with one empty.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty },
            new List<string> { GimmickSetElement.Billiard1.ToString(), GimmickSetElement.Billiard2.ToString(), string.Empty },
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.Billiard1.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.Billiard2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // The Billiard table is stored with two named elements per row, apart from its length-2
        // row, which has one.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.FunnelBall.ToString();
        // Rows exist for lengths 3, 4, 6, 8, 10, 12, 14, 15 and 16; the other lengths are null.
        // Each row is FunnelBall, an empty position, then n-2 FunnelBallTube elements with no
        // trailing empty. For example, index 5 (six positions) reads FunnelBall, empty, then four
        // tubes. Index 2 is the shortest row, with a single tube after the gap.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString() },
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            null,
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            null,
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            null,
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            null,
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            null,
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() },
            new List<string> { GimmickSetElement.FunnelBall.ToString(), string.Empty, GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString(), GimmickSetElement.FunnelBallTube.ToString() }
        };
        // FunnelBall is stored here. FunnelBallCar, near the end of the method, is a separate key
        // with its own table.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.CarFall.ToString();
        // Rows exist for lengths 3, 5, 7, 9, 11, 13, 15 and 16; the even lengths below 15 are
        // null, as are lengths 1 and 2. Each row is the CarFall element followed by n-1 empty
        // positions, so only position 0 names anything. For example, index 4 is CarFall with four
        // empties, and index 15 is CarFall with fifteen empties.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.CarFall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // CarFall is stored. The next block, HammerBall, reuses the same null pattern and the same
        // single-element layout.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.HammerBall.ToString();
        // The table has the same shape as CarFall: rows only at lengths 3, 5, 7, 9, 11, 13, 15 and
        // 16, each the HammerBall element in position 0 followed by n-1 empty positions. For
        // example, index 6 (seven positions) is HammerBall and six empties.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.HammerBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // HammerBall is added with eight rows and eight nulls.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.RotationPole.ToString();
        // Rows use the same lengths as CarFall: 3, 5, 7, 9, 11, 13, 15 and 16. Each row is
        // RotationPole, then n-2 RotationPoleBar elements, then RotationPoleEnd, with no empty
        // positions. For example, index 4 (five positions) reads RotationPole, three
        // RotationPoleBar, RotationPoleEnd. The shortest row, length 3, has a single bar.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            null,
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() },
            new List<string> { GimmickSetElement.RotationPole.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleBar.ToString(), GimmickSetElement.RotationPoleEnd.ToString() }
        };
        // RotationPole is stored with its end element always in the last position of each row.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.SpearBloon.ToString();
        // Only lengths 3 to 7 have rows, and each length uses its own element, numbered two less
        // than the length. SpearBloon1 fills length 3 and SpearBloon5 fills length 7. Each row is
        // that element followed by n-1 empty positions. For example, index 4 reads SpearBloon3 and
        // four empties. Indices 0 and 1 and indices 7 to 15 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.SpearBloon1.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SpearBloon2.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SpearBloon3.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SpearBloon4.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SpearBloon5.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // SpearBloon is added with nine trailing nulls, so no layout exists beyond seven
        // positions.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.FanBall.ToString();
        // Every length from 3 to 16 has a row, and only indices 0 and 1 are null. Each row is the
        // FanBall element followed by n-1 empty positions. For example, index 9 (ten positions) is
        // FanBall and nine empties. The element is the same at every length, so the length is
        // shown only by the number of empties.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FanBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // FanBall is stored with fourteen usable rows, more than any set with a single-element row
        // that is filled only with empties.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.SlopeBall.ToString();
        // Rows exist for lengths 4, 5, 7, 9, 11, 13, 15 and 16; lengths 1 to 3, 6 and the even
        // lengths from 8 to 14 are null. Each row is the SlopeBall element followed by n-1 empty
        // positions. For example, index 3 is SlopeBall with three empties. Length 5 is the one
        // place where two adjacent lengths both have rows before 15 and 16.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SlopeBall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // SlopeBall is stored. CapsuleSlopeBall and DentSlopeBall later in the method are separate
        // keys with road elements instead of empties.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Wheel.ToString();
        // Rows exist for lengths 4, 6, 8, 10, 12, 14, 15 and 16; odd lengths below 15 are null, as
        // are lengths 1 to 3. Each row is Wheel, then n-2 WheelRoad elements, then one trailing
        // empty position. For example, index 5 (six positions) reads Wheel, four WheelRoad, empty.
        // At length 4 the row is Wheel, two roads, empty.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty },
            new List<string> { GimmickSetElement.Wheel.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), GimmickSetElement.WheelRoad.ToString(), string.Empty }
        };
        // Wheel is added with its trailing empty kept in the last position of every row.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Xylophone.ToString();
        // The table has two groups. Lengths 4 to 10 each use their own head element, numbered two
        // less than the length: Xylophone_2 at length 4 up to Xylophone_8 at length 10. Each of
        // these rows is the head followed by n-1 empties. Lengths 11 to 14 are null. Lengths 15
        // and 16 share Xylophone_9, followed by eight empties, then Xylophone_Road elements, then
        // Xylophone_Road_Slope last. Length 15 has five roads and length 16 has six. Lengths 1 to
        // 3 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            new List<string> { GimmickSetElement.Xylophone_2.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Xylophone_3.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Xylophone_4.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Xylophone_5.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Xylophone_6.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Xylophone_7.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.Xylophone_8.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.Xylophone_9.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road_Slope.ToString() },
            new List<string> { GimmickSetElement.Xylophone_9.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road.ToString(), GimmickSetElement.Xylophone_Road_Slope.ToString() }
        };
        // Xylophone is stored with a four-row gap in the middle of its table, between its two
        // groups of rows.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.DominoBuilding.ToString();
        // Rows exist only for lengths 4, 6, 8, 15 and 16. Each row is DominoBuilding and three
        // empty positions, then n-4 Domino elements. For example, index 7 (eight positions) ends
        // in four Domino names, and index 3 (four positions) has none. The Domino elements are the
        // same text used by the Domino set.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            new List<string> { GimmickSetElement.DominoBuilding.ToString(), string.Empty, string.Empty, string.Empty },
            null,
            new List<string> { GimmickSetElement.DominoBuilding.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            null,
            new List<string> { GimmickSetElement.DominoBuilding.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            null,
            null,
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.DominoBuilding.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() },
            new List<string> { GimmickSetElement.DominoBuilding.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString(), GimmickSetElement.Domino.ToString() }
        };
        // DominoBuilding is added with eleven null entries across its sixteen.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.StepsDomino.ToString();
        // Rows exist for lengths 4, 5 and 7 to 16, while lengths 1 to 3 and 6 are null. Each row
        // is StepsDomino_1 and an empty position, then n-4 StepsDomino_2, then StepsDomino_3, then
        // a trailing empty. For example, length 4 reads StepsDomino_1, empty, StepsDomino_3,
        // empty, with no StepsDomino_2. Length 7 (index 6) has three StepsDomino_2.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDomino_1.ToString(), string.Empty, GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_2.ToString(), GimmickSetElement.StepsDomino_3.ToString(), string.Empty }
        };
        // StepsDomino is stored; StepsDominoCar, added later, is a separate key with a longer
        // opening gap.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.JumpBall.ToString();
        // Every length from 5 to 16 has a row, and indices 0 to 3 are null. Each row is JumpBall,
        // then n-2 JumpBallDrum elements, then one trailing empty. For example, index 4 (five
        // positions) reads JumpBall, three JumpBallDrum, empty. This table does not use the
        // JumpBall_End element that appears in the JumpBall2 rows.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty },
            new List<string> { GimmickSetElement.JumpBall.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), GimmickSetElement.JumpBallDrum.ToString(), string.Empty }
        };
        // JumpBall is stored under its own key, separate from the JumpBall2 table added earlier.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.DominoLarge.ToString();
        // Rows exist for lengths 5, 6, 7, 9, 11, 13, 15 and 16. Each row is DominoLarge, an empty
        // position, n-4 DominoLarge_Middle, DominoLarge_End, and a trailing empty. For example,
        // index 4 (five positions) has one Middle, and index 8 (nine positions) has five. Lengths
        // 1 to 4, 8 and the even lengths from 10 to 14 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty },
            new List<string> { GimmickSetElement.DominoLarge.ToString(), string.Empty, GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_Middle.ToString(), GimmickSetElement.DominoLarge_End.ToString(), string.Empty }
        };
        // DominoLarge is added with an empty position on each side of its named run.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.CapsuleSlopeBall.ToString();
        // Rows exist for lengths 5, 8, 10, 12, 14, 15 and 16. Each row is CapsuleSlopeBall
        // followed by n-1 CapsuleSlopeBallRoad elements, with no empty positions. For example,
        // index 7 (eight positions) has seven roads. Lengths 6 and 7 are null, a wider gap than
        // most tables leave between their first two rows.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() },
            null,
            null,
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() },
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() },
            new List<string> { GimmickSetElement.CapsuleSlopeBall.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString(), GimmickSetElement.CapsuleSlopeBallRoad.ToString() }
        };
        // CapsuleSlopeBall is stored with nine null entries.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.StepsDominoCar.ToString();
        // Every length from 5 to 16 has a row. Each row is StepsDominoCar_1 and two empty
        // positions, then n-5 StepsDominoCar_2, then StepsDominoCar_3, then a trailing empty. For
        // example, length 5 reads StepsDominoCar_1, empty, empty, StepsDominoCar_3, empty, with no
        // _2. Index 8 (nine positions) has four StepsDominoCar_2.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty },
            new List<string> { GimmickSetElement.StepsDominoCar_1.ToString(), string.Empty, string.Empty, GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_2.ToString(), GimmickSetElement.StepsDominoCar_3.ToString(), string.Empty }
        };
        // StepsDominoCar is added; it differs from StepsDomino by one more leading empty and so
        // needs one more position at its shortest.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.BookOnBall.ToString();
        // Rows exist for lengths 5, 7, 9, 11, 13, 15 and 16, and the head element depends on the
        // length. Lengths 5 and 7 use BookOnBall_1 with two empties, lengths 9 and 11 use
        // BookOnBall_2 with five empties, and lengths 13, 15 and 16 use BookOnBall_3 with eight
        // empties. After the empties come BookOnBall_End and then BookOnBall_Road elements to the
        // end. For example, index 10 (eleven positions) reads BookOnBall_2, five empties, End,
        // four roads.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.BookOnBall_1.ToString(), string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString() },
            null,
            new List<string> { GimmickSetElement.BookOnBall_1.ToString(), string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString() },
            null,
            new List<string> { GimmickSetElement.BookOnBall_2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString() },
            null,
            new List<string> { GimmickSetElement.BookOnBall_2.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString() },
            null,
            new List<string> { GimmickSetElement.BookOnBall_3.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString() },
            null,
            new List<string> { GimmickSetElement.BookOnBall_3.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString() },
            new List<string> { GimmickSetElement.BookOnBall_3.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BookOnBall_End.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString(), GimmickSetElement.BookOnBall_Road.ToString() }
        };
        // BookOnBall is stored. Its End element sits before the road elements rather than in the
        // last position.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.MarbleBall.ToString();
        // Rows exist for lengths 6, 7 and 9 to 16, while lengths 1 to 5 and 8 are null. Each row
        // is MarbleBall, then n-2 MarbleTube elements, then MarbleTube_End, with no empty
        // positions. For example, index 5 (six positions) has four tubes, and index 15 has
        // fourteen.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            null,
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() },
            new List<string> { GimmickSetElement.MarbleBall.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube.ToString(), GimmickSetElement.MarbleTube_End.ToString() }
        };
        // MarbleBall is added with ten usable rows.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.DentSlopeBall.ToString();
        // Rows exist for lengths 6, 8, 10, 12, 14, 15 and 16. Each row is DentSlopeBall followed
        // by n-1 DentSlopeBallRoad elements, with no empties. For example, index 5 (six positions)
        // has five roads. Lengths 1 to 5 and the odd lengths from 7 to 13 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() },
            null,
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() },
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() },
            new List<string> { GimmickSetElement.DentSlopeBall.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString(), GimmickSetElement.DentSlopeBallRoad.ToString() }
        };
        // DentSlopeBall is stored; its row shape matches CapsuleSlopeBall, but it uses different
        // lengths.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.LoopBall.ToString();
        // Rows exist only for lengths 7, 9, 11, 13, 15 and 16. Each row opens with LoopBall_1,
        // LoopBall_2, LoopBall_3 and two empty positions, continues with n-6 LoopBall_4, and ends
        // with LoopBall_End. For example, index 6 (seven positions) has a single LoopBall_4, and
        // index 15 (sixteen positions) has ten. Seven positions is the minimum because the fixed
        // parts alone take six.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            null,
            null,
            null,
            new List<string> { GimmickSetElement.LoopBall_1.ToString(), GimmickSetElement.LoopBall_2.ToString(), GimmickSetElement.LoopBall_3.ToString(), string.Empty, string.Empty, GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.LoopBall_1.ToString(), GimmickSetElement.LoopBall_2.ToString(), GimmickSetElement.LoopBall_3.ToString(), string.Empty, string.Empty, GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.LoopBall_1.ToString(), GimmickSetElement.LoopBall_2.ToString(), GimmickSetElement.LoopBall_3.ToString(), string.Empty, string.Empty, GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.LoopBall_1.ToString(), GimmickSetElement.LoopBall_2.ToString(), GimmickSetElement.LoopBall_3.ToString(), string.Empty, string.Empty, GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_End.ToString() },
            null,
            new List<string> { GimmickSetElement.LoopBall_1.ToString(), GimmickSetElement.LoopBall_2.ToString(), GimmickSetElement.LoopBall_3.ToString(), string.Empty, string.Empty, GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_End.ToString() },
            new List<string> { GimmickSetElement.LoopBall_1.ToString(), GimmickSetElement.LoopBall_2.ToString(), GimmickSetElement.LoopBall_3.ToString(), string.Empty, string.Empty, GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_4.ToString(), GimmickSetElement.LoopBall_End.ToString() }
        };
        // LoopBall is added with six leading nulls, the most of any table here.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.CanStraight.ToString();
        // Only lengths 1 to 4 have rows. Each is CanStraight followed by n-1 empty positions, so
        // length 1 is the element alone and index 3 is the element with three empties. Indices 4
        // to 15 are null.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.CanStraight.ToString() },
            new List<string> { GimmickSetElement.CanStraight.ToString(), string.Empty },
            new List<string> { GimmickSetElement.CanStraight.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.CanStraight.ToString(), string.Empty, string.Empty, string.Empty },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // CanStraight is stored; OfficeChair, two blocks later, has the same shape with a
        // different element.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.CandyStraight.ToString();
        // Only even lengths from 2 to 16 have rows. Each is n/2 repeats of the pair CandyStraight
        // with an empty position, the same pattern as SemiCircle. For example, index 5 (six
        // positions) holds three CandyStraight names at positions 0, 2 and 4.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty },
            null,
            new List<string> { GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty, GimmickSetElement.CandyStraight.ToString(), string.Empty }
        };
        // CandyStraight is added with a null at every odd length.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.OfficeChair.ToString();
        // Only lengths 1 to 4 have rows, each OfficeChair followed by n-1 empties. This matches
        // CanStraight: for example, index 2 is OfficeChair and two empties. Indices 4 to 15 are
        // null.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.OfficeChair.ToString() },
            new List<string> { GimmickSetElement.OfficeChair.ToString(), string.Empty },
            new List<string> { GimmickSetElement.OfficeChair.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.OfficeChair.ToString(), string.Empty, string.Empty, string.Empty },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // OfficeChair is stored with twelve trailing nulls.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.BrainWall.ToString();
        // Every length from 3 to 16 has a row. Each row has BrainWall in position 0 and
        // BrainWallHuman at position (n+1)/2 using integer division, with all other positions
        // empty. For example, length 9 puts BrainWallHuman at position 5 and length 10 also at 5,
        // so the human element moves one step for every two added positions. Indices 0 and 1 are
        // null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, GimmickSetElement.BrainWallHuman.ToString() },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.BrainWall.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.BrainWallHuman.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // BrainWall is added; its second element is placed near the middle of each row rather than
        // at a fixed offset.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Catapult.ToString();
        // Only lengths 4 to 11 have rows, and each uses its own start element, numbered three less
        // than the length. CatapultStart1 fills length 4 and CatapultStart8 fills length 11. The
        // start is followed by n-2 empties, and CatapultEnd takes the last position. For example,
        // index 5 (six positions) reads CatapultStart3, four empties, CatapultEnd. Lengths 1 to 3
        // and 12 to 16 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            null,
            null,
            new List<string> { GimmickSetElement.CatapultStart1.ToString(), string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart2.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart3.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart4.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart5.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart6.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart7.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            new List<string> { GimmickSetElement.CatapultStart8.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.CatapultEnd.ToString() },
            null,
            null,
            null,
            null,
            null
        };
        // Catapult is stored with nulls at both ends of its table.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.FoldingPlate.ToString();
        // Only lengths 1 to 5 have rows. Each is FoldingPlate followed by n-1 empties, for example
        // index 4 with four empties. Indices 5 to 15 are null.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.FoldingPlate.ToString() },
            new List<string> { GimmickSetElement.FoldingPlate.ToString(), string.Empty },
            new List<string> { GimmickSetElement.FoldingPlate.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FoldingPlate.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FoldingPlate.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // FoldingPlate is added with eleven trailing nulls.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.FunnelBallCar.ToString();
        // Only lengths 2 to 5 have rows, and each uses its own element numbered one less than the
        // length, the same scheme as Screw. FunnelBallCar1 fills length 2 and FunnelBallCar4 fills
        // length 5, each followed by n-1 empties. Index 0 and indices 5 to 15 are null.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.FunnelBallCar1.ToString(), string.Empty },
            new List<string> { GimmickSetElement.FunnelBallCar2.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FunnelBallCar3.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.FunnelBallCar4.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // FunnelBallCar is stored separately from the FunnelBall table, and none of its rows
        // contains a FunnelBallTube element.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.SeeSawStraight.ToString();
        // Every length from 2 to 16 has a row, and only index 0 is null. SeeSawStraight is in
        // position 0 and SeeSawStraightEnd at position (n+1)/2 using integer division, with the
        // rest empty. For example, length 2 puts End at 1, directly after the start, and lengths
        // 13 and 14 both put it at 7. The placement rule is the same as BrainWall's.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), GimmickSetElement.SeeSawStraightEnd.ToString() },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString() },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
            new List<string> { GimmickSetElement.SeeSawStraight.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, GimmickSetElement.SeeSawStraightEnd.ToString(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
        };
        // SeeSawStraight is added with fifteen usable rows.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.Domino_Train.ToString();
        // Every length from 2 to 16 has a row, and only index 0 is null. Rows alternate
        // Domino_Train1 and Domino_Train2, always starting with Domino_Train1, so even positions
        // hold Train1 and odd positions hold Train2. For example, index 4 (five positions) ends
        // with Domino_Train1, and index 5 (six positions) ends with Domino_Train2. There are no
        // empty positions.
        gimmickSet = new List<List<string>>
        {
            null,
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString() },
            new List<string> { GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString(), GimmickSetElement.Domino_Train1.ToString(), GimmickSetElement.Domino_Train2.ToString() }
        };
        // Domino_Train is stored under its own key, separate from the plain Domino table.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);

        gimmickSetName = GimmickSet.ShipStraight.ToString();
        // Only lengths 1 to 7 have rows. Each is ShipStraight followed by n-1 ShipStraightCylinder
        // elements, so length 1 is ShipStraight alone and index 6 adds six cylinders. Indices 7 to
        // 15 are null.
        gimmickSet = new List<List<string>>
        {
            new List<string> { GimmickSetElement.ShipStraight.ToString() },
            new List<string> { GimmickSetElement.ShipStraight.ToString(), GimmickSetElement.ShipStraightCylinder.ToString() },
            new List<string> { GimmickSetElement.ShipStraight.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString() },
            new List<string> { GimmickSetElement.ShipStraight.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString() },
            new List<string> { GimmickSetElement.ShipStraight.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString() },
            new List<string> { GimmickSetElement.ShipStraight.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString() },
            new List<string> { GimmickSetElement.ShipStraight.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString(), GimmickSetElement.ShipStraightCylinder.ToString() },
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        // This last Add completes the 43 keys. Nothing after it resets the locals, and the method
        // returns with every table held only through gimmickSetDictionary.
        gimmickSetDictionary.Add(gimmickSetName, gimmickSet);
    }
}
