/*
 * Builds, on construction, an ordered catalog of gimmick parameter records and then calls
 * setGimmickSetDictionary once the catalog is complete. The constructor assigns a new list to
 * gimmickSetParams and appends one GimmickSetDefine.GimmickSetParam per gimmick. Each record
 * carries a GimmickSet.TYPE category (START, GOAL, STRAIGHT, CURVE, CRANK, UTURN or INTER), and
 * the categories are interleaved rather than grouped. Two goal records go through a local variable
 * so their hidden flag can be set before they join the list. gimmickSetDictionary is created by
 * its field initializer, which runs before the constructor body, so it already exists when the
 * final call is made.
 */
using System.Collections.Generic;
/// <summary>
/// ギミックのプレファブ名やカテゴリ一覧などを記述。
/// </summary>
public partial class GimmickSetDefine
{
	/// <summary>ギミック名をキーに、そのギミックが設置できる方向のリストのリストを格納</summary>
	public Dictionary<string, List<List<string>>> gimmickSetDictionary = new Dictionary<string, List<List<string>>>();

	/// <summary>
	/// Takes no arguments and does all its work here, so every new GimmickSetDefine builds its own
	/// catalog from scratch. List&lt;T&gt;.Add appends, so a record's index is its place in this
	/// sequence. For example, StartObj is index 0, Goal1 is 1 and Domino_curve is 2. Inserting a
	/// record anywhere above the last Add shifts every later record's index up by one.
	/// </summary>
	public GimmickSetDefine ()
    {
        // A fresh list is assigned rather than appending to an existing one. Because of this,
        // constructing a second instance never doubles the records: each instance's list is empty
        // when the first Add below runs.
        gimmickSetParams = new List<GimmickSetParam>();

        // Every call in this constructor passes eleven arguments in one fixed order. They are a
        // GimmickSet.TYPE category, an identifier string, a Japanese title and description, a
        // UnityEngine.Vector3, a float, an int, two more floats, and an English title and
        // description that go with the Japanese pair. The int here is 3, a value passed only by
        // StartObj, Goal1, Domino_curve, BallOnRailCurve, FallBallCurve, BallTree, Domino_Uturn0
        // and BallOnRail. Most other records pass -1.
        gimmickSetParams.Add(new GimmickSetParam(
            GimmickSet.TYPE.START,
            "StartObj",
            "スロープボール",
            "ストッパーが外れると積み木の坂に止まっているボールが転がります。ピタゴランで1番シンプルな仕掛けです。",
            new UnityEngine.Vector3(0f, 1f, 0f),
            50f,
			3,
			-45f,
			55f,
			"Slope ball",
			"When the stopper comes off the ball will stop rolling on the slope of the building block. This is the simplest trick in this App."));

		// The first GOAL record comes right after the first START record. Its titles びっくり箱 and
		// Jack-in-the-Box are reused by Goal11 near the end. Goal11 differs from this record in
		// the identifier, the Vector3 ((0,6,0) against (0,2,0)), the float (50 against 20) and the
		// int (-1 against 3), and it is the one marked hidden.
		gimmickSetParams.Add(new GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal1",
			"びっくり箱",
			"ピタゴラン初めてのゴールです。箱が開くとピタゴランの旗が上がります。感じが出るまでだいぶ時間をかけて作りました。",
			new UnityEngine.Vector3(0f, 2f, 0f),
			20f,
			3,
			-45f, 55f,
			"Jack-in-the-Box",
			"This is the first goal of this App. When the box opens, the flag of this App goes up. I spent a lot of time till it feels like it."));

