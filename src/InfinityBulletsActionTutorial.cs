/// <summary>
/// This scene item lasts 30 by default, and its bind adds that duration to the infinite-bullet
/// timer and applies the infinite-bullets flag.
/// </summary>
public class InfinityBulletsActionTutorial : ItemSceneBase {

    public override void initialize() {
        setDuration(30);
    }

    public override sbyte bind(SceneStats stats) {
        ////////// BALAS INFINITAS E TEMPO
        stats.sumInfinityBulletsDuration(getDuration());
        return basicBoolStatsOperation(ref DefaultCoeficientStats.infinityBullets, ref stats.infinityBullets);
    }

}
