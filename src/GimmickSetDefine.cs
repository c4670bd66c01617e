/*
 * Declares gimmick set data with no methods: a path prefix constant, two lists of GimmickSetParam,
 * and two comma-separated constant strings whose entries take the form Category/Name, where
 * Category is one of Start, Goal, Curve, Crank, Uturn, Inter or Straight.
 */
using System.Collections.Generic;

public partial class GimmickSetDefine
{
    /// <summary>
    /// Ends in a slash, so joining it directly with an entry such as Start/StartObj gives
    /// Gimmick/Start/StartObj without adding another separator.
    /// </summary>
    public const string GIMMICK_PREFAB_PATH_PREFIX = "Gimmick/";

    public List<GimmickSetParam> gimmickSetParams;
    /// <summary>
    /// Both lists are reference-type fields with no initializer, so they stay null until something
    /// assigns them.
    /// </summary>
    public List<GimmickSetParam> usableGimmickSetParams;
    /// <summary>
    /// Each entry is separated by a comma with no spaces, so splitting on ',' yields clean
    /// Category/Name tokens; this string holds 58 entries.
    /// </summary>
    public const string initUsableGSForVisitor = "Start/StartObj,Goal/Goal1,Curve/Domino_curve,Curve/BallOnRailCurve,Curve/FallBallCurve,Curve/BallTree,Crank/Domino_Crank,Crank/BallCrank,Uturn/Domino_Uturn0,Uturn/Domino_Uturn1,Uturn/Seesaw_Uturn,Inter/Domino_inter,Straight/BallOnRail,Straight/CapsuleSlopeBall,Straight/CarFall,Straight/CarStraight,Straight/DentSlopeBall,Straight/Domino,Straight/DominoLarge,Straight/FunnelBall,Straight/JumpBall,Straight/LoopBall,Straight/MarbleBall,Straight/SlopeBall,Straight/Wheel,Crank/BallOnRailCrank,Uturn/BallOnRailUturn,Straight/StepsDomino,Straight/StepsDominoCar,Crank/SeesawCrank,Inter/BallInter,Uturn/BallSlantUturn,Goal/Goal2,Start/StartObj2,Curve/RotationRailCurve,Inter/TunnelInter,Start/StartObj3,Goal/Goal3,Uturn/BalanceUturn,Crank/BallWheelCrank,Curve/JumpBallCurve,Inter/SeesawInter,Start/StepsStart,Curve/PoleRotationCurve,Curve/TurnoverCurve,Curve/SeesawCurve,Crank/TriangleCrank,Uturn/DominoBallUturn,Uturn/ConeUturn,Goal/Goal4,Goal/Goal5,Goal/Goal6,Inter/BarFall,Inter/CubeBridgeInter,Crank/BallCrank2,Start/FunnelStart,Start/CubeTowerStart,Curve/CoinCurve";
    /// <summary>
    /// Every entry of initUsableGSForVisitor also appears here, in the same relative order, with
    /// further entries such as Straight/BookOnBall and Goal/Goal7 interleaved, so this string is
    /// the larger set.
    /// </summary>
    public const string initUsableGSForOlder = "Start/StartObj,Goal/Goal1,Curve/Domino_curve,Curve/BallOnRailCurve,Curve/FallBallCurve,Curve/BallTree,Crank/Domino_Crank,Crank/BallCrank,Uturn/Domino_Uturn0,Uturn/Domino_Uturn1,Uturn/Seesaw_Uturn,Inter/Domino_inter,Straight/BallOnRail,Straight/CapsuleSlopeBall,Straight/CarFall,Straight/CarStraight,Straight/DentSlopeBall,Straight/Domino,Straight/DominoLarge,Straight/FunnelBall,Straight/JumpBall,Straight/LoopBall,Straight/MarbleBall,Straight/SlopeBall,Straight/Wheel,Crank/BallOnRailCrank,Uturn/BallOnRailUturn,Straight/StepsDomino,Straight/StepsDominoCar,Crank/SeesawCrank,Inter/BallInter,Straight/BookOnBall,Straight/Xylophone,Uturn/BallSlantUturn,Goal/Goal2,Start/StartObj2,Curve/RotationRailCurve,Inter/TunnelInter,Start/StartObj3,Goal/Goal3,Straight/Pendulum,Straight/HammerBall,Uturn/BalanceUturn,Crank/BallWheelCrank,Straight/FallPole,Straight/RotationPole,Straight/Screw,Curve/JumpBallCurve,Straight/JumpBall2,Inter/SeesawInter,Straight/SpearBloon,Start/StepsStart,Curve/PoleRotationCurve,Curve/TurnoverCurve,Straight/SemiCircle,Curve/SeesawCurve,Crank/TriangleCrank,Uturn/DominoBallUturn,Uturn/ConeUturn,Goal/Goal4,Goal/Goal5,Goal/Goal6,Straight/FanBall,Straight/WindingBallStart,Straight/CarBallMove1,Inter/BarFall,Uturn/BarFall_Uturn,Inter/CubeBridgeInter,Crank/BallCrank2,Start/FunnelStart,Start/CubeTowerStart,Start/SeesawStart,Straight/Billiard,Crank/BallSlopeCrank,Curve/CoinCurve,Crank/BallBoundCrank,Curve/FunnelBallCurve,Straight/DiceRolling,Inter/BallWarp_Inter,Curve/PlateBarCurve,Straight/TriangleFall,Goal/Goal7,Straight/TrianglePush";
}