		// From here on the nested type is written with its full GimmickSetDefine.GimmickSetParam
		// name. Inside GimmickSetDefine, the short and full spellings bind to the same nested
		// type, so these records are built exactly as the two above.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"Domino_curve",
			"ドミノカーブ",
			"ドミノのカーブです。並んだドミノが90度曲がります。これだけだと数が少なくてちょっと寂しい感じがします。",
			new UnityEngine.Vector3(-2f, 1f, 2f),
			20f,
			3,
			-45f,
			55f,
			"Domino curve",
			"It is a curve of Domino. The aligned dominoes bend 90 degrees. If it is only this, there are few numbers and it makes me feel a bit lonely."));

		// The title ボールレール and English title Ball rail also appear on BallOnRail (STRAIGHT),
		// BallOnRailCrank (CRANK) and BallOnRailUturn (UTURN). The titles alone therefore cannot
		// tell these four records apart. The identifier string is the argument that differs in
		// every record of this constructor.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"BallOnRailCurve",
			"ボールレール",
			"ボールがレールの上を走ります。ストレートで出てくるものと同じです。見栄えを良くするために270度のカーブにしました。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			50f,
			3,
			-45f, 55f,
			"Ball rail",
			"The ball runs over the rail. It is the same as what comes out straight. I made it a curve of 270 degrees to make it look good."));

		// The categories are not kept together: CURVE records appear here near the top and again
		// far down the list. A new record of any category can simply be appended at the end
		// without moving the existing ones.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"FallBallCurve",
			"だんだん隙間が開くやつ",
			"先に行くほど角度が広がったレールの上をボールが転がります。ある程度進むとボールが落ちて次の仕掛けにつながります。",
			new UnityEngine.Vector3(-2f, 4f, 0f),
			50f,
			3,
			-45f, 55f,
			"Guy opens gradually gap",
			"The ball rolls over the rail whose angle goes ahead. Proceeding to a certain extent, the ball falls and leads to the next trick."));

		// BallTree's Vector3 has a y of 12. That is the largest y among all CURVE records in this
		// list; most of them use 1.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"BallTree",
			"ボールツリー",
			"木をモチーフにした仕掛けです。葉っぱの上をボールが転がって落ちる、そんなイメージです。ちょっとテンポが悪いです。",
			new UnityEngine.Vector3(-1f, 12f, 0f),
			50f,
			3,
			-45f,
			55f,
			"Ball tree",
			"It is a trick that made wood motif. It is such an image that the ball rolls on the leaf and falls. A bit tempo is bad."));

		// UnityEngine.Vector3.zero equals new Vector3(0f, 0f, 0f), which Goal6 writes out
		// explicitly. Domino_Crank is also the first of three records titled ドミノ and Domino,
		// together with Domino and Domino_Crank2. Only the identifiers separate the three.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"Domino_Crank",
			"ドミノ",
			"ドミノのクランクです。クランクとは直角の狭いカーブが2つ交互に繋がっている道路形状のことを言います。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f,
			55f,
			"Domino",
			"It is Domino's crank. Crank is a road shape where two narrow curves perpendicular to each other are connected alternately."));

		// This second CRANK record keeps the int at -1. The record after it, Domino_Uturn0,
		// switches back to 3, so the int values are not sorted by category or by position.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallCrank",
			"レールスロープ",
			"坂になっているレールの上をボールが転がります。3つのレールをすべりおりると次の仕掛けにつながります。",
			new UnityEngine.Vector3(-1f, 2f, 4f),
			50f,
			-1,
			-45f, 55f,
			"Rail slope",
			"The ball rolls on the rail that is on the slope. Sliding three rails leads to the next trap."));

		// Domino_Uturn0 and Domino_Uturn1 differ by the trailing digit of the identifier. They
		// also differ in all their numbers: (0,1,5), 50f and 3 against (-2.5,1,5), 40f and -1.
		// Keep the two identifiers distinct when copying this pattern.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"Domino_Uturn0",
			"ドミノターン",
			"ドミノのUターンです。Uターンとは進路を180度変えて今までの進行方向とは反対に進むことです。アルファベットのUにちなんでいます。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			50f,
			3,
			-45f,
			55f,
			"Domino turn",
			"It is Domino's U-turn. U-turn is to change the course by 180 degrees and go to the opposite direction to the way we have been. It is named after the U of the alphabet."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"Domino_Uturn1",
			"180度カーブ",
			"ドミノの180度カーブです。ピタゴランのドミノはちゃんと物理法則に乗っ取っていますが、重力の強さは通常の10倍になっています。",
			new UnityEngine.Vector3(-2.5f, 1f, 5f),
			40f,
			-1,
			-45f, 55f,
			"180 degrees curve",
			"It is Domino's 180 degree curve. Domino of Pitagoran is properly taking over the physical law, but the strength of gravity is ten times as much as usual."));

		// A z of 5 in the Vector3 recurs in most UTURN records (for example Domino_Uturn0, this
		// one, BallOnRailUturn and BalanceUturn) and in several CRANK records such as
		// Domino_Crank2 and HarfPipeCrank. UturnBallCar and BoomerangUturn pass a z of 0 instead.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"Seesaw_Uturn",
			"シーソーターン",
			"シーソーが倒れてボールが転がります。ピタゴランではじめに登場したシーソーの仕掛けになります。最後はレールを転がって繋がります。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			40f,
			-1,
			-45f,
			55f,
			"Seesaw turn",
			"The seesaw collapses and the balls roll. It becomes the trick of a seesaw that first appeared in Pythagoran. Lastly I roll around the rail and connect."));

		// This is the first INTER record. Like BallInter, SeesawInter, BarFall, CubeBridgeInter,
		// BallWarp_Inter, ClockInter and BallInter2, it passes Vector3.zero. TunnelInter,
		// DominoThroughInter and BuildingInter pass nonzero vectors.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"Domino_inter",
			"交差ドミノ",
			"なぞった線が交差すると出てくる仕掛けの1つです。上を通るドミノと下を通るドミノが交差します。横断歩道に似ています。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Cross Domino",
			"It is one of the tricks that comes out when traced lines cross. Domino passing through above and Domino passing underneath intersect. It is similar to a pedestrian crossing."));

		// This is the first STRAIGHT record and the last record in the list to pass an int of 3.
		// All records after it pass -1, -2, 4 or 5 there.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"BallOnRail",
			"ボールレール",
			"レールの上をボールが走ります。基本的な仕掛けになります。短いよりはある程度長めの直線で使う方がオススメです。",
			UnityEngine.Vector3.zero,
			50f,
			3,
			-45f,
			55f,
			"Ball rail",
			"The ball runs on the rail. It becomes a basic gimmick. It is recommended to use straight lines to some extent rather than short."));

		// The float after the Vector3 ranges across this list from 10 (TriangleCurve,
		// DominoThroughInter) to 100 (DentSlopeBall). The 85 here is near the top of that range.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"CapsuleSlopeBall",
			"カプセルスロープ",
			"輪っかの中をボールが転がりながら坂を下ります。輪っかを動くように作るのがとても苦労した仕掛けです。",
			UnityEngine.Vector3.zero,
			85f,
			-1,
			-45f,
			55f,
			"Capsule slope",
			"As the ball rolls in the ring we will go down the slope. It is a tricky challenge to make a ringer move."));

		// CarFall passes 30f as its last float, where most records pass 55f. RotationPole,
		// CoinCurve and ClockStart are the other records that pass 30f there. Its 90f before the
		// int is the third-largest value in that position, after DentSlopeBall's 100 and the 95
		// shared by LoopBall and MarbleBall.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"CarFall",
			"スロープサーキット",
			"おもちゃ屋さんで見かける木のおもちゃを再現しました。車が跳ね返りながら走ります。音が気持ちいい仕掛けです。",
			new UnityEngine.Vector3(8f, 12.5f, 0f),
			90f,
			-1,
			-45f,
			30f,
			"Slope Circuit",
			"I recreated the tree toy that I see at a toy shop. The car rebounds and runs. Sound is a good gimmick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"CarStraight",
			"ミニカーGO",
			"ミニカーがゆっくりと走り出します。ピザを運んで届けるのがお仕事です。30分は掛からないので安心です。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f,
			55f,
			"Minicar GO",
			"The minicar slowly starts running. Carrying pizza and delivering it is your job. Because it does not take 30 minutes, it is safe."));

		// The 100f here is the largest value passed in this position by any record. Its Vector3 x
		// of 25 is also among the largest, exceeded only by LoopBall's 35, StepsDominoCar's 28 and
		// MarbleBall's 26.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"DentSlopeBall",
			"坂道落とし穴",
			"仕掛けが動き出すと坂道の穴ぼこに丸太がはまります。次に転がってきたものがその上を走るための道になります。",
			new UnityEngine.Vector3(25f, 10f, 0f),
			100f,
			-1,
			-45f, 55f,
			"Slope pitfalls",
			"When the gimmick moves, the log gets stuck in the hole on the slope. The next thing will be the way to run over it."));

		// The identifier Domino is the bare form. Domino_Crank, Domino_Crank2, Domino_Uturn0,
		// Domino_Uturn1, Domino_inter, Domino_curve and Domino_Train all extend it with a suffix,
		// and letter case matters: Domino_inter is lower-case after the underscore while
		// DominoThroughInter is not.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Domino",
			"ドミノ",
			"ドミノです。気持ち良く次々と倒れます。ピタゴランの仕掛けで1番初めに作った仕掛けの1つです。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Domino",
			"This is Domino. I will fall down one after another comfortably. It is one of the tricks I made in the beginning with this App's trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"DominoLarge",
			"巨大ドミノ",
			"小さいドミノから大きいドミノに段々大きくなりながら倒れていきます。小さい力でも大きなものを倒せます。",
			new UnityEngine.Vector3(22.5f, 5f, 0f),
			70f,
			-1,
			-45f, 55f,
			"Huge domino",
			"It gradually collapses while growing gradually from small Domino to big Domino. You can defeat big things even with small force."));

		// The titles すり鉢ボール and Mortar ball are shared with FunnelStart, a START record. The
		// category and the identifier are what distinguish the two.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"FunnelBall",
			"すり鉢ボール",
			"すり鉢をボールが転がります。すり鉢上のお皿を作るのに時間をかけました。摩擦が少ないのでボールがスルスルと良く滑ります。",
			new UnityEngine.Vector3(10f, 5f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Mortar ball",
			"The ball rolls in a mortar. It took time to make a dish on the mortar. Because the friction is low, the ball slides well as a thrill."));

		// JumpBall, LoopBall, MarbleBall and SlopeBall form a run of four consecutive STRAIGHT
		// records. They are the only records that pass -2 as the int.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"JumpBall",
			"大砲太鼓",
			"大砲と太鼓です。発射されたボールが太鼓の上をジャンプして進みます。大砲の弾はただのボールなので爆発しません。",
			new UnityEngine.Vector3(17f, 2f, -2f),
			50f,
			-2,
			-45f, 55f,
			"Cannon drum",
			"It is a cannon and a drum. The launched ball jumps over the drum and proceeds. Since the cannon 's bullet is just a ball, it does not explode."));

		// LoopBall passes 40f as its last float, and MarbleBall just below passes 50f. Both differ
		// from the 55f that most records use, and LoopBall's x of 35 is the largest Vector3 x in
		// the list.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"LoopBall",
			"ボールコースター",
			"ボールが発射されると宙返りするコースを勢いよく進みます。コース作りに時間をかけました。ダイナミックに動く仕掛けです。",
			new UnityEngine.Vector3(35f, 12f, -2f),
			95f,
			-2,
			-45f, 40f,
			"Ball coaster",
			"When the ball is fired, it will proceed vigorously on a course that will turn back. I spent a lot of time preparing the course. It is a dynamic gimmick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"MarbleBall",
			"マーブルボール",
			"ボールがドサっと落ちてきます。たくさんのボールがコースを転がるので迫力があります。最後はボールが板を押してドミノが倒れます。",
			new UnityEngine.Vector3(26f, 5f, 0f),
			95f,
			-2,
			-45f,
			50f,
			"Marble ball",
			"The ball falls bluntly. There are a lot of power because many balls roll over the course. Finally, the ball pushes the board and Domino collapses."));

		// SlopeBall shares the titles スロープボール and Slope ball with StartObj, the first record. Its
		// Vector3 has y and z both 0, with only x set to 15.5.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"SlopeBall",
			"スロープボール",
			"黄色い積み木の上をボールが転がります。スタートにあるものと一緒です。ボールの摩擦が少ないのでどこまでも転がります。",
			new UnityEngine.Vector3(15.5f, 0f, 0f),
			85f,
			-2,
			-45f, 55f,
			"Slope ball",
			"The ball rolls on the yellow building block. It is with the one at the start. Because the friction of the ball is small, it rolls everywhere."));

		// The components 6.42 and 3.14 are passed as written, with the f suffix making them float
		// literals like every other component in this constructor.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Wheel",
			"タイヤ",
			"スタートすると大きいタイヤが転がります。細い木の道をまっすぐに転がって次の仕掛けにつながります。",
			new UnityEngine.Vector3(6.42f, 0f, 3.14f),
			70f,
			-1,
			-45f,
			55f,
			"tire",
			"A large tire rolls when it starts. It will lead to the next trap by rolling straight a thin tree road."));

		// A CRANK record placed between STRAIGHT records. Position in the list carries no category
		// meaning; only the TYPE argument does.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallOnRailCrank",
			"ボールレール",
			"レールで出来た90度カーブのクランクです。ちょっと単純すぎて面白みに欠けますが基本の仕掛けの1つです。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Ball rail",
			"It is a 90 degree curve crank made of rails. It is a bit simpler and lacks fun but it is one of the basic tricks."));

		// The last of the four Ball rail records. Its Vector3 (0,1,5) and float 40f match
		// Domino_Uturn1's float and Seesaw_Uturn's vector, but no record shares all three numbers
		// with it.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"BallOnRailUturn",
			"ボールレール",
			"転がるスピードが速いと遠心力で飛び出てしまいます。遅いと途中で止まってしまいます。スピードの調整に時間がかかった仕掛けです。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			40f,
			-1,
			-45f,
			55f,
			"Ball rail",
			"If the rolling speed is fast, it will jump out with centrifugal force. If it is late, it stops halfway. It took time to adjust the speed."));

		// StepsDomino and StepsDominoCar are the only records that pass 3f as the last float, the
		// smallest value in that position. Both also use a z of -4 in the Vector3.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"StepsDomino",
			"階段ドミノ",
			"ドミノが倒れながら階段を上がります。階段を上りきると最後はドミノが坂道をスーッと落ちて次の仕掛けにつなげます。",
			new UnityEngine.Vector3(21f, 8f, -4f),
			70f,
			-1,
			-45f, 3f,
			"Stairs domino",
			"Domino goes up stairs while collapsing. When you climb up the stairs you will finally fall dominoes off the slope and lead to the next trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"StepsDominoCar",
			"ドキドキ自動車",
			"ドミノが階段をあがると橋の上を車が走ります。最後は自動車がドミノを落とします。自動車の上に付いているのはホットドッグです。",
			new UnityEngine.Vector3(28f, 12f, -4f),
			70f,
			-1,
			-45f,
			3f,
			"Pounding automobile",
			"When Domino goes up the stairs, the car runs over the bridge. At the end the car drops Domino. It is a hot dog on the top of the car."));

		// SeesawCrank uses a Vector3 whose y is 0, while most non-zero vectors in the list have a
		// y of at least 1.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"SeesawCrank",
			"坂とコップとボールと",
			"ボールがコップに入ると板が倒れて一緒に転がります。コップが止まると中からボールが出てきて次の仕掛けにつながります。",
			new UnityEngine.Vector3(-1f, 0f, 3f),
			70f,
			-1,
			-45f, 55f,
			"The slope, the cup and ball",
			"When the ball enters the cup, the board collapses and rolls together. When the cup stops, the ball comes out from the inside leading to the next trap."));

		// This second INTER record passes Vector3.zero and 50f, the same pair as Domino_inter.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"BallInter",
			"支点力点作用点",
			"板が倒れると端に引っかかったボールがその上を転がり始めます。支点力点作用点の見本のような仕掛けです。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Action point",
			"When the board collapses, the ball caught on the edge starts rolling over it. It is a trick like a sample of the fulcrum power point action point."));

		// BookOnBall and Xylophone below both pass 75f and a negative z (-0.5 and -2.5). This is
		// the only pair of consecutive records sharing that float.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"BookOnBall",
			"ジグザグボール",
			"立てた本の溝をボールが転がります。ジグザグに進んでスピードがでないので次の仕掛けに繋がるまで少し時間がかかります。",
			new UnityEngine.Vector3(23f, 8f, -0.5f),
			75f,
			-1,
			-45f, 55f,
			"Zigzag balls",
			"The ball rolls in the groove of the standing book. It will take a while before going to zigzag and the speed will not be enough so it will take you to the next trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Xylophone",
			"木琴ボール",
			"スタートしてボールが穴に落ちると木琴の音が鳴ります。なるべく長めに仕掛けを作ると最後まで綺麗に音が鳴ります。",
			new UnityEngine.Vector3(15f, 8f, -2.5f),
			75f,
			-1,
			-45f, 55f,
			"Xylophone ball",
			"When the ball starts falling into the hole after starting, the xylophone sounds. If you try to make a gimmick as long as possible, the sound will sound beautifully till the end."));

		// BallSlantUturn passes 55f before the int. This sits between the 40f and 50f used by most
		// of the earlier UTURN records.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"BallSlantUturn",
			"ビッグエアー",
			"ボールがバンクを駆け上がって大きくジャンプします。少し斜めに飛び出すのでちょうどいい場所にUターンして返ってきます。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			55f,
			-1,
			-45f, 55f,
			"Big air",
			"The ball rushes up the bank and jumps big. I jump out a little diagonally so I will make a U - turn to the right place and return."));

		// Goal2 passes 51f as the first of the two trailing floats. Only this record,
		// BallSlopeCrank (140f), TriangleCurve (-30f) and CrankBallCar (135f) depart from -45f
		// there. Goal2 also uses 35f rather than 55f as the last float.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal2",
			"ロケット発射",
			"ゴールするとロケットが発射されます。発射された土台にピタゴランが隠れています。ロケットの爆風が気に入っている仕掛けです。",
			new UnityEngine.Vector3(0f, 3f, 0f),
			45f,
			-1,
			51f,
			35f,
			"Rocket launch",
			"A goal will launch the rocket. Characters are hidden on the launched foundation. It is a trick that likes the rocket blast."));

		// The second START record. Its Vector3 y of 12 matches BallTree and ClockStart and is
		// among the highest y values in the list.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"StartObj2",
			"はしご下り",
			"はしご下りをモチーフにした仕掛けです。少しゆっくりなのがたまにキズです。初めは5段ありましたが修正で3段になりました。",
			new UnityEngine.Vector3(0f, 12f, 0f),
			60f,
			-1,
			-45f,
			55f,
			"Ladders down",
			"It is a trick that made a ladder descent as a motif. Slightly slow is occasionally a crack. There were 5 stages at the beginning, but it changed to 3 steps."));

		// A CURVE record added after START and GOAL records. Records are only ever appended, so
		// this change in category never reorders the records above.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"RotationRailCurve",
			"あっち向いてホイ",
			"ボールが転がリながらレールも回転します。回転する遠心力とレールがゆっくりと坂になることでボールが先に転がります。",
			new UnityEngine.Vector3(-3f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Happy face",
			"As the ball rolls, the rail also rotates. Rolling centrifugal force and the ball rolling first as the rail gently slopes."));

		// TunnelInter is one of the INTER records with a nonzero Vector3, (0,1,0), instead of
		// Vector3.zero.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"TunnelInter",
			"トンネルころり",
			"1つ目の仕掛けはトンネルが転がり、2つ目の仕掛けは止まったトンネルの中をボールが転がります。割と手間がかかった仕掛けです。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Tunnel Effortlessly",
			"The first trick is for the tunnel to roll and the second for the ball to roll in the tunnel. It is a trick that took time and effort."));

		// StartObj3 completes the numbered StartObj identifiers. StartObj2 sits a few records
		// above, and ClockStart later is a separate START record despite its similar Japanese
		// theme.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"StartObj3",
			"時計",
			"時計が12時になると針がドミノを倒します。本当の時計は短い針があリますが、ゲーム内では見えにくいのでなくしました。",
			new UnityEngine.Vector3(-1.2f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Clock",
			"When the clock comes at 12 o'clock, the hands will knock the dominoes. The real watch has short hands but it is hard to see inside the game so I lost it."));

		// Goal3 continues the numbered goal identifiers. Goal1 to Goal13 each appear exactly once
		// in this list, though not in numeric order relative to the other records.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal3",
			"全開扇風機",
			"ゴールすると扇風機が全開で回転しピタゴランが吹き上げられます。フワフワと浮くピタゴランが気持ち良さそうです。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Fully open fan",
			"When you goal, the fan will rotate fully and Pitagoran will be blown up. Fuwafu and floating Pitagoran looks pleasant."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Pendulum",
			"ドミノブランコ",
			"文字通りドミノのブランコです。ドミノがブラブラします。振られたドミノがそのまま飛んでいくというアイデアもありました。",
			new UnityEngine.Vector3(3.5f, 1f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Domino Blanco",
			"It is literally a swing of Domino. Domino is going to hang around. There was also an idea that Domino that was swayed would fly as it was."));

		// HammerBall and HammerUturn further down share the word Hammer. They are different
		// records with different categories (STRAIGHT and UTURN).
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"HammerBall",
			"ガチンコハンマー",
			"ハンマーでボールを打ち出します。打ち出す前のハンマーの溜めがポイントです。スピードが出るのでボールがたまに飛んでいきます。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			55f,
			-1,
			-45f, 55f,
			"Gachinko hammer",
			"I hit a ball with a hammer. The reservoir of the hammer before hitting is the point. Because the speed comes out, the ball will fly occasionally."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"BalanceUturn",
			"天秤ボール",
			"天秤の青いかごにボールが入るとバランスが変わってピンクのかごに入ったボールが飛び出します。テンポのいい仕掛けです。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			50f,
			-1,
			-45f,
			55f,
			"Balance ball",
			"When the ball enters the blue basket of the balance, the balance changes and the ball that entered the pink basket pops out. It's a good tempo."));

		// BallWheelCrank passes a negative z of -2.2, which no other CRANK record here does.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallWheelCrank",
			"支点でくるり",
			"大きいコマが転がって支柱に当たるとそこを基点にくるりとカーブします。90度カーブする所がちょっと可愛いです。",
			new UnityEngine.Vector3(0f, 1f, -2.2f),
			40f,
			-1,
			-45f, 55f,
			"Come around with fulcrum",
			"When a big piece rolls and strikes the support, it curves to the base point there. The place to curve 90 degrees is somewhat cute."));

		// FallPole's Vector3 x of -7 is the most negative x in the list.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"FallPole",
			"柱バタン",
			"ゆっくりと板が倒れます。倒れた板が別の仕掛けにめり込んでしまうので倒れるスピードの調整に時間をかけました。",
			new UnityEngine.Vector3(-7f, 1f, 2.75f),
			55f,
			-1,
			-45f, 55f,
			"Falling Pole",
			"Slowly the plate collapses. Because the collapsed board got stuck in another mechanism, it took time to adjust the falling speed."));

		// RotationPole passes 30f as its last float, one of the four records (with CarFall,
		// CoinCurve and ClockStart) that use 30f there.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"RotationPole",
			"ししおどしボール",
			"背の高いレールにボールが運ばれます。レールを転がりきると箱にボールが入って落ちます。箱と下にある積み木の角度がポイントです。",
			new UnityEngine.Vector3(2f, 1f, 8f),
			75f,
			-1,
			-45f, 30f,
			"Turn ball",
			"The ball is carried to the tall rail. When you can roll over the rail, the ball falls into the box. The angle between the box and the underlying building blocks is the point."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Screw",
			"ぐるぐるボール下り",
			"エレベータを上がるとカラフルなボールが一斉に坂を下ります。ぐるぐるを下る場面がメインですが最後のお皿に入るところも見所です。",
			new UnityEngine.Vector3(5f, 5f, 0f),
			80f,
			-1,
			-45f,
			55f,
			"Screw",
			"As you raise the elevator, colorful balls go down the hill all at once. The scene that goes round and round is the main but the place to enter the last dish is also a point of interest."));

		// JumpBallCurve and JumpBall2 share a prefix with JumpBall but are separate records.
		// JumpBall passes -2 as the int, JumpBall2 passes 4, and this one passes -1.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"JumpBallCurve",
			"トントントン",
			"トントントンとボールが気持ち良くジャンプします。最後の位置にボールが着地するように角度調整に時間をかけました。",
			new UnityEngine.Vector3(0f, 3.5f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Ton Ton Ton",
			"Ton toneson and the ball will jump comfortably. I took time to adjust the angle so that the ball would land at the last position."));

		// The int 4 appears only here, in Billiard and in BallSlopeCrank.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"JumpBall2",
			"ジャンプボール",
			"ボールが落ちるとジャンプしてまた元の高さまで戻って来る仕掛けです。最後は階段を落ちてフィニッシュです。ちょっと強引な仕掛けです。",
			new UnityEngine.Vector3(12f, 1f, 2f),
			60f,
			4,
			-45f, 55f,
			"Jumping ball",
			"When the ball falls it is a trap that jumps back to the original height. The end is the finish after falling down the stairs. It is a bit of a brute force."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"SeesawInter",
			"シーソージャンピン",
			"シーソーの仕掛けの上をボールがジャンプして飛び越える仕掛けです。シーソーとは中央に支点のある長い板の両端に人が乗り上下させる遊び道具のことです。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Jumping seesaw",
			"The ball jumps over and jumps over the trick of the seesaw. A seesaw is a play tool that a person rides up and down at both ends of a long board with a fulcrum in the center."));

		// 80 is an int literal in a float argument position. C# converts it implicitly to 80f, so
		// it behaves exactly like the f-suffixed values in the other records. The int that follows
		// it on the same line is -1 as usual.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"SpearBloon",
			"風船割り",
			"やりが発射されると空に浮かぶ風船が割れます。発射される前の引っ張られる音がいい感じです。ピタゴランの部屋は風がないので風船は流れません。",
			new UnityEngine.Vector3(8f, 10f, 2f),
			80, -1,
			-45f, 55f,
			"Balloon split",
			"When the spear is fired, the balloon floating in the sky breaks. The sound pulled before being fired is a good feeling. The room of this App has no wind so balloons will not flow."));

		// The START records are StartObj, StartObj2, StartObj3, StepsStart, FunnelStart,
		// CubeTowerStart, SeesawStart, RobotStart, BasketStart, ScrewStart, SmartphonesStart and
		// ClockStart.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"StepsStart",
			"階段落ち",
			"階段を四角い積み木が転がり落ちます。アイデアは単純だけど見てるだけでなぜだか楽しい仕掛けの1つです。",
			new UnityEngine.Vector3(-0.5f, 1f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Stairs fall",
			"Square building blocks roll down the stairs. The idea is simple but it is one of the fun mechanisms that is just somehow watching."));

		// PoleRotationCurve and TurnoverCurve just below both pass 35f. The CURVE floats otherwise
		// range from 10f (TriangleCurve) to 50f.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"PoleRotationCurve",
			"ボールトランスポーター",
			"ボールが磁石の力で次の位置まで運ばれます。最後にボールが離れるのは電磁石の電気が切れるからです。",
			new UnityEngine.Vector3(-1f, 1f, 0.5f),
			35f,
			-1,
			-45f, 55f,
			"Ball transporter",
			"The ball is brought to the next position by the force of the magnet. The last time the ball leaves is because the electricity of the electromagnet breaks."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"TurnoverCurve",
			"パタンシステム",
			"ボールが板をひっくり返すと板の裏にあるボールが転がります。地味な割にものすごく時間がかかった仕掛けです。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			35f,
			-1,
			-45f, 55f,
			"Turnover",
			"When the ball flips over the board, the ball on the back of the board rolls. It was a trick that took a tremendously long time."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"SemiCircle",
			"半月板",
			"切ったスイカのような物体がゆらゆら揺れて次の仕掛けにつながります。テンポはいいのですが少し正確性に欠ける仕掛けです。",
			new UnityEngine.Vector3(-6f, 1f, 2f),
			55f,
			-1,
			-45f, 55f,
			"Semicircle",
			"Objects like sawn watermelon will sway and lead to the next trick. The tempo is good, but it is a mechanism that lacks accuracy a bit."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"SeesawCurve",
			"あっち行ってからこっち",
			"ボールが重しをどけると離れた勢いでシーソーが倒れます。たまに重しに裏切られることがあるので注意が必要です。",
			new UnityEngine.Vector3(-1.5f, 1f, 0f),
			40f,
			-1,
			-45f, 55f,
			"From here we go",
			"The seesaw collapses with the momentum that the ball separates from the weight. Sometimes it is betrayed by weight, so be careful."));

		// TriangleCrank passes a Vector3 with a fractional z of 3.5. Its float, int and trailing
		// floats keep the common 50f, -1, -45f and 55f pattern.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"TriangleCrank",
			"滑って倒れて",
			"三角の積み木がゆっくり滑ります。もう1つの坂に入ると90度倒れて次の仕掛けにつながります。三角の先っぽがちょっと怖いです。",
			new UnityEngine.Vector3(-1.5f, 1f, 3.5f),
			50f,
			-1,
			-45f, 55f,
			"Slipped and fell down",
			"The triangular building blocks slowly slide. When you enter another slope you fall down 90 degrees leading to the next trap. The tip of the triangle is a bit scary."));

		// Here the Japanese title argument is the same English text, Back and forth, as the
		// English title. Both title arguments are plain strings and are stored as given.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"DominoBallUturn",
			"Back and forth",
			"斜めになった本の上をボールが転がります。隙間を通ると次に繋がります。Back and forth とは行ったり来たりという意味です。",
			new UnityEngine.Vector3(-1.5f, 1f, 7.3f),
			40f,
			-1,
			-45f, 55f,
			"Back and forth",
			"The ball rolls over the oblique book. After passing through the gap you will be connected next."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"ConeUturn",
			"円すいターン",
			"円すいのコーンが坂を下ると自身の先っぽを支点にくるりとUターンします。単純な仕掛けですが楽しい動きをしてくれます。",
			new UnityEngine.Vector3(-3.5f, 1f, 2.3f),
			35f,
			-1,
			-45f, 55f,
			"Conical turn",
			"When a cone of cone goes down a slope, it makes a U - turn following his tip as a fulcrum. It is a simple gimmick, but it makes fun movements."));

		// Goal4, Goal5 and Goal6 are added consecutively with 35f, -1, -45f and 55f. Goal4 and
		// Goal5 also share the Vector3 (0,3,0).
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal4",
			"ローテーションフラッグ",
			"ゴールすると4つのピタゴランがくるくると回り出します。アメリカなどで見るローラーコースターという遊具に似た仕掛けです。",
			new UnityEngine.Vector3(0f, 3f, 0f),
			35f,
			-1,
			-45f,
			55f,
			"Rotation flag",
			"As you goal, four rounds of Pythagoran roll around. It is a mechanism similar to a plaything called a roller coaster seen in America etc."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal5",
			"卵",
			"ゴールすると卵が割れます。生まれてくるのはピタゴランです。割れた時の音がいい感じでとても気に入っています。",
			new UnityEngine.Vector3(0f, 3f, 0f),
			35f,
			-1,
			-45f,
			55f,
			"Egg",
			"Eggs will crack when you score. What is born is a character. I like the sound when I crack very well and I like it very much."));

		// new UnityEngine.Vector3(0f, 0f, 0f) is the same value as UnityEngine.Vector3.zero used
		// elsewhere. Either spelling produces an equal vector.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal6",
			"噴水ゴール",
			"ゴールすると噴水がふき上がりピタゴランが水中から打ち上げられます。噴水のエフェクトに時間をかけて製作しました。",
			new UnityEngine.Vector3(0f, 0f, 0f),
			35f,
			-1,
			-45f,
			55f,
			"Fountain goal",
			"When you goal, the fountain rises and Pythagoran is launched from underwater. It took time to produce effects of the fountain."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"FanBall",
			"扇風機",
			"扇風機の風に吹かれてボールが転がります。次の仕掛けに移っても風は止まりません。風は他の仕掛けに影響しません。",
			new UnityEngine.Vector3(-1.5f, 0f, 2f),
			50f,
			-1,
			-45f, 55f,
			"Fan",
			"The ball is rolling as it is blown by the fan of the electric fan. The wind will not stop even if shifting to the next trap. The wind does not affect other tricks."));

		// The identifier ends in Start, yet the category passed is STRAIGHT. The TYPE argument,
		// not the identifier, decides a record's category. The float 80 is again an int literal
		// that converts implicitly to 80f.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"WindingBallStart",
			"くねくねボール",
			"ボールが落ちた勢いで坂をくねくねと上り下りします。思ったよりも距離が稼げなかったので高い位置から落とすことになりました。",
			new UnityEngine.Vector3(0.5f, 4f, 2f),
			80,
			-1,
			-45f, 55f,
			"Winding ball",
			"With the momentum the ball fell, I climb up and down the slope. Because I could not earn a distance than I expected, I decided to drop it from a high position."));

		// CarBallMove1 is the first record to pass 5 as the int. The others that pass 5 are
		// BallCrank2, FunnelStart, CubeTowerStart, SeesawStart and RobotStart.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"CarBallMove1",
			"ボール下り+車",
			"交互に配置された坂をボールが転がり落ちます。3マス以上の長さで使うとボールが車に運ばれるようになります。最後は車が転びます。",
			new UnityEngine.Vector3(-2.5f, 4f, 2f),
			45f,
			5,
			-45f,
			55f,
			"Ball down + car",
			"The ball rolls on alternating slopes. If you use more than 3 squares, the ball will be carried to the car. The car turns at the end."));

		// BarFall is an INTER record while BarFall_Uturn just below is UTURN. The shared prefix
		// does not link them; each stands as its own record.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"BarFall",
			"くるりとするり",
			"ピンクの仕掛けは柱が倒れてから滑って次に繋がります。黄色の仕掛けは倒れた柱が棒に当たってくるりと回ります。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f,
			55f,
			"Nursery rush",
			"The pink gimmick slides and then connects after the pillar collapses. The yellow gimmick will roll around as the fallen pole hits the stick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"BarFall_Uturn",
			"スロウスロウ",
			"垂直に立った積み木がゆっくりとスロープを滑ります。最後は倒れて次に繋がります。ゆっくりとした仕掛けなので早送りしたくなります。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			45f,
			-1,
			-45f, 55f,
			"Slowly slowly",
			"A vertically standing building block slowly slides on the slope. The last one collapses and connects next. Because it is a slow trick, I want to fast forward."));

		// Written on one line, this call still has the same eleven arguments in the same order as
		// the multi-line calls. Line layout has no effect on the record.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(            GimmickSet.TYPE.INTER,            "CubeBridgeInter",            "階段越え",            "階段を転がる四角い箱の仕掛けの上を柱がジャンプします。交差の仕掛けは2つを合わせて1つの仕掛けになります。",            UnityEngine.Vector3.zero,            50f,            -1,            -45f, 55f,            "Beyond stairs",            "The pillar will jump over the mechanism of the square box rolling down the stairs. The gimmick of intersection is a gimmick by combining the two."));

		// BallCrank2 passes 5 as the int where the earlier BallCrank passed -1. The trailing digit
		// again separates two records with a shared stem.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallCrank2",
			"卵の殻",
			"白い連続したバンクをボールが転がります。バンクとは自動車レースでカーブが傾斜している競走路。またその傾斜部分のことを言います。",
			new UnityEngine.Vector3(-0.5f, 2f, 2f),
			45f,
			5,
			-45f,
			55f,
			"Egg shell",
			"The ball rolls in a white continuous bank. Bank is a race where the curve is inclined in a car race. It also refers to that sloping part."));

		// FunnelStart, CubeTowerStart and SeesawStart are three consecutive START records. All
		// pass 5 as the int together with -45f and 55f.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"FunnelStart",
			"すり鉢ボール",
			"すり鉢をボールが螺旋状に転がります。穴に落ちるのはわかっていますが何度も転がしたくなります。",
			new UnityEngine.Vector3(0f, 2f, 0f),
			45f,
			5,
			-45f,
			55f,
			"Mortar ball",
			"The ball spirally rolls around the mortar. I know I will fall into a hole, but I want to roll many times."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"CubeTowerStart",
			"積み木くずし",
			"倒れた積み木が次の仕掛けをうごがします。簡単に見えますが出来上がるまでに時間のかかった仕掛けの1つです。",
			new UnityEngine.Vector3(-3f, 3f, 0f),
			40f,
			5,
			-45f,
			55f,
			"Loose building blocks",
			"A collapsed block will move on to the next trick. It looks easy, but it is one of the tricks that took time to be completed."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"SeesawStart",
			"シーソーブロック",
			"シーソーの上を積み木がスライドします。シーソーのフラフラ感が割と上手く表現できたと思います。微妙な調整が肝です。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			45f,
			5,
			-45f,
			55f,
			"Seesaw block",
			"The building blocks slide on the seesaw. I think that the feeling of the hula flora of the seesaw could be expressed quite well. Subtle adjustment is liver."));

		// Billiard shares the English title Billiards with BallInter2, an INTER record. Billiard
		// passes 4 as the int and BallInter2 passes -1.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Billiard",
			"ビリヤード",
			"ビリヤードを参考に作った仕掛けです。並んだボールの先頭に当たると最後尾のボールが飛び出します。長めの直線に使うのがオススメです。",
			new UnityEngine.Vector3(5.5f, 1f, 2f),
			65f,
			4,
			-45f,
			55f,
			"Billiards",
			"It is a trick made by referring to billiards. When the ball hit the top of the line of balls, the ball at the end will pop out. It is recommended to use it for a longer straight line."));

		// BallSlopeCrank passes 140f as the first trailing float, the largest value in that
		// position, combined with the int 4. CrankBallCar is the only other record with a value
		// above 100 there (135f).
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallSlopeCrank",
			"ジグザグ坂道",
			"名前の通りジグザグとした坂道です。間をボールが転がります。2つ目のちょっとした坂道がほんの少しだけジグザグの方に傾いています。",
			new UnityEngine.Vector3(0.5f, 1f, 2f),
			70f,
			4,
			140f,
			55f,
			"Zigzag slope",
			"As the name suggests, it is a slope with a zigzag. The ball rolls in between. The second little slope is leaning towards zigzags only a little bit."));

		// CoinCurve passes 30f as its last float, like CarFall, RotationPole and ClockStart.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"CoinCurve",
			"くるっとコイン",
			"コインが転がって次の仕掛けにつながります。少し正確性にかけることがあります。本物のお金で遊んではいけません。",
			new UnityEngine.Vector3(-4.625f, 1f, 0f),
			35f,
			-1,
			-45f, 30f,
			"Flipping coin",
			"The coin rolls and leads to the next trick. Sometimes it will be slightly more accurate. Do not play with real money."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallBoundCrank",
			"反発係数0.9",
			"ボールが2つの板を跳ね返りながら進みます。ちょっと嘘くさいですが板とボールの反発係数がとても高いのです。",
			new UnityEngine.Vector3(-0.5f, 3f, 2f),
			55f,
			-1,
			-45f, 55f,
			"Recovery coefficient 0.9",
			"The ball bounces back on the two boards. It is a little lie, but the coefficient of restitution of the board and the ball is very high."));

		// FunnelBallCurve passes 35f as its last float, a value shared only with Goal2.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"FunnelBallCurve",
			"270R",
			"青いバンクをボールがカーブします。90度カーブだとすぐ終わってしまうので270度カーブにして少し味付けしました。",
			new UnityEngine.Vector3(-2.5f, 2f, 0f),
			45f,
			-1,
			-45f, 35f,
			"270R",
			"The ball curves in the blue bank. Since it will end soon if it is a 90 degree curve, it seems to be a 270 degree curve and seasoned a little."));

		// DiceRolling and TriangleFall pass identical numbers: (0,3,0), 40f, -1, -45f and 55f.
		// TrianglePush matches them as well, so only the identifier and texts separate these three
		// STRAIGHT records.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"DiceRolling",
			"階段シーソー",
			"階段とシーソーの合体装置です。サイコロが可愛く転がって次につながります。1マス目にだけ出現する仕掛けになっています。",
			new UnityEngine.Vector3(0f, 3f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Stairs seesaw",
			"It is a unit of stairway and seesaw coalescence. The dice rolls lovely and connects next. It is a mechanism to appear only in the first square."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"BallWarp_Inter",
			"ワープボール",
			"1つ目の仕掛けはトンネルをボールがくぐります。2つ目の仕掛けはトンネルの地下水道をボールが通り抜けます。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Warp ball",
			"The first piece of equipment goes through the tunnel through the ball. The second trick is for the ball to pass through the tunnel underground water service."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"PlateBarCurve",
			"回転プレイト",
			"正方形の板が落ちると棒に当たってひっくり返ります。縦にひっくり返って次は横にひっくり返るのが味噌です。",
			new UnityEngine.Vector3(-1.5f, 4f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Rotation plait",
			"When a square plate falls it hits the bar and turns over. Turn over vertically and next turn over sideways."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"TriangleFall",
			"積み木すべり",
			"滑った積み木が床について倒れます。トン、スー、トンという流れがこぢんまりしていて少しほっとします。1マス目にのみ出現します。",
			new UnityEngine.Vector3(0f, 3f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Building blocks slip",
			"A sliding block gets over the floor. The movement is snug and a little relieved. It only appears on the first square."));

		// Goal7 passes Vector3.zero, as Goal9 does later. Most other GOAL records set a positive
		// y.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal7",
			"花火",
			"スイッチが入ると筒からピタゴランが打ち上げられます。打ち上げられたピタゴランは少し経つと爆発して花火になります。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f,
			55f,
			"Fireworks",
			"When the switch turns on, character is launched from the cylinder. The character that was launched will explode and become a fireworks after a while."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"TrianglePush",
			"積み木プッシャー",
			"転がった丸い棒が三角形の積み木をゆっくりと押し出します。位置エネルギーが運動エネルギーに変換されます。",
			new UnityEngine.Vector3(0f, 3f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Building block pusher",
			"The rolled round rod slowly pushes the triangle building block. Positional energy is converted into kinetic energy."));

		// RobotStart passes 25f before the int. That is the smallest value among the START records
		// and the last use of the int 5 in the list.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"RobotStart",
			"ロボットウォーク",
			"スタートするとロボットが歩き始めます。お腹について出っ張りで次の仕掛けを動かします。体を左右に降って歩く姿が可愛らしいです。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			25f,
			5,
			-45f, 55f,
			"Robot Walk",
			"The robot begins to walk as it starts. About the stomach move the next trap with the bulge. The figure that walks walking down the side to the side is pretty."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"PencilUturn",
			"鉛筆転がし",
			"鉛筆が倒れると坂道を転がって次の仕掛けにつながります。鉛筆がコロコロ転がる音がとても気持ちのいい仕掛けです。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			50f,
			-1,
			-45f,
			55f,
			"Roll pencil",
			"If the pencil collapses, it will roll on a slope leading to the next trap. The sound that the pencil rolls is a very pleasant gimmick."));

		// Goal8 sets only the x component of its Vector3, to 0.75.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal8",
			"風船ゴール",
			"ゴールすると空気入れによって風船が膨らみます。膨らみきると破裂してピタゴランが現れます。ちょっと手品っぽい仕掛けです。",
			new UnityEngine.Vector3(0.75f, 0f, 0f),
			35f,
			-1,
			-45f,
			55f,
			"Balloon goal",
			"When you goal it will inflate the balloon. When it swells out, a character bursts and a character appears. It's a magic trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"ClockInter",
			"時計クロス",
			"時計をモチーフにした仕掛けです。針が180度回るとボールが針の上を渡ります。一見時計に見えてちょっと時計ではありません。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Watch Cross",
			"It is a gimmick based motif. When the needle turns 180 degrees, the ball cross over the needle. It looks like a clock at first sight and it is not a bit of a clock."));

		// BasketStart's Vector3 y of 5 is set on a START record, following StartObj2's 12. The
		// START records do not share one common vector.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"BasketStart",
			"バスケットボール",
			"スタートすると人形がボールを投げます。ゴールに入ると仕掛けのスタートになります。ゴールがスタートというちょっと変わったスタートです。",
			new UnityEngine.Vector3(0f, 5f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Basketball",
			"The doll throws the ball when you start. When entering the goal it will be the start of a gimmick. The goal is a bit different start with a start."));

		// CanStraight's English title Can also appears on CylinderCrank near the end. The
		// identifiers differ.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"CanStraight",
			"空き缶コロコロ",
			"名前の通り空き缶が転がるシンプルな仕掛けです。飲み終わった空き缶はゴミ箱に捨てましょう。",
			new UnityEngine.Vector3(-2f, 2f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Can",
			"As the name suggests, a simple trick is to roll empty cans. Let's discard empty cans after drinking in the garbage can."));

		// WatermelonCurve passes 30f before the int, the lowest among the CURVE records after
		// TriangleCurve's 10f.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"WatermelonCurve",
			"西瓜",
			"倒れた西瓜がカーブして次の仕掛けにつながります。原産は熱帯アフリカのサバンナ地帯や砂漠地帯。",
			new UnityEngine.Vector3(-2f, 1f, 0f),
			30f,
			-1,
			-45f, 55f,
			"Watermelon",
			"The collapsed watermel curves and leads to the next trick. Originally tropical African savanna and desert areas."));

		// 70.0f is the same float value as 70f. The extra decimal does not change the argument.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"SpoonCrank",
			"カップとスプーン",
			"テーブルを滑り落ちたカップとその中に入ったスプーンがメインの仕掛けです。転がった時のスプーンにたまに裏切られます。",
			UnityEngine.Vector3.zero,
			70.0f,
			-1,
			-45f, 55f,
			"Cap&Spoon",
			"The main trick is the cup that slid down the table and the spoon inside it. It is betrayed occasionally in the spoon when rolling."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"BallInter2",
			"ビリヤードクロス",
			"ビリヤードのようにボールがぶつかる交差です。最初に止まったボールがもう1度動くところがポイントです。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f, 55f,
			"Billiards",
			"It is an intersection where balls hit like billiards. The point where the ball that stopped for the first time moves once again is the point."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal9",
			"宝箱",
			"ゴールすると宝箱が開きます。中身は開いて見るまでのお楽しみです。",
			UnityEngine.Vector3.zero,
			50f,
			-1,
			-45f,
			55f,
			"Treasure chest",
			"When you goal it will open a treasure box. The contents are not treasure."));

		// Domino_Crank2 is the third record titled ドミノ and Domino. Unlike Domino_Crank, which
		// passes Vector3.zero, it passes (0,1,5).
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"Domino_Crank2",
			"ドミノ",
			"ドミノのクランクの別バージョンです。ドミノの遊び方は並べて倒すだけでなく、ドミノの数字を使った様々な遊び方があります。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			50f,
			-1,
			-45f,
			55f,
			"Domino",
			"It is another version of Domino's crank. In addition to defeating side by side how to play Domino, there are various ways of playing using Domino numbers."));

		// The identifier HarfPipeCrank is also passed unchanged as the English title.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"HarfPipeCrank",
			"パイプクランク",
			"半分に切られたパイプをボールが滑りながら進みます。パイプの摩擦が少ないのでボールがよく滑ります。",
			new UnityEngine.Vector3(0f, 1f, 5f),
			50f,
			-1,
			-45f,
			55f,
			"HarfPipeCrank",
			"The ball slides while cutting the pipe cut in half. Because the friction of the pipe is small, the ball slides well."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"DominoBallCurve",
			"ドミノとボールのカーブ",
			"ボールがドミノを倒すと円を書いてドミノが倒れます、1周したドミノが初めのボールを押し出して次の仕掛けに繋ぎます。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Domino&Ball",
			"When the ball topples Domino, Domino will collapse by writing a circle, Domino who made a lap pushes out the first ball and connects to the next trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"DominoBuilding",
			"3段ドミノ",
			"3階建のドミノの建物です。階数が上がる為に設置された仕掛けがポイントです。ドミノの倒れる姿が立体的に見られます。",
			new UnityEngine.Vector3(10.5f, 4f, 0f),
			60f,
			-1,
			-45f, 55f,
			"3 step domino",
			"It is a building of three-story Domino. The mechanism set up to rise the floor is the point. Three-dimensional view of Domino's fallen figure."));

		// Goal10's Vector3 y of 6 is later matched by the hidden goals Goal11 and Goal12.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal10",
			"サインポール",
			"床屋さんにあるくるくる回るポールのことです。赤と青のラインは動脈と静脈だという説がありますが諸説あるようです。",
			new UnityEngine.Vector3(0f, 6f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Signpole",
			"It is Paul that turns around at the barber 's. There is a theory that red and blue lines are arteries and veins, but there seems to be various opinions."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"CandyStraight",
			"キャンディストレート",
			"棒つきの雨が倒れると自身の飴の部分の重さでくるりと回転します、回転した棒が次の仕掛けにつなぎます。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			40f,
			-1,
			-45f, 55f,
			"CandyStraight",
			"When the rain with a stick collapses, it rotates by the weight of its own candy part, the rotated stick leads to the next trap."));

        // ScrewStart is a START record separate from the STRAIGHT record Screw. Only the category
        // and the full identifier tell them apart.
        gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
            GimmickSet.TYPE.START,
            "ScrewStart",
            "回転エレベータ",
            "回転すると渦巻きになったポールが回転することでボールが登って行きます。1番上に上がったらボールが落ちて次の仕掛けに繋がります。",
            new UnityEngine.Vector3(-2f, 3f, 0f),
            40f,
            -1,
            -45f,
            55f,
            "Rotating elevator",
            "As the spiral turns, the spirally wound poles rotate and the balls will climb. When going up to the top, the ball falls and leads to the next trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"BallJumpCrank",
			"ジャンプクランク",
			"ボールが勢いよくジャンプすると、離れた坂道に着地して次の仕掛けに繋がります。ジャンプが気持ち良い仕掛けです。",
			new UnityEngine.Vector3(-1f, 1f, 5f),
			40f,
			-1,
			-45f, 55f,
			"JumpCrank",
			"When the ball jumps vigorously, it will land on a remote slope leading to the next trick. Jump is a pleasant gimmick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"HammerUturn",
			"トンカチUターン",
			"支えがなくなったトンカチがひっくり返って次の仕掛けにつながります。ゲンノウ、トンカチ、ナグリ、ハンマー、カケヤなどさまざまな名で呼ばれています。",
			new UnityEngine.Vector3(-1f, 1f, 5f),
			50f,
			-1,
			-45f,
			55f,
			"Hammer",
			"Tonkachi, which has lost support, turns over and leads to the next trap. It is called by various names such as Gengen, Tonkati, Nagari, Hammer, Kayaja."));

		// SmartphonesStart and ClockStart share the Vector3 x of -0.74 and pass 55f before the
		// int. Their y components differ (8 against 12).
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"SmartphonesStart",
			"スマホ",
			"スタートするとスマホに着信があります、バイブによって落下すると梯子の足場をくるくる回りながら落ちます。",
			new UnityEngine.Vector3(-0.74f, 8f, 0f),
			55f,
			-1,
			-45f, 55f,
			"Smartphone",
			"There is an incoming call on the smartphone when you start, when you fall by the vibe, it falls while spinning the ladder's scaffold."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"OfficeChair",
			"オフィスチェア",
			"オフィスチェアが転がって次の仕掛けに繋がります。オフィスで滑って近くの電話をとったり、ものを取りに行ったりすることありますよね。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Office chair",
			"The office chair rolls and leads to the next trick. You may slide at the office to pick up a nearby phone or go pick up something."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"BoardCurve",
			"2枚のボード",
			"1枚目のボードが倒れるとそれをきっかけに2枚目のボードが交差して倒れます、ボードが縦に立っているので少しふらついています。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Two plates",
			"When the first board falls down, the second board crosses and collapses as a trigger, because the board stands vertically, it is a little staggering."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"BrainWall",
			"脳壁",
			"スタートすると人の形にくり抜かれた壁が迫ってきます。ギリギリうまくすり抜けると次の仕掛けにつながります。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			40f,
			-1,
			-45f, 55f,
			"BrainWall",
			"When you start, the wall hollowed out in the shape of a person approaches. When you pass through it well, it leads to the next trick."));

		// CompassUturn's Vector3 (-5, 5, 4.5) sets all three components, with a z of 4.5 where
		// most UTURN records use 5.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"CompassUturn",
			"コンパスUターン",
			"文房具のコンパスが床に刺さっています。スタートすると針を支点にくるっと半回転して次の仕掛けにつながります。",
			new UnityEngine.Vector3(-5f, 5f, 4.5f),
			30f,
			-1,
			-45f, 55f,
			"compass Uturn",
			"The stationery compass is stuck on the floor. When you start it will make a half turn around the needle as a fulcrum and lead to the next trick."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"MagnetCrank",
			"磁石クランク",
			"スタートして磁石が解放されると木を軸に回転する鉄の板に向かって勢いよく飛び出します。鉄の板に当たると回転して次の仕掛けにつながります。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			30f,
			-1,
			-45f, 55f,
			"MagnetCrank",
			"When you start and release the magnet, you will jump out swiftly toward the iron plate rotating about the tree. When it hits the iron plate it rotates and leads to the next trap."));

		// TriangleCurve passes 10f, the smallest value in that float position, and -30f as the
		// first trailing float. It is the only record with a negative value other than -45f there.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CURVE,
			"TriangleCurve",
			"三角定規カーブ",
			"文房具の三角定規が床に立っています。スタートした衝撃で定規が倒れて次の仕掛けに当たります。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			10f,
			-1,
			-30f,
			55f,
			"Set-square",
			"The triangle ruler of the stationery stands on the floor. The ruler collapses with the shock that started and it corresponds to the next trick."));

		// DominoThroughInter shares the 10f minimum with TriangleCurve. It is an INTER record with
		// a nonzero Vector3, (0,1,0).
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"DominoThroughInter",
			"すり抜けドミノ",
			"板でつながれたタイヤがドミノの間をギリギリですり抜けます。当然ですがドミノが先に倒れているとタイヤは通過できません。",
			new UnityEngine.Vector3(0f, 1f, 0f),
			10f,
			-1,
			-45f, 55f,
			"Through the domino",
			"The tire which is connected by the board will pass through dominoes with a momentary rush. Naturally it is impossible for the tire to pass if Domino is falling first."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.START,
			"ClockStart",
			"目覚まし時計",
			"いつもの朝のように目覚まし時計のアラームからスタートします。アラームで震えた時計が坂道を転がると次の仕掛けにつながります。最近は持っている人少ないのかな？",
			new UnityEngine.Vector3(-0.74f, 12f, 0f),
			55f,
			-1,
			-45f,
			30f,
			"Alarm Clock",
			"I start from the alarm of the alarm clock like usual morning. When the trembling trembling with an alarm rolls on a slope, it leads to the next trick. Recently I guess there are few people I have?"));

		// Catapult passes 45f as its last float, a value no other record uses there.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Catapult",
			"ターザンロープ",
			"みなさんがやったことのあるターザンロープがモチーフです。公園では大人気で子供の行列ができていますね。スタート地点に戻ってくるようなタイプもあるようです。",
			new UnityEngine.Vector3(5f, 5f, 0f),
			55f,
			-1,
			-45f, 45f,
			"Flying fox",
			"The Tarzan rope that everyone has done is a motif. It is very popular in the park and a queue of children is made. There seems to be a type that comes back to the starting point."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"FoldingPlate",
			"関節",
			"2枚の板が関節のようにつながった仕掛けです。スタートすると片一方の板が床を滑って仕掛け全体が倒れて次の仕掛けにつながります。",
			new UnityEngine.Vector3(-2f, 5f, 0f),
			50f,
			-1,
			-45f, 55f,
			"Joint",
			"It is a mechanism by which two boards are connected like a joint. When you start, one board slides on the floor and the trap gets over and the whole falls, leading to the next trap."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"UturnBallCar",
			"坂乗せ自動車",
			"車の上にある坂道をボールが転がります。車も同時にスタートするのでボールの着地地点に次の仕掛けがくるように調節しています。",
			new UnityEngine.Vector3(-1f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Slope on top of the car",
			"The ball rolls on the slope on the car. Since the car also starts at the same time, we adjust it so that the next trap will come to the landing point of the ball."));

		// CrankBallCar passes 135f as the first trailing float, second only to BallSlopeCrank's
		// 140f. UturnBallCar, this record and FunnelBallCar form a run of three car records in
		// three different categories.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"CrankBallCar",
			"らせん自動車",
			"車の上にあるらせんの溝をボールが転がります。車も同時にスタートするのでボールの着地地点に次の仕掛けがくるようになっています。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			30f,
			-1,
			135f,
			55f,
			"Screw on top of the car",
			"The ball rolls in the groove of the spiral above the car. Since the car also starts at the same time, the next trap has come to the landing point of the ball."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"FunnelBallCar",
			"すり鉢自動車",
			"車の上にあるすり鉢をボールが転がります。ボールがすり鉢を転がると同時に車がスタートするので、ボールが着地する場所にちょうど次の仕掛けがきています。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Funnel on top of the car",
			"The ball rolls in a mortar on the car. As the ball rolls around the mortar, the car starts at the same time, so the next train arrives just where the ball lands."));


		// A reusable local lets a record be adjusted after its constructor runs and before it is
		// added. The null initializer is replaced at once. Because the variable can hold null,
		// GimmickSetParam is a reference type, so the list stores a reference to the same object
		// this variable points to.
		GimmickSetDefine.GimmickSetParam param = null;

		// Goal11 is built like the other records. It is held in param instead of being passed
		// straight to Add, so its hidden field can be set first.
		param = new GimmickSetDefine.GimmickSetParam(GimmickSet.TYPE.GOAL,
			"Goal11",
			"びっくり箱",
			"びっくり箱です、英語では「Jack-in-the-Box」というそうです、中身はゴールしてからのお楽しみです。画像は1つめのゴールと同じに見えますが違います。",
			new UnityEngine.Vector3(0f, 6f, 0f),
			50.0f,
			-1,
			-45f, 55f,
			"Jack-in-the-Box",
			"It is a surprise box, contents are pleasure from goal. The image looks the same as the first goal, but it is not."
			);
		// Set before the Add. Since the list keeps a reference to this same object, setting the
		// field after the Add would still reach the stored record, provided param had not yet been
		// reassigned.
		param.hidden = true;
		gimmickSetParams.Add(param);

		// Reassigning param to a new record leaves Goal11 unchanged in the list. The list holds
		// its own reference to the earlier object; only the local variable moves on to Goal12.
		param = new GimmickSetDefine.GimmickSetParam(GimmickSet.TYPE.GOAL,
			"Goal12",
			"サッカーボール",
			"ゴールするとどこからかサッカーボールが降ってきます。跳ねたボールにちょっとした仕掛けが入っていますが、それはゴールしてからのお楽しみです。",
			new UnityEngine.Vector3(0f, 6f, 0f),
			50.0f,
			-1,
			-45f, 55f,
			"Football",
			"When I reach the goal, soccer balls come down from somewhere. A little gimmick is included in the bounced ball, but it is pleasure from the goal.");
		// Goal11 and Goal12 are the only records in this constructor whose hidden field is
		// assigned. Every other record keeps the value it had when its constructor returned.
		param.hidden = true;
		gimmickSetParams.Add(param);

		// Ordinary records continue after the hidden goals. The hidden records therefore sit
		// between visible ones, not at the tail of the list, and their indices shift if anything
		// is inserted above them.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"SeeSawStraight",
			"シーソーストレート",
			"シーソーを使った短い直線の仕掛けです。シーソーにボールが乗るとその重みで傾いて、もう一方のボールが転がりだします。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			40.0f,
			-1,
			-45f,
			55f,
			"SeesawStraight",
			"It is a short straight gimmick using a seesaw. When the ball rides on the seesaw, it tilts with its weight and the other ball rolls out."));

		// BoomerangUturn passes a z of 0 where most UTURN records use 5. Its x of -5 matches
		// CompassUturn.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.UTURN,
			"BoomerangUturn",
			"ブーメラン",
			"ブーメランを使ったUターンする仕掛けです。これはオーソドックなV字型ブーメランになります。次の仕掛けにつながるか少し不安な仕掛けでもあります。",
			new UnityEngine.Vector3(-5f, 1f, 0f),
			40.0f,
			-1,
			-45f,
			55f,
			"Boomerang",
			"It is a gimmick that makes a U-turn using a boomerang. This will be an orthodox V shaped boomerang. It is also a little uneasy trick that leads to the next trap."));

		// The English title Can repeats CanStraight's. The Vector3 y of 0.3 is the only fractional
		// y below 1 in the list.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.CRANK,
			"CylinderCrank",
			"方向転缶",
			"缶が転がって支柱に当たると、90度に方向転換して転がります。支柱の位置と発射する勢いが方向転換するためのポイントになります。",
			new UnityEngine.Vector3(0f, 0.3f, 5f),
			50f,
			-1,
			-45f,
			55f,
			"Can",
			"When the can rolls and strikes the support, it turns to 90 degrees and rolls. The position of the support and the momentum to fire will be the point for turning."));

		// Goal13 is the last GOAL record added. The numbered goal identifiers end here, and every
		// Goal identifier from Goal1 to Goal13 has been added exactly once.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.GOAL,
			"Goal13",
			"どこでもゴール",
			"有名なドアを仕掛けのゴールにしました。ドアの向こうの異空間からピタゴランが登場します。裏も表も見てもらいたい仕掛けになります。",
			new UnityEngine.Vector3(-5.5f, 4f, 0f),
			50f,
			-1,
			-45f,
			55f,
			"Door",
			"I made a famous door to the goal of the trap. Pitagoran appears from a different space behind the door. It will be a trick to get the back and the table to see."));

		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"Domino_Train",
			"電車ドミノ",
			"電車のおもちゃをドミノにしました。本家ドミノよりゆっくり倒れていきます。おもちゃを持っている子は真似してみると面白いかもしれません。",
			new UnityEngine.Vector3(4f, 1f, 0f),
			40f,
			-1,
			-45f,
			55f,
			"Train Domino",
			"I made a train toy to Domino. I will fall down more slowly than the original domino. Children who have toys may find it interesting to imitate them."));

		// BuildingInter is the last INTER record. It passes a Vector3 with y 5, and 30.0f, the
		// same value as 30f.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.INTER,
			"BuildingInter",
			"ビルジャンプ",
			"ボールが高いビールをひとっ飛び！屋上を転がり落ちると次の仕掛けに繋がります。高いところからボールを落としたりするのは危険なのでやめましょう。",
			new UnityEngine.Vector3(0f, 5f, 0f),
			30.0f,
			-1,
			-45f, 55f,
			"Building Jump",
			"The ball gets tall beer high! Rolling down the roofto leads to the next trick. It is dangerous to drop a ball from a high place and let's stop it."));

		// ShipStraight is the last record appended, so it holds the highest index in
		// gimmickSetParams. Any new record added below it takes the next index.
		gimmickSetParams.Add(new GimmickSetDefine.GimmickSetParam(
			GimmickSet.TYPE.STRAIGHT,
			"ShipStraight",
			"船の進水式",
			"船を丘から海に戻す時に、下に丸太をしいて転がすやり方を再現してみました。進水式とは船を初めて水中にだす時のことを言います。",
			new UnityEngine.Vector3(-1.75f, 1f, 0f),
			40f,
			-1,
			-45f, 55f,
			"Ship",
			"When I returned the ship from the hill to the sea, I tried to reproduce the way to roll down and roll. The launch ceremony is the first time to put a ship in the water."));

        // This call comes after the last Add, including the two hidden goals, so every record
        // above is already in gimmickSetParams when it runs. gimmickSetDictionary was created by
        // its field initializer before the constructor body began.
        setGimmickSetDictionary();
	}
}
